/*
 * Loads the EnemyStats CSV once, on Awake, as rows of cells.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyStats : MonoBehaviour {

    public List<Dictionary<string, object>> data;

    void Awake() {
        data = CSVReader.Read("EnemyStats");
    }
}
