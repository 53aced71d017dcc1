/*
 * Tests the pet roll, the duplicate rewards, saved pets and pet attacks. Each test builds a fresh
 * scene on the given saved prefs, then rolls a pet, picks a reward, loads saved pets or runs
 * frames. It then checks texts, sprites, windows, saved prefs and enemy HP. Buttons and animation
 * events are imitated with SendMessage, which throws in the stub when nothing receives the name,
 * so each call also checks that the method exists. Random.InitState fixes the roll where a test
 * needs a given pet or rarity.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PetTests
{
    /// <summary>
    /// Thirty-two ones, matching the 32 entries UnlockedPets is expected to have, so every roll is
    /// a duplicate.
    /// </summary>
    const string AllUnlocked = "PetsUnlocked=1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1";

    static PetGenerator RollAndShow(GameScene scene)
    {
        // Rolls first, then activates the generator; if it was inactive, SetActive runs Awake and
        // OnEnable on its behaviours.
        scene.Find("PetGenerator").SendMessage("giveRandomPet");
        scene.Find("PetGenerator").SetActive(true);
        return scene.Get<PetGenerator>("PetGenerator");
    }

    [Fact]
    public void RollingANewPetNamesItShowsItsCardAndSavesItUnlocked()
    {
        GameScene scene = Game.Load();
        // With no saved prefs no pet is owned, so the seeded roll, expected to be pet 4, is new
        // and index 4 of the saved array turns to 1.
        UnityEngine.Random.InitState(1);

        scene.Find("PetGenerator").SendMessage("giveRandomPet");

        PetGenerator generator = scene.Get<PetGenerator>("PetGenerator");
        Assert.Equal(4, generator.unlockedPet);
        Assert.Equal("<color=#7F603BFF>Red Rain (Common)</color>", scene.Get<TextMeshProUGUI>("PetNameText").text);
        Assert.Equal("<color=#7F603BFF>Red Rain (Common)</color> has already joined you...", scene.Get<TextMeshProUGUI>("PetNameTextDupe").text);
        Assert.Equal("redRain1", scene.Get<Image>("PetSprite").sprite.name);
        Assert.Equal("redRain1", scene.Get<Image>("PetDupeSprite").sprite.name);
        Assert.False(generator.dupePet);
        Assert.Equal(1, PlayerPrefsX.GetIntArray("PetsUnlocked")[4]);
    }

    [Theory]
    [InlineData(1, 4, 10, "<color=#7F603BFF>", "(Common)", "CommonBkg")]
    [InlineData(0, 17, 20, "<color=#36FD40FF>", "(Uncommon)", "UncommonBkg")]
    [InlineData(2, 23, 26, "<color=#1F63ECFF>", "(Rare)", "RareBkg")]
    [InlineData(10, 28, 32, "<color=#8827F8FF>", "(Epic)", "EpicBkg")]
    public void EachRarityRollsFromItsBandInItsColour(int seed, int first, int end, string colour, string tag, string background)
    {
        GameScene scene = Game.Load();
        UnityEngine.Random.InitState(seed);

        PetGenerator generator = RollAndShow(scene);

        // InRange is inclusive, so end − 1 is the band's last pet: 4–9 Common, 17–19 Uncommon,
        // 23–25 Rare, 28–31 Epic.
        Assert.InRange(generator.unlockedPet, first, end - 1);
        Assert.Equal(colour + generator.PetName[generator.unlockedPet] + " " + tag + "</color>", generator.petNameText.text);
        Assert.Equal(background, scene.Get<Image>("PetSpriteBkg").sprite.name);
    }

    [Fact]
    public void ANewPetShowsTheCongratsWindow()
    {
        GameScene scene = Game.Load();

        RollAndShow(scene);

        // No seed is set: with nothing owned, any roll must open the congratulations window and
        // leave the duplicate one off.
        Assert.True(scene.Find("CongratsWindow").activeInHierarchy);
        Assert.False(scene.Find("DupeWindow").activeSelf);
    }

    [Fact]
    public void APetAlreadyOwnedShowsTheDuplicateWindowWithAQuarterOfTheLevelCostInGold()
    {
        GameScene scene = Game.Load(AllUnlocked);

        PetGenerator generator = RollAndShow(scene);

        Assert.True(generator.dupePet);
        Assert.True(scene.Find("DupeWindow").activeInHierarchy);
        // The same 2250 is expected whatever pet is rolled, and its text uses the K form: 2250 /
        // 1000 = 2.25.
        Assert.Equal(2250, generator.goldReward);
        Assert.Equal("2.25K Gold!", scene.Get<TextMeshProUGUI>("GoldRewardText").text);
        // Same rather than Equal: the level-up image must hold the very sprite object of the roll.
        Assert.Same(scene.Get<Image>("PetSprite").sprite, scene.Get<Image>("PetLvUpSprite").sprite);
    }

    [Theory]
    [InlineData("selectGold", 0)]
    [InlineData("selectGems", 1)]
    [InlineData("selectPetLvs", 2)]
    public void ChoosingADuplicateRewardTicksOnlyItsMark(string select, int mark)
    {
        GameScene scene = Game.Load(AllUnlocked);
        PetGenerator generator = RollAndShow(scene);
        // Gold is picked first, so the gems and pet-level cases show that a new pick clears the
        // old mark; the gold case picks gold twice.
        generator.selectGold();

        scene.Find("PetGenerator").SendMessage(select);

        for (int i = 0; i < 3; i++)
        {
            // The check mark objects and the selection flags must agree: index 0 gold, 1 gems, 2
            // pet levels.
            Assert.Equal(i == mark, generator.checkMarkList[i].gameObject.activeSelf);
            Assert.Equal(i == mark, generator.dupeRewardSelction[i]);
        }
        Assert.True(scene.Find("CloseDupeButton").activeSelf);
        Assert.Contains("[sound] TalentSelect", Game.Output.ToString());
    }

    [Fact]
    public void TheGoldRewardIsPaidToThePlayer()
    {
        GameScene scene = Game.Load(AllUnlocked);
        PetGenerator generator = RollAndShow(scene);
        generator.selectGold();

        scene.Find("PetGenerator").SendMessage("backToQuestDupe");

        // The expected gold is exactly the 2250 reward of the duplicate test.
        Assert.Equal(2250, scene.Get<Player>("Player").playerGold);
        Assert.Contains("[analytics] DupePetReward Gold=1", Game.Output.ToString());
        Assert.Contains("[sound] purchaseWithGems", Game.Output.ToString());
        Assert.False(scene.Find("PetGenerator").activeSelf);
    }

    [Fact]
    public void TheGemsRewardAddsTenOfEachToTheSavedGems()
    {
        GameScene scene = Game.Load(AllUnlocked, "totalRedGem=5");
        PetGenerator generator = RollAndShow(scene);
        generator.selectGems();

        generator.backToQuestDupe();

        // Red starts from the saved 5 and ends at 15; blue and yellow have no saved key, read 0
        // and end at 10.
        Assert.Equal(15, PlayerPrefs.GetInt("totalRedGem"));
        Assert.Equal(10, PlayerPrefs.GetInt("totalBlueGem"));
        Assert.Equal(10, PlayerPrefs.GetInt("totalYellowGem"));
        Assert.Contains("[analytics] DupePetReward Gems=1", Game.Output.ToString());
    }

    [Fact]
    public void ThePetLevelsRewardRaisesThePetTwoLevelsAndSavesThem()
    {
        GameScene scene = Game.Load(AllUnlocked);
        PetGenerator generator = RollAndShow(scene);
        generator.selectPetLvs();

        generator.backToQuestDupe();

        // No level is saved, and an absent level comes back as 1 (see the saved-pets test), so two
        // more levels give 3.
        Assert.Equal(3, PlayerPrefsX.GetIntArray("PetsUnlockedLevel")[generator.unlockedPet]);
        Assert.Contains("[analytics] DupePetReward PetLevels=1", Game.Output.ToString());
    }

    [Fact]
    public void LeavingTheResultOpensThePetsTabOrJustClosesIt()
    {
        GameScene scene = Game.Load();
        // Each way out gets its own fresh scene, since both close the generator; closing also
        // hides MainCharPage.
        RollAndShow(scene).backToQuest();
        Assert.True(scene.Find("PetsTab").activeInHierarchy);
        Assert.False(scene.Find("PetGenerator").activeSelf);

        scene = Game.Load();
        RollAndShow(scene).closeWindow();
        Assert.False(scene.Find("PetGenerator").activeSelf);
        Assert.False(scene.Find("MainCharPage").activeSelf);
    }

    [Theory]
    [InlineData(60, new[] { 0, 4, 5 })]
    [InlineData(30, new[] { 0, 4, -1 })]
    [InlineData(29, new[] { 0, -1, -1 })]
    public void SavedPetsComeBackAndSlotsOpenWithTheLevel(int currentLevel, int[] equipped)
    {
        // Six pets are saved, with two levels and three equipped; CurrentLevel decides how many
        // equipped slots stay open.
        GameScene scene = Game.Load("PetsUnlocked=1,0,0,0,1,1", "PetsUnlockedLevel=0,7", "PetsEquipped=0,4,5", "CurrentLevel=" + currentLevel);

        scene.Find("PetsMaster").SendMessage("loadPetsAtStart");

        PetGenerator generator = scene.Get<PetGenerator>("PetGenerator");
        Assert.Equal(new[] { 1, 0, 0, 0, 1, 1 }, generator.UnlockedPets[..6]);
        // The shorter saved array is padded out to all 32 pets.
        Assert.Equal(32, generator.UnlockedPets.Length);
        // A saved level of 0 and a missing one both come back as 1; the saved 7 is kept.
        Assert.Equal(new[] { 1, 7, 1 }, generator.UnlockedPetsLevel[..3]);
        // Closed slots read −1: at level 60 all three pets stay, at 30 the third is cut, and at 29
        // only the first remains.
        Assert.Equal(equipped, generator.petIndexEquipped);
    }

    [Fact]
    public void EachEquippedPetsAbilityGrowsWithItsLevelTier()
    {
        // Equipped pets 0, 4 and 5 sit at levels 29, 30 and 60.
        GameScene scene = Game.Load("PetsUnlockedLevel=29,1,1,1,30,60", "PetsEquipped=0,4,5", "CurrentLevel=60");

        PetManager petManager = scene.Get<PetManager>("PetManager");

        // Level 29 gives 0.05, 30 gives 0.1 and 60 gives 0.15, so the tiers change at 30 and 60;
        // pet 1, at level 1 but not equipped, stays 0.
        Assert.Equal(0.05f, petManager.abilityArray[0], 5);
        Assert.Equal(0.1f, petManager.abilityArray[4], 5);
        Assert.Equal(0.15f, petManager.abilityArray[5], 5);
        Assert.Equal(0, petManager.abilityArray[1]);
    }

    [Fact]
    public void WaitingMakesTheShownPetAttackTheEnemy()
    {
        GameScene scene = Game.Load("PetsUnlockedLevel=3");

        // One second is 50 frames of 0.02 s, and the expected HP is 1000 − (0.6 × 10) = 994.
        Engine.Run(1);

        Assert.Equal(1000 - (0.5 + 0.05 * 2) * 10, scene.Get<MainMenu>("MainCamera").enemyHP, 3);
    }

    [Fact]
    public void AMagicPetHitsWithMagicRaisedByTheActiveMagicPotions()
    {
        GameScene scene = Game.Load("PetsEquipped=1,-1,-1");
        MainMenu mainMenu = scene.Get<MainMenu>("MainCamera");
        mainMenu.playerObj.playerMag = 20;
        mainMenu.potionModList[1] = 0.5f;
        mainMenu.potionModList[11] = 0.25f;
        mainMenu.potionModList[0] = 1;

        scene.Find("PetManager").GetComponent<Animator>().SetTrigger("PetAtk");

        // Only indices 1 and 11 enter the factor: 1 + 0.5 + 0.25 = 1.75, so 1000 − 0.5 × 20 × 1.75
        // = 982.5. Index 0, set to 1, would make the factor 2.75 if it were counted.
        Assert.Equal(1000 - 0.5 * 20 * 1.75, mainMenu.enemyHP, 3);
    }

    [Fact]
    public void NoPetAttacksWhileAWindowIsOpen()
    {
        GameScene scene = Game.Load();
        scene.Get<MainMenu>("MainCamera").windowOpen = true;

        // Three seconds outlast the one in which the waiting test's pet hit, yet HP must stay at
        // its 1000 start.
        Engine.Run(3);

        Assert.Equal(1000, scene.Get<MainMenu>("MainCamera").enemyHP);
    }

    [Fact]
    public void ThePetsButtonsOpenThePetsPageAndPlayTheLevelUpSound()
    {
        GameScene scene = Game.Load();

        // The two messages go to different objects, so both methods must exist for the test to
        // pass.
        scene.Find("PetManager").SendMessage("openPetsPage");
        scene.Find("PetGenerator").SendMessage("openPetsPageSound");

        Assert.True(scene.Find("PetsTab").activeInHierarchy);
        Assert.Contains("[sound] LevelUp", Game.Output.ToString());
    }
}
