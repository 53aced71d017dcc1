/*
 * Shows the ability image: gives it the sprite, moves it under the given transform and activates
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveAbilityManager : MonoBehaviour {

    public Image animImage;

    public void unlockWeaponAnim(Transform from, Sprite sprite) {
        animImage.sprite = sprite;
        animImage.transform.SetParent(from);
        animImage.gameObject.SetActive(true);
    }
}
