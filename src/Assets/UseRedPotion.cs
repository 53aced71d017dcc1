/*
 * Runs one potion slot button in a Unity game. On enable it loads potion data, matches
 * potionNumber against saved slot keys to pick a potion type and a level-tier sprite, and starts a
 * cooldown that Update counts down. When the cooldown passes and PlayerPrefs holds a remaining
 * time under this object's name, or when usePotion is called from elsewhere, the potion's duration
 * is computed. The first idle particle channel is switched on, the effect is written into
 * MainMenu's potionModList, and the button is disabled. Update then drains potionUseTime, saves it
 * every three seconds, and on expiry clears the slot, its list entries and its saved keys.
 */
using System; //convert to float
using UnityEngine;
using UnityEngine.UI;
using UnityEncryption;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.Common;
using CodeStage.AntiCheat.Utils;
using TMPro;
public class UseRedPotion : MonoBehaviour {
	/// <summary>
	/// Full effect duration, recomputed in usePotion before each use; it divides potionUseTime for
	/// the sprite fill bar.
	/// </summary>
	public float potionUseTimeMax = 20;
	/// <summary>
	/// Seconds left until the remaining effect time is next written to PlayerPrefs; reset to 3
	/// after each save.
	/// </summary>
	public float ThreeSecCount = 3f;
	/// <summary>
	/// Multiplier on how fast potionUseTime drains per real second; a value of 2 ends a 20-second
	/// effect after 10 seconds while the potion window stays closed.
	/// </summary>
	public float potionAccelerator = 1f;

	/// <summary>
	/// Ability cooldown scripts that resetCooldowns pushes to near zero when a purple (AdRefresh)
	/// potion is used.
	/// </summary>
	public AtkFlurryCooldown atkFlurryScript;
	public AtkFlurryCooldown splFlurryScript;
	public MegaSlashCooldwn megaSlashScript;
	public FreezeTimeCooldown freezeTimeScript;
	public SoulChargeCooldown soulChargeScript;
	public PetFlurryCooldown petFlurryScript;
	public ShieldCooldown shieldScript;
	/// <summary>
	/// The type name is used in PlayerPrefs keys: getStoredPotions reads keys such as "HPregen1" to
	/// "HPregen3", and expiry zeroes the type name plus potionNumber.
	/// </summary>
	public enum PotionType {AtkDmgIncr, MagDmgIncr, AtkRateIncr, SplRateIncr, HPregen, AdGold,AdSilver,AdExp, AdRefresh, Event
	}

	public PotionType _potionType;
	/// <summary>
	/// Slot id that getStoredPotions compares stored key values against; slots 1 and 3 play
	/// UsePotion1, all others UsePotion2.
	/// </summary>
	public int potionNumber;
	/// <summary>
	/// Picks the sprite tier and is the 1-based row into potionMaster.data, so level 3 reads row 2.
	/// </summary>
	public int currentPotionLevel;

	/// <summary>
	/// CoolDownTime falls from CoolDownTimeMax while countingDownReady is set; once below zero the
	/// slot counts as ready.
	/// </summary>
	public float CoolDownTimeMax;
	public float CoolDownTime;
	public Image CoolDownGfx;

	/// <summary>
	/// The sprite shown here decides which effect usePotion applies, and nullSprite marks an empty
	/// slot; each colour has three tiers picked by level.
	/// </summary>
	public Image spriteHolder;
	public Sprite redPotion;
	public Sprite redPotion2;
	public Sprite redPotion3;
	public Sprite bluePotion;
	public Sprite bluePotion2;
	public Sprite bluePotion3;
	public Sprite yellowPotion;
	public Sprite yellowPotion2;
	public Sprite yellowPotion3;
	public Sprite purplePotion;
	public Sprite purplePotion2;
	public Sprite purplePotion3;
	public Sprite greenPotion;
	public Sprite greenPotion2;
	public Sprite greenPotion3;
	public Sprite orangePotion;
	public Sprite orangePotion2;
	public Sprite orangePotion3;
	public Sprite silverPotion;
	public Sprite silverPotion2;
	public Sprite silverPotion3;
	public Sprite whitePotion;
	public Sprite whitePotion2;
	public Sprite whitePotion3;

	/// <summary>
	/// Remaining effect seconds; the effect runs only while this is above zero.
	/// </summary>
	public float potionUseTime;
	public int currentLevel;

