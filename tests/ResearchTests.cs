/*
 * Exercises the research talent screen end to end: each test loads a game scene from saved
 * key=value entries, drives a talent through the button handlers the UI uses, either by
 * SendMessage or by calling them directly, and checks the resulting text, visibility and colour.
 * The ResearchYesNo object holds the shared talentsMaxed and prestigeTalentsMaxed flags that
 * change point caps. Text built at load reflects those flags as they were then, so tests that set
 * the flags must refresh or press afterwards.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResearchTests
{
    [Fact]
    public void ATapOnATalentWhosePrerequisiteIsFullShowsItsUnlockButton()
    {
        // MagicFinesse at 3 of 3 fills the prerequisite of RapidCasting, so with 2 research points
        // to spend the unlock button appears.
        GameScene scene = Game.Load("MagicFinessepointsInvested=3", "ResearchPoints=2");

        scene.Find("RapidCasting").SendMessage("researchButtonPress");

        Assert.True(scene.Find("UnlockTalentButton").activeSelf);
        Assert.Equal("3/3", scene.Get<TextMeshProUGUI>("MagicFinesseCap").text);
    }

    [Theory]
    [InlineData(0, false, 0.35f)]
    [InlineData(3, true, 1f)]
    public void APrerequisiteWithNoPointsDimsTheTalentAndAFullOneUnlocksIt(int prerequisitePoints, bool unlockable, float alpha)
    {
        // With 0 prerequisite points the talent button's normal colour alpha drops to 0.35 and no
        // unlock is offered; at 3 it stays fully opaque and unlockable.
        GameScene scene = Game.Load("MagicFinessepointsInvested=" + prerequisitePoints, "ResearchPoints=2");
        ResearchUpgrade talent = scene.Get<ResearchUpgrade>("RapidCasting");

        talent.researchButtonPress();

        Assert.Equal(unlockable, talent.unlockable);
        Assert.Equal(alpha, scene.Get<Button>("RapidCastingButton").colors.normalColor.a);
        Assert.Equal(unlockable, scene.Find("UnlockTalentButton").activeSelf);
    }

    [Fact]
    public void ThePointCapTextShowsTheOverchargeOnceTheTalentsAreMaxed()
    {
        GameScene scene = Game.Load("MagicFinessepointsInvested=1", "RapidCastingPrestigepointsInvested=2", "SpellShieldpointsInvested=2");
        Assert.Equal("1/3", scene.Get<TextMeshProUGUI>("MagicFinesseCap").text);
        Assert.Equal("2/3", scene.Get<TextMeshProUGUI>("SpellShieldCap").text);
        ResearchYesNo yesNo = scene.Get<ResearchYesNo>("ResearchYesNo");
        // Setting the maxed flags alone changes no text, since the caps read above still show 3;
        // refreshTalentPoints below rebuilds it.
        yesNo.talentsMaxed = true;
        yesNo.prestigeTalentsMaxed = true;

        foreach (string name in new[] { "MagicFinesse", "RapidCastingPrestige", "SpellShield" })
        {
            scene.Get<ResearchUpgrade>(name).refreshTalentPoints();
        }

        // Maxed research and prestige talents get a marked-up overcharge cap of 5 and 4, while the
        // event talent SpellShield keeps its plain 3.
        Assert.Equal("1/<color=#FF0000>5! </color>", scene.Get<TextMeshProUGUI>("MagicFinesseCap").text);
        Assert.Equal("2/<color=#FBFF00>4! </color>", scene.Get<TextMeshProUGUI>("RapidCastingPrestigeCap").text);
        Assert.Equal("2/3", scene.Get<TextMeshProUGUI>("SpellShieldCap").text);
    }

    [Theory]
    [InlineData(0, "Activate to Rapid Cast spells for 6 seconds", false)]
    [InlineData(2, "Upgrade to increase Rapid Casting time from 7 seconds to 8 seconds", false)]
    [InlineData(3, "Activate to Rapid Cast spells for 8 seconds", true)]
    public void TheDescriptionFollowsThePointsAndTheLineShowsAtTheCap(int points, string description, bool lineShown)
    {
        GameScene scene = Game.Load("RapidCastingpointsInvested=" + points);

        // Below the cap of 3 the text describes the next step, so at 2 points it reads from 7 to 8
        // seconds; at 0 and 3 it shows the current duration, and RapidCastingLine appears only at
        // 3.
        scene.Get<ResearchUpgrade>("RapidCasting").updateTalentUpgrade();

        Assert.Equal("Rapid Casting", scene.Get<TextMeshProUGUI>("ResearchTitle").text);
        Assert.Equal(description, scene.Get<TextMeshProUGUI>("ResearchDescription").text);
        Assert.Equal(lineShown, scene.Find("RapidCastingLine").activeSelf);
    }

    [Fact]
    public void ATapOpensTheWindowWithTheTalentsDetailsAndPlaysTheSelectSound()
    {
        GameScene scene = Game.Load("ResearchPoints=1");

        scene.Find("MagicFinesse").SendMessage("researchButtonPress");

        Assert.True(scene.Find("ResearchWindow").activeSelf);
        Assert.True(scene.Find("TalentBkg").activeSelf);
        Assert.Equal("00:01:00", scene.Get<TextMeshProUGUI>("AmountSeconds").text);
        Assert.Equal("Cast spells faster", scene.Get<TextMeshProUGUI>("TreeDescription").text);
        Assert.Same(scene.Find("MagicFinesse"), scene.Get<ResearchYesNo>("ResearchYesNo").selectedTalent);
        // The select sound is checked through the text written to Game.Output.
        Assert.Contains("[sound] TalentSelect", Game.Output.ToString());
    }

    [Theory]
    [InlineData("MagicFinesse", "researchButtonPress", "MagicFinessepointsInvested=3", false, false, false)]
    [InlineData("MagicFinesse", "researchButtonPress", "MagicFinessepointsInvested=3", true, true, true)]
    [InlineData("MagicFinesse", "researchButtonPress", "MagicFinessepointsInvested=5", true, false, false)]
    [InlineData("MagicFinesse", "researchButtonPress", "ResearchPoints=0", false, true, false)]
    [InlineData("RapidCastingPrestige", "researchPrestigeButtonPress", "PrestigePts=1", false, true, true)]
    [InlineData("RapidCastingPrestige", "researchPrestigeButtonPress", "PrestigePts=0", false, true, false)]
    [InlineData("RapidCastingPrestige", "researchPrestigeButtonPress", "RapidCastingPrestigepointsInvested=4", true, false, false)]
    [InlineData("SpellShield", "eventButtonPress", "EventPoints=1", true, true, true)]
    [InlineData("SpellShield", "eventButtonPress", "EventPoints=0", false, true, false)]
    [InlineData("SpellShield", "eventButtonPress", "SpellShieldpointsInvested=3", false, false, false)]
    public void TheUnlockButtonAndTimeFollowThePointsThePrerequisitesAndThePointsLeft(string talent, string press, string saved, bool maxed, bool timeShown, bool buttonShown)
    {
        // Every pool starts at 1 and the row's saved entry comes last, so rows such as
        // ResearchPoints=0 depend on that entry taking effect over the default.
        GameScene scene = Game.Load("ResearchPoints=1", "PrestigePts=1", "EventPoints=1", saved);
        ResearchYesNo yesNo = scene.Get<ResearchYesNo>("ResearchYesNo");
        // Maxed raises the caps: MagicFinesse at 3 can still gain points and shows time and
        // button, while at 5 it has reached the raised cap and hides both; an empty pool hides
        // only the button.
        yesNo.talentsMaxed = maxed;
        yesNo.prestigeTalentsMaxed = maxed;

        scene.Find(talent).SendMessage(press);

        Assert.Equal(timeShown, scene.Find("AmountSeconds").activeSelf);
        Assert.Equal(buttonShown, scene.Find("UnlockTalentButton").activeSelf);
    }
}
