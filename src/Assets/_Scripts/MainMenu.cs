/*
 * Links the menu to the player, enemy data, spawner and sound manager, and holds the enemy HP that
 * pet attacks lower. Damage is mult times the player's attack or magic, scaled by one plus that
 * stat's modifier from each of the three potion slots; mult 2, attack 10 and ATK modifiers 0.5, 0
 * and 0 remove 30.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public const int LVCAP = 100;

    public bool windowOpen;
    public float petFlurryTime;
    public float petFlurrymodifier;
    public List<float> potionModList = new List<float>(new float[15]); //ATK, MAG, gold, EXP, HP regen for each of the 3 active potions.
    public float potionMasteryTimeBonus;
    public float potionMasteryTimePrestige;

    public GameObject persistantSoundManager;
    public EnemyStats enemyStatsObj;
    public Player playerObj;
    public EnemySpawner campaignLevelEnemySpawner;
    public GameObject mainCharPage;
    public double enemyHP;

    public void OpenMainCharPage() {
        mainCharPage.SetActive(true);
    }

    public void petPhysicalAttack(float mult) {
        enemyHP -= mult * playerObj.playerAtk * (1 + potionModList[0] + potionModList[5] + potionModList[10]);
    }

    public void petMagicAttack(float mult) {
        enemyHP -= mult * playerObj.playerMag * (1 + potionModList[1] + potionModList[6] + potionModList[11]);
    }
}