	/// <summary>
	/// Three channels that effects can occupy at once, each owning a five-entry group of
	/// potionModList (0-4, 5-9, 10-14); an enabled emission marks the channel busy.
	/// </summary>
	public ParticleSystem potion1Particles;
	public ParticleSystem potion2Particles;
	public ParticleSystem potion3Particles;
	public Sprite nullSprite;
	/// <summary>
	/// isReady gates usePotion; countingDownReady false freezes the cooldown after a use until
	/// setPotionAttributes restarts it.
	/// </summary>
	public bool isReady;
	public bool countingDownReady;
	/// <summary>
	/// Record which channel this slot switched on, so expiry turns off only that channel and zeroes
	/// only its group.
	/// </summary>
	public bool emis1used;
	public bool emis2used;
	public bool emis3used;
	public TextMeshProUGUI timeCountDown;

	/// <summary>
	/// Text built from potionUseTime; the cooldown branch of Update shows it without rebuilding it.
	/// </summary>
	public string timeString;
	public PotionMasterScript potionMaster;
	/// <summary>
	/// Supplies windowOpen, which pauses the drain, and potionModList, where each group holds
	/// attack, magic, gold, exp and HP values in that order.
	/// </summary>
	public MainMenu CameraPotionList;
	public ActiveAbilityManager abilityManager;
	// Use this for initialization
	void OnEnable () {
        // Loads the potion table that usePotion later indexes by level.
        potionMaster.loadPotionData();
		// Gives a full cooldown even when no stored key matches this slot and setPotionAttributes
		// is never called.
		CoolDownTime = CoolDownTimeMax;
		getStoredPotions();
    }
	

	
	// Update is called once per frame
	void Update () {

		// Cooldown runs only while countingDownReady is set; after a use it stays frozen at its
		// max, so neither branch fires until setPotionAttributes restarts it.
		if (CoolDownTime >= 0 && countingDownReady) {
			CoolDownTime -= Time.deltaTime;
			// Fill shrinks with the remaining fraction, e.g. 5 of 20 seconds left gives 0.25.
			CoolDownGfx.fillAmount = CoolDownTime / CoolDownTimeMax;
			timeCountDown.text = timeString;
		} else if(CoolDownTime < 0){
			isReady = true; 
			// A positive saved time means an effect was interrupted, so it resumes on its own once
			// ready; usePotion then resets CoolDownTime, which keeps this branch from firing again
			// on later frames.
			if(PlayerPrefs.GetFloat(gameObject.name) > 0){
				usePotion ();
			}
		}

		if (potionUseTime > 0) {
			// Keeps the slot from being used again while its effect runs.
			isReady = false;
			spriteHolder.fillAmount = potionUseTime / potionUseTimeMax;
			if(!timeCountDown.gameObject.activeSelf){
				timeCountDown.gameObject.SetActive(true);
			}
			// Keeps only the whole-seconds digits by length: 12.75 becomes "12.75" and then "12",
			// 9.5 becomes "9", 150.2 becomes "150".
			timeString = "" + potionUseTime;
			if(potionUseTime >= 100){
				timeString = timeString.Substring(0,3);
			} else if(potionUseTime >= 10 && potionUseTime < 100){
				timeString = timeString.Substring(0,2);
			} else {
				timeString = timeString.Substring(0,1);
			}
			timeCountDown.text = timeString;

			// Both the effect time and the save timer pause while the potion window is open.
			if(CameraPotionList.windowOpen == false){
				potionUseTime -= Time.deltaTime * potionAccelerator;
				ThreeSecCount -= Time.deltaTime;
			}
			if(ThreeSecCount <= 0){
				// Periodic save of the remaining time, which Update reads after the cooldown to
				// resume the effect.
				PlayerPrefs.SetFloat(gameObject.name, potionUseTime);
				ThreeSecCount = 3f;
			}

			// Expiry runs in the frame the time crosses zero; the outer check fails afterwards,
			// and the sprite check skips an already empty slot.
			if (potionUseTime <= 0 && spriteHolder.sprite != nullSprite ) {
				isReady = true;
				// Zeroes the type-plus-slot key (e.g. "AdGold2" for slot 2) and the saved time, so
				// a later cooldown will not resume this effect.
				PlayerPrefs.SetInt(_potionType.ToString() + potionNumber.ToString(), 0);
				PlayerPrefs.SetFloat(gameObject.name, 0);
				timeCountDown.gameObject.SetActive(false);
				spriteHolder.sprite = nullSprite;
				spriteHolder.fillAmount = 1;
				// Zeroes the whole five-entry group of the channel this slot used, so a silver
				// potion's attack and magic entries both clear.
				if (emis1used) {
					var emission = potion1Particles.emission;
					emission.enabled = false;
					emis1used = false;
					GetComponent<UnityEngine.UI.Button>().interactable = true;
					for(int x = 0; x < 5; x++){
						CameraPotionList.potionModList[x] = 0;
					}
				}
				if (emis2used) {
					var emission = potion2Particles.emission;
					emission.enabled = false;
					emis2used = false;
					GetComponent<UnityEngine.UI.Button>().interactable = true;
					for(int x = 5; x < 10; x++){
						CameraPotionList.potionModList[x] = 0;
					}
				}
				if (emis3used) {
					var emission = potion3Particles.emission;
					emission.enabled = false;
					emis3used = false;
					GetComponent<UnityEngine.UI.Button>().interactable = true;
					// The third group runs to the end of the list rather than to a fixed index.
					for(int x = 10; x < CameraPotionList.potionModList.Count; x++){
						CameraPotionList.potionModList[x] = 0;
					}
				}
				// Lets the master script recount potions after this slot empties.
				potionMaster.checkMaxPotions();

			}
		}
	}



