/*
 * Holds one public cooldown time, which the refresh potion sets to 0.1.
 */
using UnityEngine;

public class PetFlurryCooldown : MonoBehaviour {

    public float CoolDownTime;
}
