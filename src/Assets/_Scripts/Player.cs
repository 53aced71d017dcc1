/*
 * Holds the player's gold, attack and magic as public doubles.
 */
using UnityEngine;

public class Player : MonoBehaviour {

    public double playerGold;
    public double playerAtk;
    public double playerMag;
}
