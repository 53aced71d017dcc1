using System.Collections.Generic;
using UnityEngine;

public class PotionMasterScript : MonoBehaviour {

    public List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
    public GameObject maxPotionsNotice;

    public void loadPotionData() {
        if (data.Count == 0) {
            data = CSVReader.Read("PotionData");
        }
    }

    //a slot holds a potion while a key of its type name + slot number holds that number (UseRedPotion reads and clears these).
    public void checkMaxPotions() {
        int potionsHeld = 0;
        for (int slot = 1; slot <= 3; slot++) {
            foreach (string potionType in System.Enum.GetNames(typeof(UseRedPotion.PotionType))) {
                if (PlayerPrefs.GetInt(potionType + slot) == slot) {
                    potionsHeld++;
                    break;
                }
            }
        }
        maxPotionsNotice.SetActive(potionsHeld == 3);
    }
}
