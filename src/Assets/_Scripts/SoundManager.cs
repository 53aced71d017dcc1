/*
 * Each method plays one of six clips as a one-shot on the shared audio source, so sounds overlap
 * rather than cut each other off. The source and clips are set from outside, and any method called
 * while audioSource is unset throws a NullReferenceException.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    public AudioSource audioSource;
    public AudioClip dailyLoginBonusClip;
    public AudioClip talentSelectClip;
    public AudioClip purchaseWithGemsClip;
    public AudioClip levelUpClip;
    public AudioClip usePotion1Clip;
    public AudioClip usePotion2Clip;

    public void dailyLoginBonus() {
        audioSource.PlayOneShot(dailyLoginBonusClip);
    }

    public void TalentSelect() {
        audioSource.PlayOneShot(talentSelectClip);
    }

    public void purchaseWithGems() {
        audioSource.PlayOneShot(purchaseWithGemsClip);
    }

    public void LevelUp() {
        audioSource.PlayOneShot(levelUpClip);
    }

    public void UsePotion1() {
        audioSource.PlayOneShot(usePotion1Clip);
    }

    public void UsePotion2() {
        audioSource.PlayOneShot(usePotion2Clip);
    }
}
