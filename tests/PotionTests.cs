/*
 * Tests the three potion slots. A slot holds a potion when the saved key of its type name plus
 * slot number equals that number, and a level key picks its sprite and strength. Most tests load
 * those prefs, wait 3.1 s of frames for the slots to become ready and tap a slot through
 * SendMessage. They then check MainMenu's potion modifiers, the particle effects, the slot's
 * timer, button and sprite, and the saved keys. Time passes only inside Engine.Run.
 */
using CodeStage.AntiCheat.Storage;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PotionTests
{
    // Builds the scene on the saved potions and waits until the slots' cooldowns are over.
    static GameScene Ready(params string[] prefs)
    {
        GameScene scene = Game.Load(prefs);
        Engine.Run(3.1f);
        return scene;
    }

    static bool Emitting(GameScene scene, int effect)
    {
        // True while particle effect number effect, from 1 to 3, is emitting.
        return scene.Get<ParticleSystem>("PotionParticles" + effect).emission.enabled;
    }

    [Fact]
    public void AStoredPotionShowsInItsSlotAndIsReadyOnceItsCooldownRunsDown()
    {
        GameScene scene = Game.Load("AtkDmgIncr1=1", "RedPotLv1Lv=2");
        UseRedPotion slot = scene.Get<UseRedPotion>("Potion1");
        Assert.Equal("redPotion", scene.Get<Image>("Potion1Sprite").sprite.name);
        // Before any frame runs, the cooldown fill is just under full and the slot is not ready;
        // 3.1 s of frames make it ready.
        Assert.InRange(scene.Get<Image>("Potion1Cooldown").fillAmount, 0.9f, 0.999f);
        Assert.False(slot.isReady);

        Engine.Run(3.1f);

        Assert.True(slot.isReady);
    }

    [Theory]
    [InlineData("AtkDmgIncr", "RedPotLv1Lv", 3, "redPotion")]
    [InlineData("AtkDmgIncr", "RedPotLv1Lv", 4, "redPotion2")]
    [InlineData("AtkDmgIncr", "RedPotLv1Lv", 8, "redPotion3")]
    [InlineData("MagDmgIncr", "BluePotLv1Lv", 1, "bluePotion")]
    [InlineData("HPregen", "GreenPotLv1Lv", 1, "greenPotion")]
    [InlineData("AdGold", "GoldAdPotionGoldLv", 1, "yellowPotion")]
    [InlineData("AdSilver", "SilverAdPotionDMGLv", 1, "silverPotion")]
    [InlineData("AdExp", "ExpGainPotionLv", 1, "orangePotion")]
    [InlineData("AdRefresh", "RefreshAbilitiesPotionLv", 1, "purplePotion")]
    [InlineData("Event", "EventAdPotionLv", 1, "whitePotion")]
    public void ASlotShowsItsPotionsColourForItsLevel(string type, string levelKey, int level, string sprite)
    {
        // Slot 2 gets the potion and slot 1 stays empty. For red, level 3 still shows the first
        // sprite, 4 the second and 8 the third.
        GameScene scene = Game.Load(type + "2=2", levelKey + "=" + level);

        Assert.Equal(sprite, scene.Get<Image>("Potion2Sprite").sprite.name);
        Assert.Equal("nullPotion", scene.Get<Image>("Potion1Sprite").sprite.name);
    }

    [Fact]
    public void TheMaxPotionsNoticeShowsOnlyWhileAllThreeSlotsAreTaken()
    {
        // Two taken slots leave the notice off and three turn it on, since checkMaxPotions counts
        // a slot when any type's key for it holds the slot number.
        Assert.False(Game.Load("AtkDmgIncr1=1", "AdGold2=2").Find("MaxPotionsNotice").activeSelf);
        Assert.True(Game.Load("AtkDmgIncr1=1", "AdGold2=2", "HPregen3=3").Find("MaxPotionsNotice").activeSelf);
    }

    [Fact]
    public void UsingAnAtkPotionRaisesAtkForItsTimeAndDisablesTheSlot()
    {
        GameScene scene = Ready("AtkDmgIncr1=1", "RedPotLv1Lv=2", "PrestigeLv=2");
        MainMenu mainMenu = scene.Get<MainMenu>("MainCamera");
        // With these mastery values and PrestigeLv 2, a level 2 red potion is expected to last 32
        // s, against 20 s for level 1 in the other tests.
        mainMenu.potionMasteryTimeBonus = 5;
        mainMenu.potionMasteryTimePrestige = 2;

        scene.Find("Potion1").SendMessage("usePotion");

        UseRedPotion slot = scene.Get<UseRedPotion>("Potion1");
        Assert.Equal(0.4f, mainMenu.potionModList[0], 5);
        Assert.True(Emitting(scene, 1));
        Assert.Equal(Color.red, scene.Get<ParticleSystem>("PotionParticles1").main.startColor);
        Assert.Equal(32, slot.potionUseTime);
        // Right after use, the saved remaining time equals the full use time.
        Assert.Equal(32, PlayerPrefs.GetFloat("Potion1"));
        Assert.False(scene.Get<Button>("Potion1").interactable);
        Assert.Equal("redPotion", scene.Get<Image>("AbilityAnim").sprite.name);
        Assert.Contains("[sound] UsePotion1", Game.Output.ToString());
    }

    [Theory]
    [InlineData("MagDmgIncr", "BluePotLv1Lv", new[] { 1 }, 0.4f, 25f)]
    [InlineData("HPregen", "GreenPotLv1Lv", new[] { 4 }, 0.04f, 25f)]
    [InlineData("AdGold", "GoldAdPotionGoldLv", new[] { 2 }, 0.5f, 300f)]
    [InlineData("AdSilver", "SilverAdPotionDMGLv", new[] { 0, 1 }, 0.2f, 300f)]
    [InlineData("AdExp", "ExpGainPotionLv", new[] { 3 }, 3f, 300f)]
    public void EachPotionWritesItsModifierAndTakesItsTime(string type, string levelKey, int[] modifiers, float modifier, float time)
    {
        GameScene scene = Ready(type + "2=2", levelKey + "=2", "PrestigeLv=2");

        scene.Find("Potion2").SendMessage("usePotion");

        MainMenu mainMenu = scene.Get<MainMenu>("MainCamera");
        for (int i = 0; i < 15; i++)
        {
            // Only the listed indices carry the modifier and every other one of the 15 stays 0;
            // AdSilver is the one potion that writes two.
            Assert.Equal(System.Array.IndexOf(modifiers, i) >= 0 ? modifier : 0, mainMenu.potionModList[i], 5);
        }
        Assert.Equal(time, scene.Get<UseRedPotion>("Potion2").potionUseTimeMax);
        Assert.Contains("[sound] UsePotion2", Game.Output.ToString());
    }

    [Fact]
    public void EachPotionTakesTheFirstEffectWhoseParticlesAreOff()
    {
        GameScene scene = Ready("AtkDmgIncr1=1", "AtkDmgIncr2=2", "MagDmgIncr3=3", "RedPotLv1Lv=1", "BluePotLv1Lv=1");

        scene.Find("Potion2").SendMessage("usePotion");
        scene.Find("Potion1").SendMessage("usePotion");
        scene.Find("Potion3").SendMessage("usePotion");

        // Slot 2's atk potion goes first and slot 1's second, so they can't share an effect. The
        // three potions are expected at three different indices, 0, 5 and 11, with all three
        // effects on and the last one, from the mag potion, blue.
        Assert.Equal(new[] { 0.1f, 0, 0, 0, 0, 0.1f, 0, 0, 0, 0, 0, 0.1f, 0, 0, 0 }, scene.Get<MainMenu>("MainCamera").potionModList);
        Assert.True(Emitting(scene, 1) && Emitting(scene, 2) && Emitting(scene, 3));
        Assert.Equal(Color.blue, scene.Get<ParticleSystem>("PotionParticles3").main.startColor);
    }

    [Fact]
    public void ATapBeforeTheSlotIsReadyOrOnAnEmptySlotDoesNothing()
    {
        GameScene scene = Game.Load("AtkDmgIncr1=1", "RedPotLv1Lv=1");
        // Slot 1 is tapped before its cooldown is over and slot 2 is empty, so neither may start a
        // timer, light particles or play any sound.
        scene.Find("Potion1").SendMessage("usePotion");
        Engine.Run(3.1f);
        scene.Find("Potion2").SendMessage("usePotion");

        Assert.Equal(0, scene.Get<UseRedPotion>("Potion1").potionUseTime);
        Assert.False(Emitting(scene, 1));
        Assert.DoesNotContain("[sound]", Game.Output.ToString());
    }

    [Fact]
    public void TheRefreshPotionResetsTheAbilityCooldownsForTwoSeconds()
    {
        GameScene scene = Ready("AdRefresh1=1", "RefreshAbilitiesPotionLv=1");
        // The cooldowns are set high first so the drop to 0.1 shows the reset. The saved MegaSlash
        // and FreezeTime times are expected at 1, SoulCharge at 0.1.
        scene.Get<MegaSlashCooldwn>("MegaSlash").CoolDownTime = 50;
        scene.Get<AtkFlurryCooldown>("AtkFlurry").CoolDownTime = 50;

        scene.Find("Potion1").SendMessage("usePotion");

        Assert.Equal(0.1f, scene.Get<AtkFlurryCooldown>("AtkFlurry").CoolDownTime);
        Assert.Equal(0.1f, scene.Get<AtkFlurryCooldown>("SplFlurry").CoolDownTime);
        Assert.Equal(0.1f, scene.Get<PetFlurryCooldown>("PetFlurry").CoolDownTime);
        Assert.Equal(0.1f, scene.Get<ShieldCooldown>("Shield").CoolDownTime);
        Assert.Equal(1, PlayerPrefs.GetFloat("MegaSlashCoolDownTime"));
        Assert.Equal(1, PlayerPrefs.GetFloat("FreezeTimeCoolDownTime"));
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("SoulChargeCoolDownTime"));
        // The refresh potion's own running time is only 2 s.
        Assert.Equal(2, scene.Get<UseRedPotion>("Potion1").potionUseTime);
        Assert.Equal(Color.magenta, scene.Get<ParticleSystem>("PotionParticles1").main.startColor);
    }

    [Fact]
    public void TheEventPotionSpeedsUpTheEnemySpawner()
    {
        GameScene scene = Ready("Event3=3", "EventAdPotionLv=1");

        scene.Find("Potion3").SendMessage("usePotion");

        Assert.True(scene.Get<EnemySpawner>("EnemySpawner").eventPotionSpeedUp);
        Assert.Equal(1, PlayerPrefs.GetInt("EventSpeed"));
        // The expected sound is UsePotion1 even though slot 3 is used.
        Assert.Contains("[sound] UsePotion1", Game.Output.ToString());
    }

    [Fact]
    public void ARunningPotionCountsDownOnlyWhileNoWindowIsOpenAndSavesEveryThreeSeconds()
    {
        GameScene scene = Ready("AtkDmgIncr1=1", "RedPotLv1Lv=1");
        scene.Find("Potion1").SendMessage("usePotion");

        Engine.Run(3.1f);
        // After 3.1 s of a 20 s potion about 16.9 s remain, shown as 16. The last save came at 3
        // s, so it holds 20 − 3 = 17.
        Assert.Equal("16", scene.Get<TextMeshProUGUI>("Potion1Time").text);
        Assert.InRange(PlayerPrefs.GetFloat("Potion1"), 16.95f, 17.05f);
        UseRedPotion slot = scene.Get<UseRedPotion>("Potion1");
        float left = slot.potionUseTime;
        // With a window open, five more seconds change neither the time nor its text.
        scene.Get<MainMenu>("MainCamera").windowOpen = true;
        Engine.Run(5);

        Assert.Equal(left, slot.potionUseTime);
        Assert.Equal("16", scene.Get<TextMeshProUGUI>("Potion1Time").text);
    }

    [Fact]
    public void AtTheEndThePotionsEffectIsClearedAndItsSlotEmptied()
    {
        GameScene scene = Ready("AtkDmgIncr1=1", "AdGold2=2", "HPregen3=3", "RedPotLv1Lv=1", "GoldAdPotionGoldLv=1", "GreenPotLv1Lv=1");
        // Gold from slot 2 goes first and takes effect 1; atk from slot 1 takes effect 2 and index
        // 5, as in the first-effect test.
        scene.Find("Potion2").SendMessage("usePotion");
        scene.Find("Potion1").SendMessage("usePotion");
        Assert.True(scene.Find("MaxPotionsNotice").activeSelf);

        // 20.1 s ends the 20 s atk potion but not the longer gold one. Index 5 and effect 2 clear,
        // index 2 keeps 0.25 and effect 1 stays on. With slot 1 emptied only two slots are taken,
        // so the notice goes off.
        Engine.Run(20.1f);

        MainMenu mainMenu = scene.Get<MainMenu>("MainCamera");
        Assert.Equal(0, mainMenu.potionModList[5]);
        Assert.Equal(0.25f, mainMenu.potionModList[2]);
        Assert.False(Emitting(scene, 2));
        Assert.True(Emitting(scene, 1));
        Assert.Equal("nullPotion", scene.Get<Image>("Potion1Sprite").sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("AtkDmgIncr1"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Potion1"));
        Assert.True(scene.Get<Button>("Potion1").interactable);
        Assert.False(scene.Find("Potion1Time").activeSelf);
        Assert.False(scene.Find("MaxPotionsNotice").activeSelf);
    }

    [Fact]
    public void APotionLeftRunningResumesByItselfFromItsRemainingTime()
    {
        // Potion1=12 is a remaining time saved while running. After the 3.1 s wait it is expected
        // between 11.5 and 12, with its 20 s maximum and its 0.1 modifier restored.
        GameScene scene = Ready("AtkDmgIncr1=1", "RedPotLv1Lv=1", "Potion1=12");

        UseRedPotion slot = scene.Get<UseRedPotion>("Potion1");
        Assert.InRange(slot.potionUseTime, 11.5f, 12f);
        Assert.Equal(20, slot.potionUseTimeMax);
        Assert.Equal(0.1f, scene.Get<MainMenu>("MainCamera").potionModList[0], 5);
    }

    [Theory]
    [InlineData(1, 40f)]
    [InlineData(0, 20f)]
    public void TheChemistPackDoublesAPotionsTimeOnlyWhenBought(int chemistPack, float time)
    {
        GameScene scene = Ready("AtkDmgIncr1=1", "RedPotLv1Lv=1");
        // This ObscuredPrefs store is static and Game.Load clears only PlayerPrefs, so the
        // purchase is reset to 0 right after use to keep it out of later tests.
        ObscuredPrefs.SetInt("ChemistPack", chemistPack);

        scene.Find("Potion1").SendMessage("usePotion");
        ObscuredPrefs.SetInt("ChemistPack", 0);

        // Bought, the pack doubles the level 1 red potion's 20 s to 40 s.
        Assert.Equal(time, scene.Get<UseRedPotion>("Potion1").potionUseTime);
    }
}
