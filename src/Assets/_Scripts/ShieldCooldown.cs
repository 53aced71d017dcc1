/*
 * Holds one public cooldown time, which the refresh potion sets to 0.1.
 */
using UnityEngine;

public class ShieldCooldown : MonoBehaviour {

    public float CoolDownTime;
}
