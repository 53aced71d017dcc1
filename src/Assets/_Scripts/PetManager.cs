/*
 * Runs the equipped pets' automatic attacks. On enable it has PetsMaster load the pets, caches
 * ability values for the equipped pets and starts the PetAutoAtk loop, which fires one animator
 * attack per active slot in turn. petAttack computes a slot's damage from PetGenerator's per-pet
 * arrays and passes it to MainMenu as a physical or a magic attack. The cached ability values
 * change only when getNewArrayValues runs again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class PetManager : MonoBehaviour {

    public Button petsButton;

    public PetsMaster petMasterScript;
    public MainMenu cameraObj;

    public List<GameObject> petsList = new List<GameObject>();
    /// <summary>
    /// Indexed by pet number, not by equip slot; only equipped pets get a nonzero value.
    /// </summary>
    public float[] abilityArray = new float[32]; //32 total pets.
    public float[] abilityArray2 = new float[32];

    void Start() {

    }

    /// <summary>
    /// cameraObj is fetched before the coroutine starts because PetAutoAtk reads it on every cycle;
    /// the coroutine is started by name so that OnDisable can stop it by the same name.
    /// </summary>
    private void OnEnable() {
        cameraObj = Camera.main.GetComponent<MainMenu>();
        petMasterScript.loadPetsAtStart();
        getNewArrayValues();
        StartCoroutine("PetAutoAtk");
    }

    private void OnDisable() {
        StopCoroutine("PetAutoAtk");
    }


    /// <summary>
    /// Zeroes both arrays, then gives each equipped pet its base modifiers times a tier set by its
    /// level: 1 below 30, 2 from 30 to 59, 3 from 60 up. A 0.05 modifier on a level 45 pet gives
    /// 0.1. Slots holding -1 are skipped.
    /// </summary>
    public void getNewArrayValues() {
        for (int i = 0; i < abilityArray.Length; i++) {
            abilityArray[i] = 0;
            abilityArray2[i] = 0;
        }

        for (int i = 0; i < petMasterScript.petGenScript.petIndexEquipped.Length; i++) {
            int petIndex = petMasterScript.petGenScript.petIndexEquipped[i];
            int petLevel = 0;
            if(petIndex >= 0) {
                petLevel = petMasterScript.petGenScript.UnlockedPetsLevel[petIndex];
            }
            
            int abilMult = 0;
            if (petLevel < 30) {
                abilMult = 1;
            }
            if (petLevel >= 30 && petLevel < 60) {
                abilMult = 2;
            }
            if (petLevel >= 60) {
                abilMult = 3;
            }

            if(petIndex >= 0) {
                abilityArray[petIndex] = petMasterScript.petGenScript.PetAbilityModifier[petIndex] * abilMult;
                abilityArray2[petIndex] = petMasterScript.petGenScript.PetAbilityModifier2[petIndex] * abilMult;
            }
        }
    }

    /// <summary>
    /// Cycles through the three slots and waits before each one. The wait is 0.67 s times (1 minus
    /// abilityArray[0] minus the flurry modifier), where the flurry modifier counts only while
    /// petFlurryTime is positive; values of 0.1 and 0.2 give 0.67 × 0.7 ≈ 0.47 s. The flurry value
    /// is read once per full cycle.
    /// </summary>
    IEnumerator PetAutoAtk() {
        while (true) {
            float petFlurrymod = 0;
            if(cameraObj.petFlurryTime > 0) {
                petFlurrymod = cameraObj.petFlurrymodifier;
            }

            yield return new WaitForSeconds(0.67f * (1 - abilityArray[0] - petFlurrymod));
            // An attack fires only when the slot's pet object is active and no window is open; a
            // skipped slot still spends its wait.
            if (petsList[0].activeSelf && !cameraObj.windowOpen) {
                this.gameObject.GetComponent<Animator>().SetTrigger("PetAtk");
            }
            yield return new WaitForSeconds(0.67f * (1 - abilityArray[0] - petFlurrymod));
            if (petsList[1].activeSelf && !cameraObj.windowOpen) {
                this.gameObject.GetComponent<Animator>().SetTrigger("PetAtk1");
            }
            yield return new WaitForSeconds(0.67f * (1 - abilityArray[0] - petFlurrymod));
            if (petsList[2].activeSelf && !cameraObj.windowOpen) {
                this.gameObject.GetComponent<Animator>().SetTrigger("PetAtk2");
            }
        }

    }

    /// <summary>
    /// Damage for a slot is PetDescModifier plus DescGrowth for each level above 1, so 2.0 with
    /// growth 0.5 at level 5 gives 4.0; type 1 goes to petPhysicalAttack and any other type goes to
    /// petMagicAttack.
    /// </summary>
    public void petAttack(int equippedIndex) {
        switch (equippedIndex) {
            case 0:
                int petIndex = petMasterScript.petGenScript.petIndexEquipped[0];
                if (petMasterScript.petGenScript.PetType[petIndex] == 1) {
                    float atkToPerform = petMasterScript.petGenScript.PetDescModifier[petIndex] + (petMasterScript.petGenScript.DescGrowth[petIndex] * (petMasterScript.petGenScript.UnlockedPetsLevel[petIndex] - 1));
                    cameraObj.petPhysicalAttack(atkToPerform);
                }
                else {
                    float atkToPerform = petMasterScript.petGenScript.PetDescModifier[petIndex] + (petMasterScript.petGenScript.DescGrowth[petIndex] * (petMasterScript.petGenScript.UnlockedPetsLevel[petIndex] - 1));
                    cameraObj.petMagicAttack(atkToPerform);
                }
                    
                break;
            case 1:
                int petIndex2 = petMasterScript.petGenScript.petIndexEquipped[1];
                if (petMasterScript.petGenScript.PetType[petIndex2] == 1) {
                    float atkToPerform = petMasterScript.petGenScript.PetDescModifier[petIndex2] + (petMasterScript.petGenScript.DescGrowth[petIndex2] * (petMasterScript.petGenScript.UnlockedPetsLevel[petIndex2] - 1));
                    cameraObj.petPhysicalAttack(atkToPerform);
                }
                else {
                    float atkToPerform = petMasterScript.petGenScript.PetDescModifier[petIndex2] + (petMasterScript.petGenScript.DescGrowth[petIndex2] * (petMasterScript.petGenScript.UnlockedPetsLevel[petIndex2] - 1));
                    cameraObj.petMagicAttack(atkToPerform);
                }
                
                break;
            case 2:
                int petIndex3 = petMasterScript.petGenScript.petIndexEquipped[2];
                if (petMasterScript.petGenScript.PetType[petIndex3] == 1) {
                    float atkToPerform = petMasterScript.petGenScript.PetDescModifier[petIndex3] + (petMasterScript.petGenScript.DescGrowth[petIndex3] * (petMasterScript.petGenScript.UnlockedPetsLevel[petIndex3] - 1));
                    cameraObj.petPhysicalAttack(atkToPerform);
                }
                else {
                    float atkToPerform = petMasterScript.petGenScript.PetDescModifier[petIndex3] + (petMasterScript.petGenScript.DescGrowth[petIndex3] * (petMasterScript.petGenScript.UnlockedPetsLevel[petIndex3] - 1));
                    cameraObj.petMagicAttack(atkToPerform);
                }
                
                break;
        }
    }

    public void checkPetOn() {
    }

    void Update() {

    }

    public void equipPet(PetType pressedObj) {

        
        
    }

    public void disableOthers() {
        
    }

    /// <summary>
    /// Makes the same page switch as PetGenerator.backToQuest, without hiding any windows.
    /// </summary>
    public void openPetsPage() {
        Camera.main.GetComponent<MainMenu>().OpenMainCharPage();
        petMasterScript.pressPetsToggle();
    }

}
