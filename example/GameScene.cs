// The host's part: the scene that Unity would load, built in code. Every object is made inactive, its components added and
// their public fields set as the scene would set them, then activated as a scene load does, and one frame runs Start.
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GameScene
{
    /// <summary>
    /// Every object Make creates, by name; names must be unique, as Dictionary.Add throws
    /// ArgumentException on a repeated one, and Program's typed commands reach objects only through
    /// these names.
    /// </summary>
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// Objects made with no parent, in creation order, which is the order Build later activates
    /// them in.
    /// </summary>
    readonly List<GameObject> roots = new List<GameObject>();

    public GameObject Find(string name)
    {
        // An unknown name gives null, which Program turns into its no-object error.
        return objects.TryGetValue(name, out GameObject found) ? found : null;
    }

    public T Get<T>(string name)
    {
        // Unlike Find, an unknown name throws KeyNotFoundException from the dictionary indexer.
        return objects[name].GetComponent<T>();
    }

    /// <summary>
    /// Registers a new object by name; a root always starts inactive whatever active says, while a
    /// child takes active as its own state.
    /// </summary>
    GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        objects.Add(name, gameObject);
        if (parent == null)
        {
            roots.Add(gameObject);
            gameObject.SetActive(false);
        }
        else
        {
            // Parenting comes first, so a child set active sits under an inactive root and, as
            // activeInHierarchy needs every ancestor active, stays hidden until Build activates
            // that root.
            gameObject.transform.SetParent(parent.transform);
            gameObject.SetActive(active);
        }
        return gameObject;
    }

    T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        // Makes the object as Make does and returns the one component added to it.
        return Make(name, parent, active).AddComponent<T>();
    }

    static Sprite Sprite(string name)
    {
        // An empty asset carrying only its name, which is all Program's show prints for a Unity
        // object.
        return new Sprite { name = name };
    }

    public static GameScene Build()
    {
        // Clears the engine's object list and clock, so a second Build starts at time 0 with
        // nothing left from the last scene.
        Engine.Reset();
        GameScene scene = new GameScene();
        scene.BuildScene();
        // Roots activate in creation order, MainCamera first, so its behaviours wake before those
        // of SoundManager and later roots.
        foreach (GameObject root in scene.roots)
        {
            // PetGenerator alone stays inactive, with its windows, until a typed enable
            // PetGenerator command.
            root.SetActive(root.name != "PetGenerator");
        }
        // One frame: Time.time becomes 0.02, Start runs once on each running behaviour, then
        // Update, then any due coroutine; PetGenerator's behaviours are skipped as inactive.
        Engine.Frame();
        return scene;
    }

    void BuildScene()
    {
        GameObject camera = Make("MainCamera");
        camera.AddComponent<Camera>();
        MainMenu mainMenu = camera.AddComponent<MainMenu>();
        // Inactive until OpenMainCharPage sets it active.
        mainMenu.mainCharPage = Make("MainCharPage", camera, false);
        // PetsTab is inactive inside the inactive MainCharPage, so pressPetsToggle shows it only
        // once MainCharPage is open too.
        Make("PetsTab", mainMenu.mainCharPage, false);
        mainMenu.playerObj = Add<Player>("Player", camera);
        // With these stats and no potion modifiers, petPhysicalAttack(2) removes 2 × 10 × 1 = 20
        // of the 1000 enemyHP set below.
        mainMenu.playerObj.playerAtk = 10;
        mainMenu.playerObj.playerMag = 10;
        mainMenu.enemyStatsObj = Add<EnemyStats>("EnemyStats", camera);
        mainMenu.campaignLevelEnemySpawner = Add<EnemySpawner>("EnemySpawner", camera);
        mainMenu.enemyHP = 1000;

        GameObject speaker = Make("SoundManager");
        SoundManager soundManager = speaker.AddComponent<SoundManager>();
        soundManager.audioSource = speaker.AddComponent<AudioSource>();
        // Each clip bears the name of the SoundManager method that plays it, and
        // AudioSource.PlayOneShot here prints that name.
        soundManager.dailyLoginBonusClip = new AudioClip { name = "dailyLoginBonus" };
        soundManager.talentSelectClip = new AudioClip { name = "TalentSelect" };
        soundManager.purchaseWithGemsClip = new AudioClip { name = "purchaseWithGems" };
        soundManager.levelUpClip = new AudioClip { name = "LevelUp" };
        soundManager.usePotion1Clip = new AudioClip { name = "UsePotion1" };
        soundManager.usePotion2Clip = new AudioClip { name = "UsePotion2" };
        // MainMenu keeps the speaker's GameObject, not its SoundManager component, while
        // IdleTimeAway below gets the component.
        mainMenu.persistantSoundManager = speaker;

        IdleTimeAway idleTimeAway = Add<IdleTimeAway>("IdleTimeAway");
        idleTimeAway.soundManager = soundManager;
        Add<LoginBonusAnim>("LoginBonus", idleTimeAway.gameObject);

        // Pets come after the camera's children are made, since BuildPets looks PetsTab up by name
        // and Find gives null for an object not yet made.
        BuildPets(mainMenu);
        BuildPotions(mainMenu);
        BuildResearch();
    }

    void BuildPets(MainMenu mainMenu)
    {
        PetsMaster petsMaster = Add<PetsMaster>("PetsMaster");
        petsMaster.petsTab = Find("PetsTab");
        IngredientsMaster ingredients = Add<IngredientsMaster>("IngredientsMaster");

        PetGenerator generator = Add<PetGenerator>("PetGenerator");
        // PetsMaster and PetGenerator point at each other, so PetsMaster can call into the
        // generator through petGenScript even while the PetGenerator object is inactive.
        petsMaster.petGenScript = generator;
        generator.petMasterScript = petsMaster;
        generator.ingredientsScript = ingredients;
        generator.generatedPetObj = generator.gameObject;
        generator.regularPetWindow = Make("CongratsWindow", generator.gameObject, false);
        generator.dupePetWindow = Make("DupeWindow", generator.gameObject, false);
        generator.petNameText = Add<TextMeshProUGUI>("PetNameText", generator.regularPetWindow);
        generator.petSprite = Add<Image>("PetSprite", generator.regularPetWindow);
        generator.petSpriteBkg = Add<Image>("PetSpriteBkg", generator.regularPetWindow);
        generator.petNameTextDupe = Add<TextMeshProUGUI>("PetNameTextDupe", generator.dupePetWindow);
        generator.petDupeSprite = Add<Image>("PetDupeSprite", generator.dupePetWindow);
        generator.petLvUpSprite = Add<Image>("PetLvUpSprite", generator.dupePetWindow);
        generator.goldRewardTxt = Add<TextMeshProUGUI>("GoldRewardText", generator.dupePetWindow);
        generator.closeDupePetsPgBtn = Make("CloseDupeButton", generator.dupePetWindow, false);
        // Each pass adds one inactive check mark and one false flag, in the order Gold, Gems,
        // PetLvs.
        foreach (string mark in new[] { "GoldCheck", "GemsCheck", "PetLvsCheck" })
        {
            generator.checkMarkList.Add(Add<Image>(mark, generator.dupePetWindow, false));
            generator.dupeRewardSelction.Add(false);
        }
        // Every per-pet array has 32 slots, so one pet index reads the same pet across all of
        // them.
        generator.UnlockedPets = new int[32];
        generator.UnlockedPetsLevel = new int[32];
        generator.petIndexEquipped = new[] { 0, -1, -1 };
        generator.PetName = new string[32];
        generator.PetDesc = new string[32];
        generator.PetDescModifier = new float[32];
        generator.PetAbility = new string[32];
        generator.PetAbilityModifier = new float[32];
        generator.PetAbilityModifier2 = new float[32];
        generator.PetRarity = new int[32];
        generator.PetType = new int[32];
        generator.DescGrowth = new float[32];
        generator.petUpgradeCost = new double[MainMenu.LVCAP];
        // Rarity backgrounds go in at indexes 0 to 3: Common, Uncommon, Rare, Epic.
        foreach (string rarity in new[] { "CommonBkg", "UncommonBkg", "RareBkg", "EpicBkg" })
        {
            generator.petRarityBkg.Add(Sprite(rarity));
        }
        generator.transparentSprite = Sprite("Transparent");

        GameObject petManagerObj = Make("PetManager");
        Animator animator = petManagerObj.AddComponent<Animator>();
        // Animator.SetTrigger("PetAtk1") here sends petAttack with value 1 to the components of
        // PetManager's object; the events can be added before PetManager itself, since they are
        // looked up only when a trigger fires.
        animator.AddEvent("PetAtk", "petAttack", 0);
        animator.AddEvent("PetAtk1", "petAttack", 1);
        animator.AddEvent("PetAtk2", "petAttack", 2);
        PetManager petManager = petManagerObj.AddComponent<PetManager>();
        petManager.petMasterScript = petsMaster;
        petManager.petsButton = Add<Button>("PetsButton", petManagerObj);
        // i = 1 makes Pet1, the only active one; Pet2 and Pet3 start inactive, and petsList holds
        // them at indexes 0 to 2.
        for (int i = 1; i <= 3; i++)
        {
            petManager.petsList.Add(Make("Pet" + i, petManagerObj, i == 1));
        }
    }

    void BuildPotions(MainMenu mainMenu)
    {
        PotionMasterScript potionMaster = Add<PotionMasterScript>("PotionMaster");
        // Shown by checkMaxPotions when all three slots hold a potion.
        potionMaster.maxPotionsNotice = Make("MaxPotionsNotice", potionMaster.gameObject, false);
        ActiveAbilityManager abilityManager = Add<ActiveAbilityManager>("ActiveAbilityManager");
        // Inactive until unlockWeaponAnim reparents and activates it.
        abilityManager.animImage = Add<Image>("AbilityAnim", abilityManager.gameObject, false);
        // Three particle systems, each on its own root, shared by all three potion slots.
        ParticleSystem[] particles = new ParticleSystem[3];
        for (int i = 0; i < 3; i++)
        {
            particles[i] = Add<ParticleSystem>("PotionParticles" + (i + 1));
        }
        AtkFlurryCooldown atkFlurry = Add<AtkFlurryCooldown>("AtkFlurry");
        AtkFlurryCooldown splFlurry = Add<AtkFlurryCooldown>("SplFlurry");
        MegaSlashCooldwn megaSlash = Add<MegaSlashCooldwn>("MegaSlash");
        FreezeTimeCooldown freezeTime = Add<FreezeTimeCooldown>("FreezeTime");
        SoulChargeCooldown soulCharge = Add<SoulChargeCooldown>("SoulCharge");
        PetFlurryCooldown petFlurry = Add<PetFlurryCooldown>("PetFlurry");
        ShieldCooldown shield = Add<ShieldCooldown>("Shield");
        Sprite[] sprites = new Sprite[24];
        string[] colours = { "red", "blue", "yellow", "purple", "green", "orange", "silver", "white" };
        // i / 3 picks the colour and i % 3 the suffix: i = 7 gives yellowPotion2, i = 21 gives
        // whitePotion; 8 colours × 3 variants fill the 24 entries.
        for (int i = 0; i < 24; i++)
        {
            sprites[i] = Sprite(colours[i / 3] + "Potion" + (i % 3 == 0 ? "" : (i % 3 + 1).ToString()));
        }
        Sprite nullSprite = Sprite("nullPotion");

        for (int n = 1; n <= 3; n++)
        {
            // Each slot Potion1 to Potion3 is its own root; potionNumber n is the slot number that
            // checkMaxPotions looks for under keys ending in n.
            GameObject slot = Make("Potion" + n);
            UseRedPotion potion = slot.AddComponent<UseRedPotion>();
            slot.AddComponent<Button>();
            potion.potionNumber = n;
            potion.CoolDownTimeMax = 3;
            potion.spriteHolder = Add<Image>("Potion" + n + "Sprite", slot);
            potion.spriteHolder.sprite = nullSprite;
            potion.CoolDownGfx = Add<Image>("Potion" + n + "Cooldown", slot);
            potion.timeCountDown = Add<TextMeshProUGUI>("Potion" + n + "Time", slot, false);
            potion.potion1Particles = particles[0];
            potion.potion2Particles = particles[1];
            potion.potion3Particles = particles[2];
            potion.nullSprite = nullSprite;
            // sprites[3k], [3k + 1] and [3k + 2] are colour k's three variants, k following the
            // colours array.
            potion.redPotion = sprites[0]; potion.redPotion2 = sprites[1]; potion.redPotion3 = sprites[2];
            potion.bluePotion = sprites[3]; potion.bluePotion2 = sprites[4]; potion.bluePotion3 = sprites[5];
            potion.yellowPotion = sprites[6]; potion.yellowPotion2 = sprites[7]; potion.yellowPotion3 = sprites[8];
            potion.purplePotion = sprites[9]; potion.purplePotion2 = sprites[10]; potion.purplePotion3 = sprites[11];
            potion.greenPotion = sprites[12]; potion.greenPotion2 = sprites[13]; potion.greenPotion3 = sprites[14];
            potion.orangePotion = sprites[15]; potion.orangePotion2 = sprites[16]; potion.orangePotion3 = sprites[17];
            potion.silverPotion = sprites[18]; potion.silverPotion2 = sprites[19]; potion.silverPotion3 = sprites[20];
            potion.whitePotion = sprites[21]; potion.whitePotion2 = sprites[22]; potion.whitePotion3 = sprites[23];
            potion.potionMaster = potionMaster;
            // The MainMenu, whose potionModList holds five modifiers per slot, 15 in all.
            potion.CameraPotionList = mainMenu;
            potion.abilityManager = abilityManager;
            potion.atkFlurryScript = atkFlurry;
            potion.splFlurryScript = splFlurry;
            potion.megaSlashScript = megaSlash;
            potion.freezeTimeScript = freezeTime;
            potion.soulChargeScript = soulCharge;
            potion.petFlurryScript = petFlurry;
            potion.shieldScript = shield;
        }
    }

    void BuildResearch()
    {
        ResearchYesNo yesNo = Add<ResearchYesNo>("ResearchYesNo");
        // The window and TalentBkg start inactive; UnlockTalentButton is active but hidden inside
        // the inactive window.
        GameObject window = Make("ResearchWindow", yesNo.gameObject, false);
        yesNo.talentBkg = Make("TalentBkg", yesNo.gameObject, false);
        yesNo.treeDescription = Add<TextMeshProUGUI>("TreeDescription", window);
        yesNo.amountSeconds = Add<TextMeshProUGUI>("AmountSeconds", window);
        yesNo.UnlockTalentButton = Make("UnlockTalentButton", window);
        TextMeshProUGUI title = Add<TextMeshProUGUI>("ResearchTitle", window);
        TextMeshProUGUI description = Add<TextMeshProUGUI>("ResearchDescription", window);

        GameObject tree = Make("ResearchTree");
        // Arguments after the upgrade: point cap, overcharge cap, research seconds and
        // description; RapidCasting, for one, takes 120 seconds.
        ResearchUpgrade finesse = Talent(tree, "MagicFinesse", Upgrade.IncreasedCastSpeed, 3, 2, 60, "Cast spells faster");
        ResearchUpgrade rapidCasting = Talent(tree, "RapidCasting", Upgrade.SpellFlurry, 3, 2, 120, "Rapid Cast for a while");
        // RapidCasting lists MagicFinesse as its prerequisite and gets its own inactive line
        // object.
        rapidCasting.prereqList.Add(finesse);
        rapidCasting.relatedUpgradeLine = Make("RapidCastingLine", tree, false);
        ResearchUpgrade prestige = Talent(tree, "RapidCastingPrestige", Upgrade.MAGImprovedFlurry, 3, 1, 300, "Rapid Cast for longer");
        prestige.PrestigeTalent = true;
        ResearchUpgrade spellShield = Talent(tree, "SpellShield", Upgrade.EVNTSpellShield, 3, 0, 90, "A shield of magic");
        spellShield.eventTalent = true;
        // All four talents share one window, one start script and one title and description text.
        foreach (ResearchUpgrade talent in new[] { finesse, rapidCasting, prestige, spellShield })
        {
            talent.researchWindow = window;
            talent.researchStartScript = yesNo;
            talent.researchTitle = title;
            talent.researchDescription = description;
        }
    }

    /// <summary>
    /// Adds the talent under the tree with a Button child and a Cap text child; name, name + Button
    /// and name + Cap must all be new, as Make rejects a repeated name.
    /// </summary>
    ResearchUpgrade Talent(GameObject tree, string name, Upgrade upgrade, int pointCap, int overcharge, int seconds, string description)
    {
        ResearchUpgrade talent = Add<ResearchUpgrade>(name, tree);
        talent.UpgradeLevel = upgrade;
        talent.pointCap = pointCap;
        talent.pointCapOvercharge = overcharge;
        talent._requiredTime = seconds;
        talent.upgradeDescription = description;
        Add<Button>(name + "Button", talent.gameObject);
        talent.pointCapText = Add<TextMeshProUGUI>(name + "Cap", talent.gameObject);
        return talent;
    }
}
