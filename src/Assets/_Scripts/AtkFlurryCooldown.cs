/*
 * Holds only a public cooldown time, which nothing here reads or changes.
 */
using UnityEngine;

public class AtkFlurryCooldown : MonoBehaviour {

    public float CoolDownTime;
}
