/*
 * Holds one public flag, which using the event potion sets true.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

    public bool eventPotionSpeedUp;
}
