/*
 * Keeps the chosen talent and shows its research time and description; the time prints as a
 * TimeSpan, so 90 seconds reads 00:01:30 and 90000 reads 1.01:00:00.
 */
using UnityEngine;
using TMPro;

public class ResearchYesNo : MonoBehaviour {

    public bool talentsMaxed;
    public bool prestigeTalentsMaxed;
    public GameObject talentBkg;
    public TextMeshProUGUI treeDescription;
    public TextMeshProUGUI amountSeconds;
    public GameObject UnlockTalentButton;
    public GameObject selectedTalent;

    public void ResearchDetails(GameObject talent, int seconds, string description) {
        selectedTalent = talent;
        amountSeconds.text = System.TimeSpan.FromSeconds(seconds).ToString();
        treeDescription.text = description;
    }
}
