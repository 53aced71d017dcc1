/*
 * Saves its cooldown time to PlayerPrefs under MegaSlashCoolDownTime when asked.
 */
using UnityEngine;

public class MegaSlashCooldwn : MonoBehaviour {

    public float CoolDownTime;

    public void decreaseMegaSlashCooldown() {
        PlayerPrefs.SetFloat("MegaSlashCoolDownTime", CoolDownTime);
    }
}