	/// <summary>
	/// Scans three stored keys per type (suffix 1 to 3) and adopts any type whose key holds this
	/// potionNumber, with its level from that type's level key. The checks are not exclusive, so
	/// later types override earlier ones: if both an AdGold and an Event key match, the slot
	/// becomes Event. A missing key reads as 0, so it matches only a slot whose potionNumber is 0.
	/// </summary>
	public void getStoredPotions(){
		for(int x = 0; x < 3; x++){
			if(PlayerPrefs.GetInt("AtkDmgIncr" + (x + 1)) == potionNumber){
				_potionType = PotionType.AtkDmgIncr;
				setPotionAttributes(PlayerPrefs.GetInt("RedPotLv1Lv"));
			} 
			if(PlayerPrefs.GetInt("MagDmgIncr" + (x + 1)) == potionNumber){
				_potionType = PotionType.MagDmgIncr;
				setPotionAttributes(PlayerPrefs.GetInt("BluePotLv1Lv"));
			} 
			if(PlayerPrefs.GetInt("HPregen" + (x + 1)) == potionNumber){
				_potionType = PotionType.HPregen;
				setPotionAttributes(PlayerPrefs.GetInt("GreenPotLv1Lv"));
			} 
			if(PlayerPrefs.GetInt("AdGold" + (x + 1)) == potionNumber){
				_potionType = PotionType.AdGold;
				setPotionAttributes(PlayerPrefs.GetInt("GoldAdPotionGoldLv"));
			} 
			if(PlayerPrefs.GetInt("AdSilver" + (x + 1)) == potionNumber){
				_potionType = PotionType.AdSilver;
				setPotionAttributes(PlayerPrefs.GetInt("SilverAdPotionDMGLv"));
			}
			if(PlayerPrefs.GetInt("AdExp" + (x + 1)) == potionNumber){
				_potionType = PotionType.AdExp;
				setPotionAttributes(PlayerPrefs.GetInt("ExpGainPotionLv"));
			} 
			if(PlayerPrefs.GetInt("AdRefresh" + (x + 1)) == potionNumber){
				_potionType = PotionType.AdRefresh;
				setPotionAttributes(PlayerPrefs.GetInt("RefreshAbilitiesPotionLv"));
			} 
			if(PlayerPrefs.GetInt("Event" + (x + 1)) == potionNumber){
				_potionType = PotionType.Event;
				setPotionAttributes(PlayerPrefs.GetInt("EventAdPotionLv"));
			}
		}
		potionMaster.checkMaxPotions();
	}

