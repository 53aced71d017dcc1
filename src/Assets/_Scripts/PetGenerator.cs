/*
 * Rolls a random pet by rarity, records it as unlocked or flags it as a duplicate, and drives the
 * reveal and duplicate-reward windows. On first use, giveRandomPet loads pet data from the
 * PetsData table, saved progress from PlayerPrefsX and sprites from Resources, then fills the name
 * texts and the sprite. When this object is enabled afterwards, it picks the regular or duplicate
 * window from the dupePet flag that giveRandomPet set. The parallel per-pet arrays are indexed by
 * pet number, are read by PetManager through PetsMaster, and are written back by savePetsUnlocked
 * after each roll or reward. A duplicate reward is chosen with the select methods and applied once
 * by backToQuestDupe.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using System.Globalization;
using UnityEngine.Analytics.Experimental;

public class PetGenerator : MonoBehaviour {
    
    public GameObject regularPetWindow;
    public GameObject dupePetWindow;
    /// <summary>
    /// Set by giveRandomPet before this object is enabled; OnEnable reads it to choose which window
    /// to show.
    /// </summary>
    public bool dupePet;
    public TextMeshProUGUI petNameText;

    /// <summary>
    /// Rows of the PetsData table, one per pet index, each mapping a column name such as PETNAME or
    /// COST to its raw string; an empty list means the table has not been read yet.
    /// </summary>
    public List<Dictionary<string, object>> dictNames = new List<Dictionary<string, object>>();
    
    /// <summary>
    /// Per-pet flags indexed by pet number, where 1 marks an owned pet; loadPetsUnlocked pads or
    /// trims the stored copy to 32 entries.
    /// </summary>
    public int[] UnlockedPets;
    /// <summary>
    /// Level of each pet by pet number, raised to at least 1 on load, since PetManager subtracts 1
    /// from it when scaling attacks.
    /// </summary>
    public int[] UnlockedPetsLevel;
    /// <summary>
    /// Pet number held in each equip slot, with -1 for an empty slot; slots 1 and 2 are forced
    /// empty below player levels 30 and 60.
    /// </summary>
    public int[] petIndexEquipped;
    /// <summary>
    /// PetName through DescGrowth are parallel arrays filled row by row from PetsData, so entry i
    /// of each describes the same pet.
    /// </summary>
    public string[] PetName;
    public string[] PetDesc;
    public float[] PetDescModifier;
    public string[] PetAbility;
    public float[] PetAbilityModifier;
    public float[] PetAbilityModifier2;
    public int[] PetRarity;
    public int[] PetType;
    public float[] DescGrowth;
    
    /// <summary>
    /// Indexed by level rather than by pet, taken from the COST column of the first MainMenu.LVCAP
    /// rows.
    /// </summary>
    public double[] petUpgradeCost;

    /// <summary>
    /// Pet number of the latest roll; backToQuestDupe uses it to add levels to that pet.
    /// </summary>
    public int unlockedPet;

    public Image petSprite;
    public Image petSpriteBkg;
    public Sprite transparentSprite;
    /// <summary>
    /// Pet sprites keyed by asset name, filled once by loadPetSprites and read by getCardSprite.
    /// </summary>
    public Dictionary<string, Sprite> petSpritesDict = new Dictionary<string, Sprite>();
    public List<Sprite> petRarityBkg = new List<Sprite>(); //0 - common, 1 uncommon, 2 rare, 3 epic
    public List<Sprite> petSprites = new List<Sprite>();

    public PetsMaster petMasterScript;

    public GameObject generatedPetObj; //used to set inactive when close is pressed

    public double goldReward;
    public TextMeshProUGUI goldRewardTxt;
    public Image petDupeSprite;
    public Image petLvUpSprite;
    public IngredientsMaster ingredientsScript;
    public TextMeshProUGUI petNameTextDupe;
    public GameObject closeDupePetsPgBtn;

    [Header("Below is for the DUPE pet found window.")]
    public List<Image> checkMarkList = new List<Image>();
    public List<bool> dupeRewardSelction = new List<bool>(); //0 - gold, 1 gems, 2, petlevels, must correspond with list above.

    /// <summary>
    /// giveRandomPet has to run before the object is enabled, because both dupePet and the sprite
    /// that generateRewards copies come from that call.
    /// </summary>
    private void OnEnable() {
        if(dupePet) {
            generateRewards();            
            dupePetWindow.SetActive(true);
        }
        else {
            regularPetWindow.SetActive(true); //this is the "congrats" page.
        }
    }

    /// <summary>
    /// Loads every sprite under Resources/Pets into the dictionary only while it is empty, so
    /// repeated calls do no work; two sprites with the same name would make Add throw.
    /// </summary>
    public void loadPetSprites() {
        if(petSpritesDict.Count == 0) {
            Sprite[] loadedPets = Resources.LoadAll<Sprite>("Pets");
            foreach(Sprite pet in loadedPets) {
                petSpritesDict.Add(pet.name, pet);
            }
        }
    }

    /// <summary>
    /// Restores saved unlock flags, levels and equip slots; when a key has no stored array the
    /// values already in the fields are kept, except levels, which then all start at 1.
    /// </summary>
    public void loadPetsUnlocked() {
        if (PlayerPrefsX.GetIntArray("PetsUnlocked").Length == 0) {
            
        }
        else
        {
            int[] thisInt = PlayerPrefsX.GetIntArray("PetsUnlocked");

            // Resizing to 32 pads shorter saves with zeros (not owned) or trims longer ones, so
            // every pet number from 0 to 31 can be indexed.
            System.Array.Resize(ref thisInt, 32);
            UnlockedPets = thisInt;
            
        }

        if (PlayerPrefsX.GetIntArray("PetsUnlockedLevel").Length == 0) {
            for (int i = 0; i < UnlockedPetsLevel.Length; i++) {
                UnlockedPetsLevel[i] = 1;
            }
        }
        else {
            int[] thisInt = PlayerPrefsX.GetIntArray("PetsUnlockedLevel");
            // Same 32-entry resize; padded entries come in as 0 and the loop below raises them to
            // 1.
            System.Array.Resize(ref thisInt, 32);
            UnlockedPetsLevel = thisInt;
            for (int i = 0; i < UnlockedPetsLevel.Length; i++) {
                if (UnlockedPetsLevel[i] == 0) {
                    UnlockedPetsLevel[i] = 1;
                    print("index " + i.ToString() + " was zero. fixing that");
                }
            }

        }

        if (PlayerPrefsX.GetIntArray("PetsEquipped").Length == 0) {
            
        }
        else
        {
            petIndexEquipped = PlayerPrefsX.GetIntArray("PetsEquipped");
        }

        // Equip slots unlock with player level: below level 30 slot 1 is cleared, and below 60
        // slot 2 is cleared as well; this runs after the stored slots are read, so it overrides
        // them.
        if(PlayerPrefs.GetInt("CurrentLevel") < 30) {
            petIndexEquipped[1] = -1;
        }

        if (PlayerPrefs.GetInt("CurrentLevel") < 60) {
            petIndexEquipped[2] = -1;
        }

    }

    /// <summary>
    /// Persists the three progress arrays together; called after each roll and after each duplicate
    /// reward.
    /// </summary>
    public void savePetsUnlocked() {
        PlayerPrefsX.SetIntArray("PetsUnlocked", UnlockedPets);
        PlayerPrefsX.SetIntArray("PetsUnlockedLevel", UnlockedPetsLevel);
        PlayerPrefsX.SetIntArray("PetsEquipped", petIndexEquipped);

    }

    /// <summary>
    /// Reads PetsData once, then copies each row into the per-pet arrays; the table needs at least
    /// as many rows as PetName has entries, and at least MainMenu.LVCAP rows for the cost column.
    /// </summary>
    public void loadPetsText() {
        if (dictNames.Count == 0) {
            dictNames = CSVReaderString.Read("PetsData");
        }

        for (int i = 0; i < PetName.Length; i++) {
            PetName[i] = (string)dictNames[i]["PETNAME"];
            PetDesc[i] = (string)dictNames[i]["PETDESC"];
            PetAbility[i] = (string)dictNames[i]["PETABIL"];
            PetRarity[i] = int.Parse((string)dictNames[i]["RARITY"]);
            PetType[i] = int.Parse((string)dictNames[i]["TYPE"]);
            
            // Decimals are parsed with the invariant culture, so a value like 0.05 reads the same
            // on devices whose locale uses a comma separator.
            PetDescModifier[i] = float.Parse((string)dictNames[i]["MULT"], CultureInfo.InvariantCulture);
            PetAbilityModifier[i] = float.Parse((string)dictNames[i]["ABILPCT"], CultureInfo.InvariantCulture);
            PetAbilityModifier2[i] = float.Parse((string)dictNames[i]["ABILPCT2"], CultureInfo.InvariantCulture);
            DescGrowth[i] = float.Parse((string)dictNames[i]["GROWTH"], CultureInfo.InvariantCulture);
        }

        // Costs are read row by row, so the COST of row i is the upgrade cost for level index i,
        // whichever pet that row describes.
        for (int i = 0; i < MainMenu.LVCAP; i++) {
            petUpgradeCost[i] = double.Parse((string)dictNames[i]["COST"], CultureInfo.InvariantCulture);
        }

    }

    /// <summary>
    /// Entry point for a new pet: ensures data and sprites are loaded, rolls a rarity, picks a pet
    /// number in that rarity's range, sets the texts and background, marks the pet owned or
    /// duplicate, then saves.
    /// </summary>
    public void giveRandomPet() {
        // Pet data and saved progress are loaded together, only on first use, which is signalled
        // by the empty table.
        if (dictNames.Count == 0) {
            loadPetsText();
            loadPetsUnlocked();
        }

        loadPetSprites();

        // The integer Range excludes its upper bound, so the roll is 0 to 10: 0 to 4 is common (5
        // in 11), 5 to 7 uncommon (3 in 11), 8 and 9 rare (2 in 11), and 10 epic (1 in 11).
        int petRandom = UnityEngine.Random.Range(0, 11);
        unlockedPet = 0;
        string petRarity = string.Empty;
        string petRarity2 = string.Empty;
        if(petRandom < 5) {
            // Each rarity band picks from its own range of pet numbers, again exclusive at the
            // top: common 4 to 9, uncommon 17 to 19, rare 23 to 25, epic 28 to 31; a roll of 7
            // lands in the uncommon branch and yields pet 17, 18 or 19.
            unlockedPet = UnityEngine.Random.Range(4, 10);
            petRarity = "<color=#7F603BFF>";
            petRarity2 = "(Common)";
            petSpriteBkg.sprite = petRarityBkg[0];
        }
        if(petRandom >= 5 && petRandom < 8) {
            unlockedPet = UnityEngine.Random.Range(17, 20);
            petRarity = "<color=#36FD40FF>";
            petRarity2 = "(Uncommon)";
            petSpriteBkg.sprite = petRarityBkg[1];
        }
        if (petRandom >= 8 && petRandom < 10) {
            unlockedPet = UnityEngine.Random.Range(23, 26);
            petRarity = "<color=#1F63ECFF>";
            petRarity2 = "(Rare)";
            petSpriteBkg.sprite = petRarityBkg[2];
        }
        if (petRandom == 10) {
            unlockedPet = UnityEngine.Random.Range(28, 32);
            petRarity = "<color=#8827F8FF>";
            petRarity2 = "(Epic)";
            petSpriteBkg.sprite = petRarityBkg[3];
        }

        // The rarity colour tag wraps both the name and the rarity label, and the closing colour
        // tag ends it before the duplicate text is appended.
        petNameText.text = petRarity + PetName[unlockedPet] + " " + petRarity2 + "</color>";
        petNameTextDupe.text = petRarity + PetName[unlockedPet] + " " + petRarity2 + "</color> has already joined you...";

        // A pet already flagged 1 is a duplicate and stays unchanged; otherwise it is unlocked
        // now, and in both cases the arrays are saved right after.
        if(UnlockedPets[unlockedPet] == 1) {
            dupePet = true;
        }
        else {
            UnlockedPets[unlockedPet] = 1;
            dupePet = false;
        }

        savePetsUnlocked();

        // Only the first of the three card sprites is shown, in both the reveal window and the
        // duplicate window.
        petSprite.sprite = getCardSprite(unlockedPet)[0];
        petDupeSprite.sprite = getCardSprite(unlockedPet)[0];
    }

    /// <summary>
    /// Leaves the reveal window for the character page with the pets tab toggled, then hides the
    /// generated pet and this window.
    /// </summary>
    public void backToQuest() {
        Camera.main.GetComponent<MainMenu>().OpenMainCharPage();
        petMasterScript.pressPetsToggle();
        generatedPetObj.SetActive(false);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets up the duplicate window: the gold option is a quarter of LVCOST in data row 2 of the
    /// enemy stats, so 4000 gives 1000 gold; the cast unboxes the stored value, so LVCOST must be
    /// held as a double. The level-up icon reuses the sprite that giveRandomPet set.
    /// </summary>
    public void generateRewards() {

        goldReward = (double)Camera.main.GetComponent<MainMenu>().enemyStatsObj.data[2]["LVCOST"] * 0.25;
        goldRewardTxt.text = LargeNumConverter.setDmg(goldReward) + " Gold!";

        petLvUpSprite.sprite = petSprite.sprite;
    }

    /// <summary>
    /// Clears every choice and check mark so that only one option is selected at a time, and shows
    /// the close button; since each select method calls this first, the button appears once an
    /// option is chosen.
    /// </summary>
    public void resetRewards() {
        for(int i = 0; i < dupeRewardSelction.Count; i++) {
            dupeRewardSelction[i] = false;
        }

        for (int i = 0; i < checkMarkList.Count; i++) {
            checkMarkList[i].gameObject.SetActive(false);
        }

        closeDupePetsPgBtn.SetActive(true);
    }

    /// <summary>
    /// Each select method marks its own index in both dupeRewardSelction and checkMarkList, so the
    /// two lists must keep the same order.
    /// </summary>
    public void selectGold() {
        resetRewards();
        dupeRewardSelction[0] = true;
        checkMarkList[0].gameObject.SetActive(true);
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().TalentSelect();
    }

    public void selectGems() {
        resetRewards();
        dupeRewardSelction[1] = true;
        checkMarkList[1].gameObject.SetActive(true);
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().TalentSelect();
    }

    public void selectPetLvs() {
        resetRewards();
        dupeRewardSelction[2] = true;
        checkMarkList[2].gameObject.SetActive(true);
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().TalentSelect();
    }

    /// <summary>
    /// Grants only the first selected reward, checked in the order gold, gems, pet levels, and logs
    /// a custom analytics event naming it; with nothing selected it grants nothing but still saves,
    /// plays the sound and closes.
    /// </summary>
    public void backToQuestDupe() {
        if(dupeRewardSelction[0]) {
            Camera.main.GetComponent<MainMenu>().playerObj.playerGold += goldReward;
            string eventName = "DupePetReward";
            var paramDict = new Dictionary<string, object>();
            paramDict.Add("Gold", 1);
            AnalyticsEvent.Custom(eventName, paramDict);
        }

        else if(dupeRewardSelction[1]) {
            // Gems add 10 of each of the three colours and are written out by setNewPrefs,
            // separately from savePetsUnlocked.
            ingredientsScript.totalRedGem += 10;
            ingredientsScript.totalBlueGem += 10;
            ingredientsScript.totalYellowGem += 10;

            ingredientsScript.setNewPrefs();

            string eventName = "DupePetReward";
            var paramDict = new Dictionary<string, object>();
            paramDict.Add("Gems", 1);
            AnalyticsEvent.Custom(eventName, paramDict);
        }

        else if(dupeRewardSelction[2]) {
            // Two levels go to the pet from the latest roll, held in unlockedPet.
            UnlockedPetsLevel[unlockedPet] += 2;
            string eventName = "DupePetReward";
            var paramDict = new Dictionary<string, object>();
            paramDict.Add("PetLevels", 1);
            AnalyticsEvent.Custom(eventName, paramDict);
        }

        savePetsUnlocked();
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().purchaseWithGems();
        generatedPetObj.SetActive(false);
        this.gameObject.SetActive(false);
    }

    public void closeWindow() {
        generatedPetObj.SetActive(false);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Maps a pet number to its three card sprites from petSpritesDict, so loadPetSprites must have
    /// run first. Numbers with no art, including 14 and anything above 31, get three transparent
    /// sprites, and a missing sprite name throws KeyNotFoundException.
    /// </summary>
    public List<Sprite> getCardSprite(int spriteIndex) {
        List<Sprite> petSprites;
        switch (spriteIndex) {

            case 0: //fox regular R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["Fox1"]);
                petSprites.Add(petSpritesDict["Fox2"]);
                petSprites.Add(petSpritesDict["Fox3"]);
                return petSprites;

            case 1: //penguin regular r
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["Penguin1"]);
                petSprites.Add(petSpritesDict["Penguin2"]);
                petSprites.Add(petSpritesDict["Penguin3"]);
                return petSprites;

            case 2: //cat regular R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["Cat1"]);
                petSprites.Add(petSpritesDict["Cat2"]);
                petSprites.Add(petSpritesDict["Cat3"]);
                return petSprites;

            case 3: //rabbit regular R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["Rabbit1"]);
                petSprites.Add(petSpritesDict["Rabbit2"]);
                petSprites.Add(petSpritesDict["Rabbit3"]);
                return petSprites;

            case 4: //redRain R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["redRain1"]);
                petSprites.Add(petSpritesDict["redRain2"]);
                petSprites.Add(petSpritesDict["redRain3"]);
                return petSprites;

            case 5: //blueRain R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["blueRain1"]);
                petSprites.Add(petSpritesDict["blueRain2"]);
                petSprites.Add(petSpritesDict["blueRain3"]);
                return petSprites;

            case 6: //pinkslime R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["pinkSlime1"]);
                petSprites.Add(petSpritesDict["pinkSlime2"]);
                petSprites.Add(petSpritesDict["pinkSlime3"]);
                return petSprites;

            case 7: //redCrys R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["redCrys1"]);
                petSprites.Add(petSpritesDict["redCrys2"]);
                petSprites.Add(petSpritesDict["redCrys3"]);
                return petSprites;

            case 8: //blueCrys R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["blueCrys1"]);
                petSprites.Add(petSpritesDict["blueCrys2"]);
                petSprites.Add(petSpritesDict["blueCrys3"]);
                return petSprites;

            case 9: //skullMon R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["skullMon1"]);
                petSprites.Add(petSpritesDict["skullMon2"]);
                petSprites.Add(petSpritesDict["skullMon3"]);
                return petSprites;

            case 10: //templeA R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["templeA1"]);
                petSprites.Add(petSpritesDict["templeA2"]);
                petSprites.Add(petSpritesDict["templeA3"]);
                return petSprites;

            case 11: //templeM R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["templeM1"]);
                petSprites.Add(petSpritesDict["templeM2"]);
                petSprites.Add(petSpritesDict["templeM3"]);
                return petSprites;

            case 12:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 13:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 15:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 16:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 17: //blackSlime U
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["blackSlime1"]);
                petSprites.Add(petSpritesDict["blackSlime2"]);
                petSprites.Add(petSpritesDict["blackSlime3"]);
                return petSprites;

            case 18: //yelRain U
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["yelRain1"]);
                petSprites.Add(petSpritesDict["yelRain2"]);
                petSprites.Add(petSpritesDict["yelRain3"]);
                return petSprites;

            case 19: //rockMon U
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["rockMon1"]);
                petSprites.Add(petSpritesDict["rockMon2"]);
                petSprites.Add(petSpritesDict["rockMon3"]);
                return petSprites;

            case 20:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 21:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 22:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 23: //robot R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["robo1"]);
                petSprites.Add(petSpritesDict["robo2"]);
                petSprites.Add(petSpritesDict["robo3"]);
                return petSprites;

            case 24: //goldSlime R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["goldSlime1"]);
                petSprites.Add(petSpritesDict["goldSlime2"]);
                petSprites.Add(petSpritesDict["goldSlime3"]);
                return petSprites;

            case 25: //purplecrys R
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["purpCrys1"]);
                petSprites.Add(petSpritesDict["purpCrys2"]);
                petSprites.Add(petSpritesDict["purpCrys3"]);
                return petSprites;

            case 26:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 27:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;

            case 28: //angelSlime E
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["angelSlime1"]);
                petSprites.Add(petSpritesDict["angelSlime2"]);
                petSprites.Add(petSpritesDict["angelSlime3"]);
                return petSprites;

            case 29: //demonSlime E
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["demonSlime1"]);
                petSprites.Add(petSpritesDict["demonSlime2"]);
                petSprites.Add(petSpritesDict["demonSlime3"]);
                return petSprites;

            case 30: //lightOwl E
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["lightOwl1"]);
                petSprites.Add(petSpritesDict["lightOwl2"]);
                petSprites.Add(petSpritesDict["lightOwl3"]);
                return petSprites;

            case 31: //darkOwl E
                petSprites = new List<Sprite>();
                petSprites.Add(petSpritesDict["darkOwl1"]);
                petSprites.Add(petSpritesDict["darkOwl2"]);
                petSprites.Add(petSpritesDict["darkOwl3"]);
                return petSprites;

            default:
                petSprites = new List<Sprite>();
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                petSprites.Add(transparentSprite);
                return petSprites;
        }

    }

    /// <summary>
    /// Plays the level-up sound from the persistent sound manager.
    /// </summary>
    public void openPetsPageSound() {
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().LevelUp();
    }
}
