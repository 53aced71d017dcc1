/*
 * Keeps three gem totals: Awake loads them from PlayerPrefs, zero where a key is missing, and
 * setNewPrefs writes them back; changes between the two calls live only in these fields.
 */
using UnityEngine;

public class IngredientsMaster : MonoBehaviour {

    public int totalRedGem;
    public int totalBlueGem;
    public int totalYellowGem;

    void Awake() {
        totalRedGem = PlayerPrefs.GetInt("totalRedGem");
        totalBlueGem = PlayerPrefs.GetInt("totalBlueGem");
        totalYellowGem = PlayerPrefs.GetInt("totalYellowGem");
    }

    public void setNewPrefs() {
        PlayerPrefs.SetInt("totalRedGem", totalRedGem);
        PlayerPrefs.SetInt("totalBlueGem", totalBlueGem);
        PlayerPrefs.SetInt("totalYellowGem", totalYellowGem);
    }
}