	/// <summary>
	/// Sets the level and picks that type's sprite tier: 0-3 uses the first sprite, 4-7 the second,
	/// 8-99 the third, e.g. level 5 red gives redPotion2. A level outside 0-99 leaves the sprite
	/// unchanged. It also restarts the cooldown, which is why getStoredPotions can call it
	/// repeatedly.
	/// </summary>
	public void setPotionAttributes(int potionLevel){
		CoolDownTime = CoolDownTimeMax;
		currentPotionLevel = potionLevel;
		if(_potionType == PotionType.AtkDmgIncr) {
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = redPotion;
			}
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = redPotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = redPotion3;
			}
		}
		if(_potionType == PotionType.MagDmgIncr) {
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = bluePotion;
			} 
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = bluePotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = bluePotion3;
			}
		}
		if(_potionType == PotionType.AdGold) {
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = yellowPotion;
			} 
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = yellowPotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = yellowPotion3;
			}
		}
		if(_potionType == PotionType.AdSilver) {
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = silverPotion;
			} 
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = silverPotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = silverPotion3;
			}
		}
		if(_potionType == PotionType.AdExp) {
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = orangePotion;
			} 
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = orangePotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = orangePotion3;
			}
		}
		if(_potionType == PotionType.AdRefresh) {
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = purplePotion;
			} 
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = purplePotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = purplePotion3;
			}
		}
		if(_potionType == PotionType.Event) {
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = whitePotion;
			} 
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = whitePotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = whitePotion3;
			}
		}
		if(_potionType == PotionType.HPregen){
			if((currentPotionLevel >= 0) && (currentPotionLevel < 4)){
				spriteHolder.sprite = greenPotion;
			} 
			if((currentPotionLevel >= 4) && (currentPotionLevel < 8)){
				spriteHolder.sprite = greenPotion2;
			}
			if((currentPotionLevel >= 8) && (currentPotionLevel < 100)){
				spriteHolder.sprite = greenPotion3;
			}
		}

		// CoolDownTime equals its max here, so the fill starts full and the countdown resumes next
		// frame.
		CoolDownGfx.fillAmount = CoolDownTime / CoolDownTimeMax;
		countingDownReady = true;

	}


	/// <summary>
	/// Doubles the duration when ObscuredPrefs holds ChemistPack as 1, e.g. 30 becomes 60;
	/// otherwise returns it unchanged.
	/// </summary>
	public float checkChemistBonus(float potionTime){
		if(ObscuredPrefs.GetInt("ChemistPack") == 1){
			potionTime = 2 * potionTime;
		} else {
			return potionTime;
		}
		return potionTime;
	}

	public void usePotion () {
		// Does nothing unless ready and holding a potion; both checks are needed because Update
		// clears isReady only while an effect runs.
		if (isReady && spriteHolder.sprite != nullSprite) {
			if(potionNumber == 1 || potionNumber == 3){
				CameraPotionList.persistantSoundManager.GetComponent<SoundManager>().UsePotion1();
			} else {
				CameraPotionList.persistantSoundManager.GetComponent<SoundManager>().UsePotion2();
			}
			// Gold, silver and exp potions last 12 times the table time. With POTTIME 10 and
			// bonuses of 5 and 0, a normal potion lasts 15 seconds and one of these three lasts
			// 125; ChemistPack doubles these to 30 and 250. AdRefresh and Event always last 2
			// seconds, with no bonus.
			if(_potionType != PotionType.AdGold && _potionType != PotionType.AdSilver && _potionType != PotionType.AdExp){
				// A saved time of 0 means a fresh use at full duration. Otherwise the saved
				// seconds are resumed, while the max is still recomputed so the fill ratio stays
				// correct.
				if(PlayerPrefs.GetFloat(gameObject.name) == 0f){
					if(_potionType == PotionType.AdRefresh || _potionType == PotionType.Event){
						potionUseTimeMax = 2;
					} else {
						potionUseTimeMax = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel - 1]["POTTIME"]))+ Camera.main.GetComponent<MainMenu>().potionMasteryTimeBonus + Camera.main.GetComponent<MainMenu>().potionMasteryTimePrestige;
						potionUseTimeMax = checkChemistBonus(potionUseTimeMax);
					}
					potionUseTime = potionUseTimeMax;
				} else {
					if(_potionType == PotionType.AdRefresh || _potionType == PotionType.Event){
						potionUseTimeMax = 2;
					} else {
						potionUseTimeMax = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel - 1]["POTTIME"])) + Camera.main.GetComponent<MainMenu>().potionMasteryTimeBonus +Camera.main.GetComponent<MainMenu>().potionMasteryTimePrestige;
						potionUseTimeMax = checkChemistBonus(potionUseTimeMax);
					}
					potionUseTime = PlayerPrefs.GetFloat(gameObject.name); //returning...
				}
			} else {
				if(PlayerPrefs.GetFloat(gameObject.name) == 0f){
					potionUseTimeMax = ((System.Convert.ToSingle(potionMaster.data[currentPotionLevel - 1]["POTTIME"]) * 12) + Camera.main.GetComponent<MainMenu>().potionMasteryTimeBonus + Camera.main.GetComponent<MainMenu>().potionMasteryTimePrestige);
					potionUseTimeMax = checkChemistBonus(potionUseTimeMax);
					potionUseTime = potionUseTimeMax;
				} else {
					potionUseTimeMax = ((System.Convert.ToSingle(potionMaster.data[currentPotionLevel - 1]["POTTIME"]) * 12) + Camera.main.GetComponent<MainMenu>().potionMasteryTimeBonus+ Camera.main.GetComponent<MainMenu>().potionMasteryTimePrestige);
					potionUseTimeMax = checkChemistBonus(potionUseTimeMax);
					potionUseTime = PlayerPrefs.GetFloat(gameObject.name); //returning...
				}
			}
			// Unity particle modules are struct handles onto the system, so setting these local
			// copies changes the particles themselves.
			var main = potion1Particles.main;
			var emission = potion1Particles.emission;
			var main2 = potion2Particles.main;
			var emission2 = potion2Particles.emission;
			var main3 = potion3Particles.main;
			var emission3 = potion3Particles.emission;
				// Each colour block takes the first idle channel in order 1, 2, 3; if all three
				// are emitting, no effect value is written for this use.
				if(spriteHolder.sprite == redPotion || spriteHolder.sprite == redPotion2|| spriteHolder.sprite == redPotion3) {
					if (!emission.enabled) {
						main.startColor = Color.red;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite();
						// Attack value is ATKPOT scaled by prestige over 100: ATKPOT 20 at
						// PrestigeLv 2 gives 20 × 2 / 100 = 0.4; the 2f keeps odd prestige levels
						// fractional.
						CameraPotionList.potionModList[0] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["ATKPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} else if (!emission2.enabled) {
						main2.startColor = Color.red;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite(); 
						CameraPotionList.potionModList[5] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["ATKPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} else if (!emission3.enabled) {
						main3.startColor = Color.red;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[10] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["ATKPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} 
				}
				if(spriteHolder.sprite == bluePotion || spriteHolder.sprite == bluePotion2|| spriteHolder.sprite == bluePotion3) {
					if (!emission.enabled) {
						main.startColor = Color.blue;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[1] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["MAGPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} else if (!emission2.enabled) {
						main2.startColor = Color.blue;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite(); 
						CameraPotionList.potionModList[6] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["MAGPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} else if (!emission3.enabled) {
						main3.startColor = Color.blue;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[11] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["MAGPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} 
				}
				if(spriteHolder.sprite == greenPotion || spriteHolder.sprite == greenPotion2|| spriteHolder.sprite == greenPotion3) {
					if (!emission.enabled) {
						main.startColor = Color.green;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite();
						// HP and gold values are divided by 100 but not scaled by prestige.
						CameraPotionList.potionModList[4] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["HPPOT"])) / 100;
					} else if (!emission2.enabled) {
						main2.startColor = Color.green;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[9] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["HPPOT"])) / 100;
					} else if (!emission3.enabled) {
						main3.startColor = Color.green;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[14] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["HPPOT"])) / 100;
					} 
				}
				if(spriteHolder.sprite == yellowPotion || spriteHolder.sprite == yellowPotion2|| spriteHolder.sprite == yellowPotion3) {
					if (!emission.enabled) {
						main.startColor = Color.yellow;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[2] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["GOLDPOT"])) / 100;
					} else if (!emission2.enabled) {
						main2.startColor = Color.yellow;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[7] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["GOLDPOT"])) / 100;
					} else if (!emission3.enabled) {
						main3.startColor = Color.yellow;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite(); 
						CameraPotionList.potionModList[12] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["GOLDPOT"])) / 100;
					} 
				}
				if(spriteHolder.sprite == silverPotion || spriteHolder.sprite == silverPotion2|| spriteHolder.sprite == silverPotion3) {
					if (!emission.enabled) {
						main.startColor = Color.white;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite();
						// Silver writes the same prestige-scaled value into both the attack and
						// the magic entries of the chosen group.
						CameraPotionList.potionModList[0] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["SILVPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
						CameraPotionList.potionModList[1] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["SILVPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} else if (!emission2.enabled) {
						main2.startColor = Color.white;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[5] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["SILVPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
						CameraPotionList.potionModList[6] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["SILVPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} else if (!emission3.enabled) {
						main3.startColor = Color.white;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[10] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["SILVPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
						CameraPotionList.potionModList[11] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["SILVPOT"]) * (1 + PlayerPrefs.GetInt("PrestigeLv")/2f)) / 100;
					} 
				}
				if(spriteHolder.sprite == purplePotion || spriteHolder.sprite == purplePotion2 || spriteHolder.sprite == purplePotion3) {
					if (!emission.enabled) {
						main.startColor = Color.magenta;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite();
						// Purple potions write no list entry; their effect is the one-off cooldown
						// reset.
						resetCooldowns();
					} else if (!emission2.enabled) {
						main2.startColor = Color.magenta;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite();
						resetCooldowns();
					} else if (!emission3.enabled) {
						main3.startColor = Color.magenta;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite();
						resetCooldowns();
					} 
				}
				if(spriteHolder.sprite == whitePotion || spriteHolder.sprite == whitePotion2 || spriteHolder.sprite == whitePotion3) {
					if (!emission.enabled) {
						main.startColor = Color.white;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite();
						// White potions set the EventSpeed pref and the spawner's speed-up flag
						// rather than a list entry.
						PlayerPrefs.SetInt("EventSpeed", 1);
						Camera.main.GetComponent<MainMenu>().campaignLevelEnemySpawner.eventPotionSpeedUp = true;
					} else if (!emission2.enabled) {
						main2.startColor = Color.white;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite();
						PlayerPrefs.SetInt("EventSpeed", 1);
						Camera.main.GetComponent<MainMenu>().campaignLevelEnemySpawner.eventPotionSpeedUp = true;
					} else if (!emission3.enabled) {
						main3.startColor = Color.white;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite();
						PlayerPrefs.SetInt("EventSpeed", 1);
						Camera.main.GetComponent<MainMenu>().campaignLevelEnemySpawner.eventPotionSpeedUp = true;
					} 
				}
				if(spriteHolder.sprite == orangePotion || spriteHolder.sprite == orangePotion2 || spriteHolder.sprite == orangePotion3) {
					if (!emission.enabled) {
						// Orange uses the same yellow particles as gold.
						main.startColor = Color.yellow;
						emission.enabled = true;
						emis1used = true;
						replacePotionSprite(); 
						// The exp value is stored straight from the table, without the division by
						// 100.
						CameraPotionList.potionModList[3] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["EXPPOT"]));
					} else if (!emission2.enabled) {
						main2.startColor = Color.yellow;
						emission2.enabled = true;
						emis2used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[8] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["EXPPOT"]));
					} else if (!emission3.enabled) {
						main3.startColor = Color.yellow;
						emission3.enabled = true;
						emis3used = true;
						replacePotionSprite();
						CameraPotionList.potionModList[13] = (System.Convert.ToSingle(potionMaster.data[currentPotionLevel-1]["EXPPOT"]));
					} 
				}
			// The button stays disabled until an expiry branch in Update re-enables it.
			GetComponent<UnityEngine.UI.Button>().interactable = false;
			// A fresh use stores its full duration now, so a resume works even before the first
			// three-second save.
			if(PlayerPrefs.GetFloat(gameObject.name) == 0){
				PlayerPrefs.SetFloat(gameObject.name, potionUseTimeMax);
			}
			abilityManager.unlockWeaponAnim(gameObject.transform, spriteHolder.sprite);
		}
	}

	/// <summary>
	/// Resets the cooldown to max and freezes it, so Update's ready branch cannot call usePotion
	/// again; the countdown restarts only when setPotionAttributes runs.
	/// </summary>
	public void replacePotionSprite(){
		CoolDownTime = CoolDownTimeMax;
		countingDownReady = false;
	}


	/// <summary>
	/// Puts each ability's cooldown near zero. Mega slash, freeze time and soul charge also call
	/// their own decrease methods after the value is set.
	/// </summary>
	public void resetCooldowns(){
		atkFlurryScript.CoolDownTime = 0.1f;
        splFlurryScript.CoolDownTime = 0.1f;
        megaSlashScript.CoolDownTime = 1;
        megaSlashScript.decreaseMegaSlashCooldown();
        freezeTimeScript.CoolDownTime = 1;
        freezeTimeScript.decreaseFreezeCooldown();
        shieldScript.CoolDownTime = 0.1f;
        petFlurryScript.CoolDownTime = 0.1f;
        soulChargeScript.CoolDownTime = 0.1f;
        soulChargeScript.decreaseFreezeCooldown();
	}
}
