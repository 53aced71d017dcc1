/*
 * Saves its cooldown time to PlayerPrefs under FreezeTimeCoolDownTime when asked.
 */
using UnityEngine;

public class FreezeTimeCooldown : MonoBehaviour {

    public float CoolDownTime;

    public void decreaseFreezeCooldown() {
        PlayerPrefs.SetFloat("FreezeTimeCoolDownTime", CoolDownTime);
    }
}
