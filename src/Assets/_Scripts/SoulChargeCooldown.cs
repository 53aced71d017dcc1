/*
 * Its one method saves the cooldown time to PlayerPrefs under SoulChargeCoolDownTime.
 */
using UnityEngine;

public class SoulChargeCooldown : MonoBehaviour {

    public float CoolDownTime;

    public void decreaseFreezeCooldown() {
        PlayerPrefs.SetFloat("SoulChargeCoolDownTime", CoolDownTime);
    }
}
