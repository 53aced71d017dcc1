/*
 * On request, loads the pet generator's text, sprites and unlocked pets, in that order, and shows
 * the pets tab.
 */
using UnityEngine;

public class PetsMaster : MonoBehaviour {

    public PetGenerator petGenScript;
    public GameObject petsTab;

    public void loadPetsAtStart() {
        petGenScript.loadPetsText();
        petGenScript.loadPetSprites();
        petGenScript.loadPetsUnlocked();
    }

    public void pressPetsToggle() {
        petsTab.SetActive(true);
    }
}
