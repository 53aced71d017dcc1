/*
 * Runs one node of a talent tree in a Unity UI. It loads the node's invested points from
 * PlayerPrefs, draws an "invested/cap" counter, decides from its prerequisite nodes whether it can
 * be unlocked, and fills the detail panel when the node's button is pressed. Awake reads the saved
 * count, OnEnable rebuilds the title and description, and Start draws the counter and runs the
 * prerequisite check. Each of the three button handlers opens the panel, refreshes the text, hands
 * the node to the ResearchYesNo script through ResearchDetails, and then shows or hides the timer
 * and the unlock button. The cap can rise by pointCapOvercharge once that script reports the
 * matching tree as maxed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// One instance sits on each node. Instances link to one another through prereqList and read each
/// other's pointsInvested and pointCap fields, so those fields must hold current values for the
/// unlock check to give the right answer.
/// </summary>
public class ResearchUpgrade : MonoBehaviour
{
    /// <summary>
    /// Chooses which description block in updateTalentUpgrade writes the title and text. A member
    /// that has no matching block leaves both texts as they already were.
    /// </summary>
    public Upgrade UpgradeLevel;
    /// <summary>
    /// Optional object that updateTalentUpgrade switches on once pointsInvested equals pointCap
    /// exactly. A null value is checked and skipped, and nothing in this class switches the object
    /// off again.
    /// </summary>
    public GameObject relatedUpgradeLine;
    public int _newItemCost;
    public DateTime startingTime;
    public DateTime endingTime;
    public DateTime currentTime;
    public TimeSpan differenceTime;
    /// <summary>
    /// _requiredTime is passed unchanged to ResearchDetails on every button press, together with
    /// this game object and upgradeDescription. This class never counts it down itself.
    /// </summary>
    [Header("Time in Seconds")]
    public int _requiredTime;
    public int lvReqInt;
    public TextMeshProUGUI lvReq;
    /// <summary>
    /// Nodes that gate this one. checkPrereqs treats the list as any-of, so the first entry found
    /// at or above its own cap unlocks this node, and an empty list unlocks it outright. Entries
    /// must not be null, because the fields of each one are read.
    /// </summary>
    public List<ResearchUpgrade> prereqList = new List<ResearchUpgrade>();
    /// <summary>
    /// All three button handlers activate this before the panel is filled. Nothing in this class
    /// hides it.
    /// </summary>
    public GameObject researchWindow;
    /// <summary>
    /// Controller that supplies talentsMaxed and prestigeTalentsMaxed, which decide whether
    /// pointCapOvercharge counts. It also holds the panel widgets talentBkg, treeDescription,
    /// amountSeconds and UnlockTalentButton, plus ResearchDetails. It must be assigned, because
    /// checkOvercharge and the handlers dereference it without a null check.
    /// </summary>
    public ResearchYesNo researchStartScript;
    /// <summary>
    /// Both texts are written by updateTalentUpgrade. The number shown depends on the saved point
    /// count at the moment of that call, not on when the text is displayed.
    /// </summary>
    public TextMeshProUGUI researchTitle;
    public TextMeshProUGUI researchDescription;
    /// <summary>
    /// Extra text handed to ResearchDetails. updateTalentUpgrade blanks it for some fixed-text
    /// talents and whenever pointsInvested equals pointCap; otherwise it keeps whatever value it
    /// already had, such as one set in the inspector.
    /// </summary>
    public string upgradeDescription;
    /// <summary>
    /// Counter label that checkOvercharge rewrites in the form invested/cap, with an optional color
    /// tag around the raised cap.
    /// </summary>
    public TextMeshProUGUI pointCapText;
    /// <summary>
    /// Normal maximum. updateTalentUpgrade and the handlers compare it with pointsInvested by
    /// equality, while other nodes' checkPrereqs compare against it with &gt;=.
    /// </summary>
    public int pointCap;
    /// <summary>
    /// Extra points allowed on top of pointCap while the matching maxed flag on researchStartScript
    /// is set. Example: cap 3, overcharge 2 and the flag set give an effective cap of 5. With
    /// overcharge 0, checkOvercharge never picks the colored counter.
    /// </summary>
    public int pointCapOvercharge;
    /// <summary>
    /// In-memory copy of the saved count, loaded once in Awake. updateTalentUpgrade's description
    /// blocks read PlayerPrefs directly instead. checkOvercharge, the final block of
    /// updateTalentUpgrade, the handlers and other nodes' checkPrereqs all use this field, so it
    /// must be updated whenever the saved value changes.
    /// </summary>
    public int pointsInvested;
    /// <summary>
    /// Set by checkPrereqs and read by the handlers, which hide the unlock button while it is
    /// false. If no prerequisite is at zero and none is at its cap, checkPrereqs leaves this flag
    /// unchanged.
    /// </summary>
    public bool unlockable;
    /// <summary>
    /// When true, checkOvercharge tests prestigeTalentsMaxed instead of talentsMaxed to choose the
    /// counter style.
    /// </summary>
    public bool PrestigeTalent;
    /// <summary>
    /// When true, checkOvercharge finishes with the plain invested/cap counter and ignores both
    /// maxed flags.
    /// </summary>
    public bool eventTalent;
    /// <summary>
    /// Reads the count saved under the game object's name plus "pointsInvested". PlayerPrefs.GetInt
    /// returns 0 for a missing key, so a new node starts at zero. Two nodes with the same object
    /// name would share one saved count.
    /// </summary>
    void Awake()
    {
        pointsInvested = PlayerPrefs.GetInt(gameObject.name + "pointsInvested");
    }
    /// <summary>
    /// Runs after Awake, so pointsInvested is loaded before the counter is drawn. Unity runs the
    /// Awake of every object active at scene load before any Start, so the other nodes' counts that
    /// checkPrereqs reads are loaded as well.
    /// </summary>
    void Start()
    {
        // The counter is drawn first. The two calls are independent, since checkPrereqs touches
        // only the button colors and unlockable.
        checkOvercharge();
        checkPrereqs();
    }
    /// <summary>
    /// Rebuilds the title and description each time the node is enabled. On first activation this
    /// runs after Awake but before Start. It does not depend on Start, because updateTalentUpgrade
    /// reads PlayerPrefs itself.
    /// </summary>
    void OnEnable()
    {
        updateTalentUpgrade();
    }
    /// <summary>
    /// Three independent if blocks run in order, and each may overwrite pointCapText, so the last
    /// one that applies wins. A normal talent shows the colored total when talentsMaxed is set and
    /// overcharge is above zero. A prestige talent always ends with the second pair's text, and an
    /// event talent always ends with the plain counter. Example: a normal talent with 4 points, cap
    /// 3, overcharge 2 and talentsMaxed set shows "4/" followed by a color-tagged "5! ".
    /// </summary>
    public void checkOvercharge()
    {
        // This test ignores PrestigeTalent, so it can also fire for a prestige talent. The second
        // pair below then overwrites the text for that talent.
        if (researchStartScript.talentsMaxed && pointCapOvercharge > 0)
        {
            // The colored figure is the effective cap, pointCap + pointCapOvercharge, followed by
            // "!", inside a TextMeshPro rich-text color tag.
            pointCapText.text = pointsInvested.ToString() + "/<color=#FF0000>" + (pointCap + pointCapOvercharge).ToString() + "! </color>";
        }
        else if (!PrestigeTalent)
        {
            // Plain counter for a normal talent whose overcharge does not apply yet. Example: 2
            // points with cap 3 gives "2/3".
            pointCapText.text = pointsInvested.ToString() + "/" + pointCap.ToString();
        }
        // Prestige version of the first block, keyed on prestigeTalentsMaxed. A different color
        // tag marks the raised prestige cap.
        if (researchStartScript.prestigeTalentsMaxed && pointCapOvercharge > 0 && PrestigeTalent)
        {
            pointCapText.text = pointsInvested.ToString() + "/<color=#FBFF00>" + (pointCap + pointCapOvercharge).ToString() + "! </color>";
        }
        else if (PrestigeTalent)
        {
            // Reached for every prestige talent that the block above did not color, and it
            // replaces anything the first block wrote.
            pointCapText.text = pointsInvested.ToString() + "/" + pointCap.ToString();
        }
        // This runs last, so an event talent never shows an overcharged cap, whatever the maxed
        // flags say.
        if (eventTalent)
        {
            pointCapText.text = pointsInvested.ToString() + "/" + pointCap.ToString();
        }
    }
    /// <summary>
    /// Sets researchTitle and researchDescription for the talent named by UpgradeLevel, computing
    /// the numbers from the saved point count, and then handles the full-cap case. The blocks are
    /// separate ifs rather than an else-if chain, so every test is evaluated on each call. Every
    /// formula rereads the same PlayerPrefs key, and nothing in the method writes it, so all reads
    /// in one call see one value, written p below. Floats become text through their default
    /// ToString, so their decimals follow the current culture's format.
    /// </summary>
    public void updateTalentUpgrade()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so this guard passes for new talents.
        // Only a saved negative count skips every description block, which leaves the previous
        // texts on screen.
        if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 0)
        {
            // Most blocks share one branch shape. A p of 1 or 2 shows "from current to next", a p
            // of 0 shows what the first point gives, and a p of 3 or more shows the current value.
            // The limit is the literal 3, not pointCap, so a talent with a different cap still
            // changes wording at 3. This block and a few others have no maxed branches and keep
            // the current-value text above 3.
            if (UpgradeLevel == Upgrade.EVNTSpellShield)
            {
                researchTitle.text = "Spell Shield";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    // The shield share is 10 + 5p percent. Example: p = 2 reads from 20% to 25%.
                    researchDescription.text = "Upgrade to increase Spell Shield HP% from " + (10 + (5 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + (10 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    // With p = 0 the text shows what one point would give: 10 + 5 × 1 = 15%.
                    researchDescription.text = "Creates a Shield that has " + (10 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% of your HP to block enemy damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
                {
                    // At 3 or more points the current value is shown. Example: p = 3 gives 25%.
                    researchDescription.text = "Creates a Shield that has " + (10 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% of your HP to block enemy damage";
                }
            }
            // The attack-speed bonus is 25p percent for a fixed 8 seconds. The factor is the float
            // 25f, so the product is formatted as a float.
            if (UpgradeLevel == Upgrade.EVNTPetFlurry)
            {
                researchTitle.text = "Pet Flurry";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    // Example: p = 1 reads from 25% to 50%.
                    researchDescription.text = "Upgrade to Increase Pet Attack Speed from " + (25f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + (25f * ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% for 8 seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    // With no points, the first point's 25% is shown.
                    researchDescription.text = "Use this ability to Increase Pet Attack Speed by " + (25f * ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% for 8 seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
                {
                    // Current value only. Example: p = 3 shows 75%, and p = 4 would show 100%.
                    researchDescription.text = "Use this ability to Increase Pet Attack Speed by " + (25f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% for 8 seconds";
                }
            }
            // The pet critical chance is 3p percent as a float, with a fixed 2X damage in the
            // text. Example: p = 2 reads from 6% to 9%, and p = 0 advertises the first point's 3%.
            if (UpgradeLevel == Upgrade.EVNTPetCrit)
            {
                researchTitle.text = "Pet Critical Hit";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to Increase Pet Critical Hit Chance from " + (3f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + (3f * ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gives all pets a " + (3f * ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance to critical hit for 2X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
                {
                    researchDescription.text = "Gives all pets a " + (3f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% chance to critical hit for 2X damage";
                }
            }
            // The magic multiplier is 4 + 2n and the attack multiplier is 15 + 5n. Here n is p + 1
            // for the "upgrade to" and zero-point texts, and p itself at 3 or more.
            if (UpgradeLevel == Upgrade.EVNTSoulCharge)
            {
                researchTitle.text = "Soul Charge";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    // Only the next level is named here. Example: p = 1 gives 8X magic and 25X
                    // attack damage.
                    researchDescription.text = "Upgrade damage to " + (4f + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X Magic Damage and " + (15f + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X Atk Damage.";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Deals " + (4f + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X Magic Damage and " + (15f + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X Atk Damage. Charge the ability by defeating enemies.";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
                {
                    // Example: p = 3 gives 10X magic and 30X attack damage.
                    researchDescription.text = "Deals " + (4f + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X Magic Damage and " + (15f + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X Atk Damage. Charge the ability by defeating enemies.";
                }
            }
            // No formula is involved; the text only reports progress. A p of 1 or 2 shows the
            // colored hint plus the count so far, a p of 0 shows the hint alone, and 3 or more
            // drops the hint.
            if (UpgradeLevel == Upgrade.EVNTUseBow)
            {
                researchTitle.text = "Learn Bow";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Learn how to use a bow! <color=#dd480a>Max this Talent to Enable the Bow</color> You have " + PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + " points so far.";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Learn how to use a bow! <color=#dd480a>Max this Talent to Enable the Bow</color>";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
                {
                    researchDescription.text = "Learn how to use a bow!";
                }

            }
            // The multiplier is 4.1 + 3p / 10. The int 3p is divided by the float 10f, so no
            // integer truncation happens. Example: p = 1 reads from about 4.4X to about 4.7X. The
            // zero-point branch uses the same from/to wording, reading 4.1X to about 4.4X.
            if (UpgradeLevel == Upgrade.EVNTBowMastery)
            {
                researchTitle.text = "Bow Mastery";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrades bow damage from " + (4.1f + (3 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) / 10f) + "X Atk Damage to " + (4.1f + (3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) / 10f) + "X Atk Damage.";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Upgrades bow damage from " + (4.1f + (3 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) / 10f) + "X Atk Damage to " + (4.1f + (3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) / 10f) + "X Atk Damage.";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
                {
                    // Current value only. The parentheses differ from the lines above, but the
                    // arithmetic is the same: 3p divided by 10f, then added to 4.1f.
                    researchDescription.text = "Upgrades bow damage to " + (4.1f + (3 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested") / 10f)) + "X Atk Damage.";
                }

            }
            // Fixed text with no point count. upgradeDescription is blanked, so ResearchDetails
            // receives an empty extra description for this node.
            if (UpgradeLevel == Upgrade.None)
            {

                researchTitle.text = "Learn Magic";
                researchDescription.text = "Enables you to automatically cast spells and upgrade them";
                upgradeDescription = "";
            }
            // This is the first block with the five-branch shape. After the 1–2 and 0 branches,
            // the current value shows at 3 or more while talentsMaxed is false. Once talentsMaxed
            // is true, the text shows the next value until p reaches pointCap +
            // pointCapOvercharge, and the current value from then on. The 1–2 branch comes first,
            // so it still wins while the flag is set.
            if (UpgradeLevel == Upgrade.IncreasedCastSpeed)
            {

                researchTitle.text = "Magic Finesse";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    // The percent is (0.2p / 4) × 100 in float arithmetic, about 5p. Example: p =
                    // 2 reads from about 10% to about 15%.
                    researchDescription.text = "Upgrade to increase Cast Speed from " + ((0.2f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested") / 4f) * 100) + "% to " + ((0.2f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) / 4f) * 100) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    // p = 0 shows the first point's value, about 5%.
                    researchDescription.text = "Increases Spell Cast Rate by " + ((0.2f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) / 4f) * 100) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    // Cap reached with overcharge closed, so the current value shows. Example: p =
                    // 3 gives about 15%.
                    researchDescription.text = "Increases Spell Cast Rate by " + ((0.2f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested") / 4f) * 100) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    // Overcharge open. Example: cap 3, overcharge 2 and p = 3 show the next value,
                    // about 20%.
                    researchDescription.text = "Increases Spell Cast Rate by " + ((0.2f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) / 4f) * 100) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    // Effective cap reached. Example: p = 5 with cap 3 and overcharge 2 shows
                    // about 25%.
                    researchDescription.text = "Increases Spell Cast Rate by " + ((0.2f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) / 4f) * 100) + "%";
                }
            }
            // The duration is 5 + p seconds, and the next-value branches add 1. Example: p = 0
            // shows 6 seconds, and p = 2 reads from 7 to 8.
            if (UpgradeLevel == Upgrade.SpellFlurry)
            {

                researchTitle.text = "Rapid Casting";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Rapid Casting time from " + (5 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + " seconds to " + (5 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    // The parentheses keep 5 + p + 1 an integer sum before it meets the string, so
                    // p = 0 yields 6 and not the digits placed side by side.
                    researchDescription.text = "Activate to Rapid Cast spells for " + (5 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Activate to Rapid Cast spells for " + (5 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Activate to Rapid Cast spells for " + (5 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Activate to Rapid Cast spells for " + (5 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + " seconds";
                }
            }
            // Prestige block, so its maxed branches test prestigeTalentsMaxed rather than
            // talentsMaxed. The extra time is 0.5p seconds as a float. Example: p = 1 reads from
            // 0.5 to 1 second(s), and p = 0 shows 0.5 seconds.
            if (UpgradeLevel == Upgrade.MAGImprovedFlurry)
            {

                researchTitle.text = "Rapid Casting Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Rapid Cast Time from " + ((0.5f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + " second(s) to " + ((0.5f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " second(s)";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases total time of Rapid Cast talent by " + ((0.5f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases total time of Rapid Cast talent by " + ((0.5f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " second(s)";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases total time of Rapid Cast talent by " + ((0.5f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases total time of Rapid Cast talent by " + ((0.5f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " second(s)";
                }
            }
            // The bonus per point is 10 + 5 × the saved "PrestigeLv" value (0 when unset),
            // multiplied by p, all in integer arithmetic. Example: PrestigeLv 2 gives 20 per
            // point, so p = 2 reads from 40% to 60%, and p = 0 shows 20%.
            if (UpgradeLevel == Upgrade.IncreasedSpellDmg)
            {

                researchTitle.text = "Magic Mastery";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Spell Damage from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * (10+(5*PlayerPrefs.GetInt("PrestigeLv")))) + "% to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases Spell Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Spell Damage by " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Spell Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Spell Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv"))))) + "%";
                }
            }
            // The bonus is 33 percent per point as a float, gated like the other prestige blocks.
            // Example: p = 2 reads from 66% to 99%, and p = 0 shows 33%.
            if(UpgradeLevel == Upgrade.MAGUpgradePrest)
            {
                researchTitle.text = "Magic Mastery Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to further increase Magic Damage from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 33f) + "% to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Further increases Magic Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases Magic Damage by " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases Magic Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases Magic Damage by " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 33f) + "%";
                }
            }
            // Two branches only. p = 0 shows 13 + 2 × 1 = 15%, and any p of 1 or more shows 13 +
            // 2p (p = 3 gives 19%). Neither branch checks a maxed flag.
            if (UpgradeLevel == Upgrade.SpellCrit)
            {

                researchTitle.text = "Potent Magic";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gives a " + ((13 + 2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) ) + "% chance for a Critical Spell Hit";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 1)
                {
                    researchDescription.text = "Increases Critical Spell hit chance by " + ((13 + 2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "%";
                }
            }
            // The multiplier is 2 + 0.15p as a float, and the maxed branches test
            // prestigeTalentsMaxed. Example: p = 1 reads from about 2.15X to about 2.3X, and p = 0
            // shows about 2.15X.
            if (UpgradeLevel == Upgrade.MAGImprovedCrit)
            {

                researchTitle.text = "Potent Magic Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Potent Magic multiplier from " + ((2f+ (0.15f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X to " + ((2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases Potent Magic multiplier to " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases Potent Magic multiplier by " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases Potent Magic multiplier to " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases Potent Magic multiplier by " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X";
                }
            }
            // The freeze length is 4 + p seconds, with the spell count fixed at 26 in the text.
            // Example: p = 1 reads from 5 to 6 seconds, and p = 0 shows 5 seconds.
            if (UpgradeLevel == Upgrade.FreezeTime)
            {

                researchTitle.text = "Time Break";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increase time frozen from " + ((4 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds to " + ((4 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds after casting 26 spells";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "After casting 26 spells, you can Freeze Time for " + (((4 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "After casting 26 spells, you can Freeze Time for " + ((4 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "After casting 26 spells, you can Freeze Time for " + (((4 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "After casting 26 spells, you can Freeze Time for " + ((4 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds";
                }
            }
            // The spells needed are 26 − 2p. Unlike most blocks, the zero-point branch also uses
            // from/to wording, so p = 0 reads from 26 to 24 spells. At cap without prestige
            // overcharge, p = 3 reads "to 20".
            if (UpgradeLevel == Upgrade.MAGImprovedTimeFreeze)
            {

                researchTitle.text = "Time Break Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Reduces amount of spells needed to Freeze time from " + ((26 - (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " spells to " + ((26 - (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " spells";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Reduces amount of spells needed to Freeze time from " + ((26 - (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " spells to " + ((26 - (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " spells";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Reduces amount of spells needed to Freeze time to " + ((26 - (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " spells";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Reduces amount of spells needed to Freeze time from " + ((26 - (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " spells to " + ((26 - (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " spells";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Reduces amount of spells needed to Freeze time to " + ((26 - (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " spells";
                }
            }
            // The resurrection HP is 5 + 5p percent, next to a fixed 30% chance. Example: p = 1
            // reads from 10% to 15%, and p = 0 shows 10%.
            if (UpgradeLevel == Upgrade.ShallowGrave)
            {

                researchTitle.text = "Resurrection";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increase health gained after resurrection from " + ((5 + (5 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% HP to " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "% HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "At death, gives a 30% chance you will come back to life with " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "% HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    // Here the "% HP" suffix sits inside the outer parentheses. The integer sum
                    // becomes text before the suffix is joined, so the result matches the other
                    // branches.
                    researchDescription.text = "At death, gives a 30% chance you will come back to life with " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% HP");
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "At death, gives a 30% chance you will come back to life with " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "% HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "At death, gives a 30% chance you will come back to life with " + ((5 + (5 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% HP";
                }
            }
            // The stun chance is 5 + 5p percent for a fixed 1 second. Example: p = 2 reads from
            // 15% to 20%, and p = 0 shows 10%.
            if (UpgradeLevel == Upgrade.SpellStun)
            {

                researchTitle.text = "Concussive Magic";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increase spell stun chance for 1 second from " + ((5 + (5 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% to " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gives any spell a " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "% chance to stun the enemy for 1 second";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives any spell a " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance to stun the enemy for 1 second");
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives any spell a " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "% chance to stun the enemy for 1 second";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives any spell a " + ((5 + (5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))))) + "% chance to stun the enemy for 1 second";
                }
            }
            // The current rate uses 2 + (p − 1) / 2 and the next rate uses 2 + p / 2, both divided
            // by the float 2f so halves are kept. Example: p = 1 reads from 2% to 2.5% per second,
            // p = 0 shows 2%, and p = 4 shows 3.5%. There are no maxed branches.
            if (UpgradeLevel == Upgrade.Curse)
            {

                researchTitle.text = "Fatal Curse";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increase the amount of total HP the enemy loses to the curse from " + ((2f + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") - 1) / 2f))) + "% to " + ((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") / 2f))) + "% per second";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Curses the Enemy to lose " + ((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") / 2f))) + "% of their current HP every second";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 )
                {
                    researchDescription.text = "Curses the Enemy to lose " + ((2f + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") - 1) / 2f))) + "% of their current HP every second";
                }
            }
            // The attribute count equals p. p = 0 shows 1 random attribute, and 3 or more uses the
            // plural wording with the current count.
            if (UpgradeLevel == Upgrade.FindRing)
            {

                researchTitle.text = "Magic Ring";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increase the amount of attributes from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + " to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + " when finding a ring";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Enables you to find and equip Rings in chests with  " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + " random attribute";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Enables you to find and equip Rings in chests with  " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + " random attributes";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Enables you to find and equip Rings in chests with  " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + " random attribute";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Enables you to find and equip Rings in chests with  " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + " random attributes";
                }
            }
            // The critical chance is 1 + 2p percent. Example: p = 2 reads from 5% to 7%, and p = 0
            // shows 3%.
            if (UpgradeLevel == Upgrade.IncreasedCritHit)
            {

                researchTitle.text = "Increased Critical Hit";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Critical Hit chance from " + ((1 + (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% to " + ((1 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases Critical Hit chance by " + ((1 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Critical Hit chance by " + ((1 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Critical Hit chance by " + ((1 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Critical Hit chance by " + ((1 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "%");
                }
            }
            // Same float formula as the magic prestige critical, 2 + 0.15p, gated by
            // prestigeTalentsMaxed. Example: p = 2 reads from about 2.3X to about 2.45X.
            if (UpgradeLevel == Upgrade.ATKImprovedCrit)
            {

                researchTitle.text = "Critical Hit Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Critical Hit multiplier from " + (2f + (0.15f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "X to " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases Critical Hit multiplier to " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases Critical Hit multiplier by " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases Critical Hit multiplier to " + (2f + (0.15f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases Critical Hit multiplier by " + (2f + (0.15f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "X";
                }
            }
            // Same prestige-scaled integer formula as Magic Mastery: p × (10 + 5 × PrestigeLv).
            // Example: with PrestigeLv 0, p = 1 reads from 10% to 20%; with PrestigeLv 1, p = 3
            // shows 45%.
            if (UpgradeLevel == Upgrade.IncreaseAtkDmg)
            {

                researchTitle.text = "Weapon Mastery";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Weapon Damage from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "% to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases Weapon Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Weapon Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Weapon Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Weapon Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%";
                }
            }
            // The bonus is 33 percent per point as a float, gated by prestigeTalentsMaxed.
            // Example: p = 0 shows 33%, and p = 1 reads from 33% to 66%.
            if (UpgradeLevel == Upgrade.ATKUpgradePrest)
            {
                researchTitle.text = "Weapon DMG Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to further increase Weapon Damage from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 33f) + "% to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Further increases Weapon Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases Weapon Damage by " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases Weapon Damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 33f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases Weapon Damage by " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 33f) + "%";
                }
            }  
            // The duration is 8 + 2p seconds. Example: p = 1 reads from 10 to 12, p = 0 shows 10,
            // and p = 3 at cap shows 14.
            if (UpgradeLevel == Upgrade.AtkFlurry)
            {

                researchTitle.text = "Ambush";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Ambush Time from " + ((8 + (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds to " + ((8 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Unleashes a flurry of attacks for " + ((8 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Unleashes a flurry of attacks for " + ((8 + (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Unleashes a flurry of attacks for " + ((8 + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Unleashes a flurry of attacks for " + ((8 + (2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds";
                }
            }
            // The extra Ambush time equals p seconds, gated by prestigeTalentsMaxed. Example: p =
            // 2 reads 2 to 3 second(s), and p = 0 shows 1 second.
            if (UpgradeLevel == Upgrade.ATKImprovedFlurry)
            {

                researchTitle.text = "Ambush Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase total Ambush Time by " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + " second(s) to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + " second(s)";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases total time of Ambush talent by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases total time of Ambush talent by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + " second(s)";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases total time of Ambush talent by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases total time of Ambush talent by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + " second(s)";
                }
            }
            // Three cases chained with else-if on UpgradeLevel and talentsMaxed. While
            // talentsMaxed is false, the fixed text appears whatever p is. Once it is true, the
            // reduction is p / 20 × 100 = 5p percent below 3 points, and 5(p − 1) percent from 3
            // up. Example: p = 2 gives 10%, and p = 4 gives 15%.
            if (UpgradeLevel == Upgrade.AutoAtk && !researchStartScript.talentsMaxed)
            {
                researchTitle.text = "Automatic Attack";
                researchDescription.text = "Automatically attack the enemy once every second";
                upgradeDescription = "";
            }
            else if (UpgradeLevel == Upgrade.AutoAtk && researchStartScript.talentsMaxed && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
            {
                researchTitle.text = "Automatic Attack";
                researchDescription.text = "Reduce Auto Attack Time by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) / 20f * 100) + "%";
                upgradeDescription = "";
            }
            else if (UpgradeLevel == Upgrade.AutoAtk && researchStartScript.talentsMaxed && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
            {
                researchTitle.text = "Automatic Attack";
                researchDescription.text = "Reduce Auto Attack Time by " + (((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")-1) / 20f * 100)) + "%";
                upgradeDescription = "";
            }
            // The returned attacks are 3p in integer arithmetic, prestige-gated. Example: p = 1
            // reads from 3 to 6, and p = 0 shows 3.
            if (UpgradeLevel == Upgrade.ATKReturnDmg)
            {
                researchTitle.text = "Counter Attack Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 3) + " Attack(s) to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 3) + " returned Attacks" ;
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 3) + " Attacks when attacked by an enemy";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 3)) + " Attacks when attacked by an enemy";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 3) + " Attacks when attacked by an enemy";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 3)) + " Attacks when attacked by an enemy";
                }
            }
            // The returned share is 20p percent as a float, prestige-gated. Example: p = 2 reads
            // from 40% to 60%, and p = 0 shows 20%.
            if (UpgradeLevel == Upgrade.MAGReturnDmg)
            {
                researchTitle.text = "Counter Spell Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 20f) + "% returned Spell Damage to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 20f) + "% returned Spell Damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 20f) + "% Spell Damage when attacked by an enemy";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 20f)) + "% Spell Damage attacked by an enemy";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * 20f) + "% Spell Damage when attacked by an enemy";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Automatically returns " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 20f)) + "% Spell Damage attacked by an enemy";
                }
            }
            // Fixed text with no point-dependent number. Unlike some fixed-text blocks, this one
            // leaves upgradeDescription as it was.
            if (UpgradeLevel == Upgrade.CriticalHit)
            {

                researchTitle.text = "Critical Hit";
                researchDescription.text = "Enables you to hit the enemy for critical hits (Double Damage)";
            }
            // The special-attack multiplier is 5p + 10, with the trigger count fixed at 250 in the
            // text. Example: p = 1 reads from 15X to 20X, and p = 0 shows 15X.
            if (UpgradeLevel == Upgrade.MegaSlash)
            {

                researchTitle.text = "Ulta Slash";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the special attack from " + ((5 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + 10) + "X damage to " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + 10) + "X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "For every 250 attacks gain a special attack that does " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + 10) + "X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "For every 250 attacks gain a special attack that does " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + 10)) + "X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "For every 250 attacks gain a special attack that does " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + 10) + "X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "For every 250 attacks gain a special attack that does " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + 10)) + "X damage";
                }
            }
            // The extra multiplier is 5p, prestige-gated. Example: p = 0 shows 5X, and p = 2 reads
            // from 10X to 15X.
            if (UpgradeLevel == Upgrade.ATKImprovedUltraSlash)
            {

                researchTitle.text = "Ulta Slash Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the Ultra Slash Multiplier from " + ((5 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "X to " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Upgrade to increase the Ultra Slash Multiplier by " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases the Ultra Slash Multiplier by " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "X damage");
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Upgrade to increase the Ultra Slash Multiplier by " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases the Ultra Slash Multiplier by " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "X damage");
                }
            }
            // Prestige-scaled like Weapon Mastery, p × (10 + 5 × PrestigeLv), with the 40% HP
            // threshold fixed in the text. Example: PrestigeLv 1 and p = 2 read from 30% to 45%.
            if (UpgradeLevel == Upgrade.DmgBelowHP)
            {

                researchTitle.text = "Adrenaline";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increases Atk damage from " + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "% to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "%, when your HP is less than 40%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases Atk damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "% when your HP is less than 40%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Atk damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "% when your HP is less than 40%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Atk damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "% when your HP is less than 40%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Increases Atk damage by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) * (10 + (5 * PlayerPrefs.GetInt("PrestigeLv")))) + "% when your HP is less than 40%";
                }
            }
            // The wound chance is 1 + p percent, with the 15% reduction and 5 seconds fixed in the
            // text. Example: p = 0 shows 2%, and p = 2 reads from 3% to 4%.
            if (UpgradeLevel == Upgrade.RupturedWound)
            {

                researchTitle.text = "Hemorrhage";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increases chance to wound from " + (1 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + "% to " + (1 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "% for 5 seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gives a " + (1 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "% chance to cause a wound that reduces enemy damage by  15% for 5 seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives a " + ((1 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% chance to cause a wound that reduces enemy damage by  15% for 5 seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives a " + (1 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "% chance to cause a wound that reduces enemy damage by  15% for 5 seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives a " + ((1 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% chance to cause a wound that reduces enemy damage by  15% for 5 seconds";
                }
            }
            // The starting HP loss is 2p percent as a float, shown with a leading minus. Example:
            // p = 1 reads from -2% to -4%. There are no maxed branches, so p = 5 shows -10%.
            if (UpgradeLevel == Upgrade.InstaKill)
            {

                researchTitle.text = "Preemptive Strike";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increase enemy starting HP loss from -" + ((2f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% HP to -" + ((2f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Enemies start with -" + ((2f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3)
                {
                    researchDescription.text = "Enemies start with -" + ((2f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% HP";
                }
            }
            // The heal is 2 + p percent after 30 hits. Example: p = 0 shows 3%, and p = 1 reads
            // from 3% to 4%.
            if (UpgradeLevel == Upgrade.LifestealHit)
            {

                researchTitle.text = "Healing Blade";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "increase healing from " + (2 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + "% to " + (2 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "% of your HP after 30 total attack hits";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Each time your attack totals more than 30 hits, heal " + (2 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "% of your HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Each time your attack totals more than 30 hits, heal " + ((2 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% of your HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Each time your attack totals more than 30 hits, heal " + (2 + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "% of your HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Each time your attack totals more than 30 hits, heal " + ((2 + PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% of your HP";
                }
            }
            // Fixed text, and upgradeDescription is blanked, so ResearchDetails receives an empty
            // extra description.
            if (UpgradeLevel == Upgrade.GoldMiner)
            {

                researchTitle.text = "Gold Miner";
                researchDescription.text = "Gain a gold bounty every 5 seconds";
                upgradeDescription = "";
            }
            // The critical-coin chance is 5p percent, with the 1.5X value fixed in the text.
            // Example: p = 0 shows 5%, and p = 2 reads from 10% to 15%.
            if (UpgradeLevel == Upgrade.GoldCrit)
            {

                researchTitle.text = "Critical Coin Find";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the chance for a critical coin (1.5X value) from " + ((5 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gives an " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance for a critical coin (1.5X value)";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives an " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance for a critical coin (1.5X value)";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives an " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance for a critical coin (1.5X value)";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gives an " + ((5 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance for a critical coin (1.5X value)";
                }
            }
            // The coin multiplier is 1.5 + 0.1p as a float. The zero-point and prestige-open
            // branches share the from/to wording, so p = 0 reads from 1.5X to about 1.6X.
            if (UpgradeLevel == Upgrade.GLDCritUpgradePrest)
            {
                researchTitle.text = "Critical Coin Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the critical coin multiplier from " + ((1.5f + (0.1f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X to " + ((1.5f + (0.1f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Upgrade to increase the critical coin multiplier from " + ((1.5f + (0.1f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X to " + ((1.5f + (0.1f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases the critical coin multiplier to " + ((1.5f + (0.1f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X");
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Upgrade to increase the critical coin multiplier from " + ((1.5f + (0.1f * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X to " + ((1.5f + (0.1f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)))) + "X";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Increases the critical coin multiplier to " + ((1.5f + (0.1f * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X");
                }
            }
            // The sell bonus is 4p percent as a float, prestige-gated. Example: p = 1 reads from
            // 4% to 8%, and p = 3 at cap shows 12%.
            if (UpgradeLevel == Upgrade.GLDImprovedSellPrice)
            {
                researchTitle.text = "Sell Item Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase Sell Price Bonus from " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") * 4f)) + "% to " + (((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) * 4f) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gives a " + (((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) * 4f) + "% Gold Price Bonus for items sold";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Gives a " + (((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) * 4f)) + "% Gold Bonus to items sold ";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Gives a " + (((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) * 4f) + "% Gold Price Bonus for items sold";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Gives a " + (((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) * 4f)) + "% Gold Bonus to items sold ";
                }
            }
            // The auto-collect chance is 4p percent. Example: p = 0 shows 4%, and p = 2 reads from
            // 8% to 12%.
            if (UpgradeLevel == Upgrade.GLDGemCollector)
            {
                researchTitle.text = "Gem Collect Prestige!";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the chance to auto collect a gem from " + ((4 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Any gem has a " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance to be automatically collected";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Any gem has a " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance to be automatically collected";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Any gem has a " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance to be automatically collected";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Any gem has a " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance to be automatically collected";
                }
            }
            // The extra-drop chance is 10p percent, with no maxed branches. Example: p = 3 shows
            // 30%.
            if (UpgradeLevel == Upgrade.ExtraGemDrop)
            {

                researchTitle.text = "Bigger Pockets";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the chance for an extra coin drop from " + ((10 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((10 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gives a " + ((10 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance the enemy will drop an extra coin";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 )
                {
                    researchDescription.text = "Gives a " + ((10 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance the enemy will drop an extra coin";
                }
            }
            // The weapon price cut is 2p percent. Example: p = 1 reads from 2% to 4%, and with
            // overcharge open, p = 3 shows 8%.
            if (UpgradeLevel == Upgrade.ReduceUpgradeCostWeapon)
            {

                researchTitle.text = "Weapon Bargain";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to reduce the price of a weapon from " + ((2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Reduces the price of weapon upgrades by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of weapon upgrades by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of weapon upgrades by " + (2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of weapon upgrades by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "%";
                }
            }
            // The price cut equals p percent, prestige-gated. Example: p = 0 shows 1%, and p = 2
            // reads from 2% to 3%.
            if (UpgradeLevel == Upgrade.GLDBargainBin)
            {
                researchTitle.text = "Bargain Bin Prestige!";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to reduce the price of Weapons / Spells / Worlds from " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Reduce the price of Weapons / Spells / Worlds by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Reduces the price of Weapons / Spells / Worlds by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Reduce the price of Weapons / Spells / Worlds by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Reduces the price of Weapons / Spells / Worlds by " + ((PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) ) + "%";
                }
            }
            // Same 2p percent formula as the weapon price cut, applied to the spell text. Example:
            // p = 2 reads from 4% to 6%.
            if (UpgradeLevel == Upgrade.ReduceUpgradeCostSpell)
            {

                researchTitle.text = "Magic Efficiency";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to reduce the price of a spell from " + ((2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Reduces the price of spell upgrades by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of spell upgrades by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of spell upgrades by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of spell upgrades by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) ) + "%";
                }
            }
            // The potion time is 4p seconds, with no maxed branches. Example: p = 2 reads from 8
            // to 12 seconds.
            if (UpgradeLevel == Upgrade.PotionMastery)
            {

                researchTitle.text = "Chemistry";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the duration of all potions from " + ((4 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + " seconds to " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Increases the duration of all potions by " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 )
                {
                    researchDescription.text = "Increases the duration of all potions by " + ((4 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds";
                }
            }
            // The further potion time is 3p seconds, prestige-gated. Example: p = 1 reads from 3
            // to 6, and p = 0 shows 3.
            if (UpgradeLevel == Upgrade.GLDImprovedChem)
            {
                researchTitle.text = "Chemistry Prestige";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to further increase the duration of all potions from " + ((3 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + " seconds to " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Further increases the duration of all potions by " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases the duration of all potions by " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases the duration of all potions by " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + " seconds";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.prestigeTalentsMaxed)
                {
                    researchDescription.text = "Further increases the duration of all potions by " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + " seconds";
                }
            }
            // The attack multiplier is 2 + n and the magic share is (2 + n) × 10 percent. Here n
            // is p + 1 for the 1–2 and next-value branches, and p otherwise. Example: p = 0 shows
            // 3X and 30%, and p = 3 at cap shows 5X and 50%.
            if (UpgradeLevel == Upgrade.GemShards)
            {

                researchTitle.text = "Gem Shards";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Increase the damage to " + ((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X your ATK and " + (((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) * 10f)) + "% your MAG damage when collecting gems";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Collect a gem and damage the enemy equal to " + ((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X your ATK and " + (((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) * 10f)) + "% your MAG damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Collect a gem and damage the enemy equal to " + ((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X your ATK and " + (((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) * 10f)) + "% your MAG damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Collect a gem and damage the enemy equal to " + ((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "X your ATK and " + (((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1)) * 10f)) + "% your MAG damage";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Collect a gem and damage the enemy equal to " + ((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "X your ATK and " + (((2f + (PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) * 10f)) + "% your MAG damage";
                }
            }
            // The heal is 3p percent of HP per gem. Example: p = 1 reads from 3% to 6%, and p = 0
            // shows 3%.
            if (UpgradeLevel == Upgrade.GemEssence)
            {

                researchTitle.text = "Gem Essence";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase the HP gained when collecting a gem from " + (3 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested")) + "% to " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% your max HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Every time you collect a gem, heal " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% of your HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Every time you collect a gem, heal " + ((3 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% of your HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Every time you collect a gem, heal " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% of your HP";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Every time you collect a gem, heal " + ((3 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% of your HP";
                }
            }
            // The area-unlock price cut is 2p percent. Example: p = 3 at cap shows 6%, and p = 0
            // shows 2%.
            if (UpgradeLevel == Upgrade.ReduceUpgradeCostLevel)
            {

                researchTitle.text = "Trail Blazer";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to reduce the price of unlocking a new area from " + ((2 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Reduces the price of unlocking new areas by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of unlocking new areas by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of unlocking new areas by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Reduces the price of unlocking new areas by " + ((2 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "%";
                }
            }
            // The reroll chance is 17p percent in integer arithmetic. Example: p = 2 reads from
            // 34% to 51%, and with overcharge open, p = 3 shows 68%.
            if (UpgradeLevel == Upgrade.IncreasedItemRate)
            {

                researchTitle.text = "Item Reroll";
                if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") > 0 && PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < 3)
                {
                    researchDescription.text = "Upgrade to increase  your chance for a Item Reroll from " + ((17 * PlayerPrefs.GetInt(gameObject.name + "pointsInvested"))) + "% to " + ((17 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "%";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") == 0)
                {
                    researchDescription.text = "Gain a " + ((17 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance to reroll an item for a slight gold cost";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= 3 && !researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gain a " + ((17 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance to reroll an item for a slight gold cost";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") < (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gain a " + ((17 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") + 1))) + "% chance to reroll an item for a slight gold cost";
                }
                else if (PlayerPrefs.GetInt(gameObject.name + "pointsInvested") >= (pointCap + pointCapOvercharge) && researchStartScript.talentsMaxed)
                {
                    researchDescription.text = "Gain a " + ((17 * (PlayerPrefs.GetInt(gameObject.name + "pointsInvested")))) + "% chance to reroll an item for a slight gold cost";
                }
            }
        }
        // Uses the pointsInvested field rather than the saved key, and tests exact equality. A
        // talent pushed past pointCap by overcharge does not enter this block, and for a talent
        // below cap this block changes nothing.
        if (pointsInvested == pointCap)
        {
            // Blanking the extra description means ResearchDetails receives an empty one for a
            // capped talent.
            upgradeDescription = "";
            if (relatedUpgradeLine != null)
            {
                // Reveals the connecting line for this node. Calling SetActive(true) on an object
                // that is already active has no further effect.
                relatedUpgradeLine.SetActive(true);
            }
        }
    }
    //Unlock conditions
    public void checkPrereqs()
    {
        // Walks prereqList in order. A prerequisite with zero points dims this node's button to
        // 35% alpha and clears unlockable. A prerequisite at or above its own cap restores full
        // alpha, sets unlockable and stops the loop. A partly filled prerequisite changes nothing.
        // Example: [0 of 3, 3 of 3] dims and then restores, ending unlockable. [1 of 3] alone
        // leaves the colors and unlockable as before.
        if (prereqList.Count > 0)
        {
            for (int i = 0; i < prereqList.Count; i++)
            {
                
                if (prereqList[i].pointsInvested == 0)
                {
                    // Button.colors returns a ColorBlock struct, so a copy is edited and then
                    // assigned back; editing the copy alone would not change the button.
                    // GetComponentInChildren also searches this object itself and returns the
                    // first Button it finds.
                    ColorBlock colorBlock = gameObject.GetComponentInChildren<Button>().colors;
                    colorBlock.normalColor = new Color(1f, 1f, 1f, 0.35f);
                    colorBlock.highlightedColor = new Color(1f, 1f, 1f, 0.35f);
                    colorBlock.pressedColor = new Color(1f, 1f, 1f, 0.35f);
                    gameObject.GetComponentInChildren<Button>().colors = colorBlock;
                    // No break follows, so a later prerequisite that is at its cap can still
                    // reverse this.
                    unlockable = false;
                }
                else if (prereqList[i].pointsInvested >= prereqList[i].pointCap)
                {
                    ColorBlock colorBlock = gameObject.GetComponentInChildren<Button>().colors;
                    colorBlock.normalColor = new Color(1f, 1f, 1f, 1f);
                    colorBlock.highlightedColor = new Color(1f, 1f, 1f, 1f);
                    colorBlock.pressedColor = new Color(1f, 1f, 1f, 1f);
                    gameObject.GetComponentInChildren<Button>().colors = colorBlock;
                    unlockable = true;
                    // Stopping here keeps a later zero-point prerequisite from dimming the node
                    // again.
                    break;
                }
                
            }
        }
        else
        {
            // With no prerequisites, the node is shown at full alpha and marked unlockable on
            // every call.
            ColorBlock colorBlock = gameObject.GetComponentInChildren<Button>().colors;
            colorBlock.normalColor = new Color(1f, 1f, 1f, 1f);
            colorBlock.highlightedColor = new Color(1f, 1f, 1f, 1f);
            colorBlock.pressedColor = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponentInChildren<Button>().colors = colorBlock;
            unlockable = true;
        }
    }
    public void clearTalentData()
    {
    }
    private void OnDisable()
    {
    }
    /// <summary>
    /// Redraws only the counter, from the in-memory pointsInvested and the maxed flags. It does not
    /// reload the saved count or rerun the prerequisite check.
    /// </summary>
    public void refreshTalentPoints()
    {
        checkOvercharge();
    }
    
    
    
    /// <summary>
    /// Handler for normal talents. The text is refreshed before ResearchDetails so that the current
    /// upgradeDescription, possibly blanked at cap, is the one passed on. The branches then choose
    /// the controls: fully invested hides both the timer and the unlock button; locked, or no
    /// "ResearchPoints", shows the timer without the button; otherwise both show. Example: cap 3,
    /// overcharge 2, talentsMaxed and 3 points is not fully invested (3 ≠ 5), so the button can
    /// appear.
    /// </summary>
    public void researchButtonPress()
    {
        researchWindow.SetActive(true);
        // talentBkg and treeDescription belong to the controller. The tree description is cleared
        // so the panel shows only this node's details.
        researchStartScript.talentBkg.SetActive(true);
        researchStartScript.treeDescription.text = "";
        updateTalentUpgrade();
        researchStartScript.ResearchDetails(gameObject, _requiredTime, upgradeDescription);
        // Fully invested means exactly pointCap while talentsMaxed is false, or exactly pointCap +
        // pointCapOvercharge while it is true. Because equality is used, counts beyond those
        // values fall through to the later branches.
        if ((pointsInvested == pointCap && !researchStartScript.talentsMaxed) || (pointsInvested == pointCap + pointCapOvercharge && researchStartScript.talentsMaxed))
        {
            researchStartScript.amountSeconds.gameObject.SetActive(false);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if(!unlockable)
        {
            // Prerequisites are unmet, so the timer stays visible while unlocking is hidden.
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("ResearchPoints")== 0)
        {
            // A saved count of 0, including a missing key, leaves nothing to spend, so the timer
            // shows and unlocking is hidden.
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if (researchStartScript.talentsMaxed && pointsInvested < (pointCap + pointCapOvercharge))
        {
            // Overcharge range under talentsMaxed. It shows the same controls as the final else
            // branch.
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(true);
        }
        else
        {
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(true);
        }
        // Plays the selection sound through the MainMenu component on the main camera. Camera.main
        // finds the camera tagged MainCamera, so this line needs such a camera with a MainMenu and
        // an assigned sound manager.
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().TalentSelect();
    }
    /// <summary>
    /// Same sequence as researchButtonPress, for event talents. Spending is checked against the
    /// "EventPoints" key and there is no separate overcharge branch, but the fully-invested test
    /// still uses talentsMaxed.
    /// </summary>
    public void eventButtonPress()
    {
        researchWindow.SetActive(true);
        researchStartScript.talentBkg.SetActive(true);
        researchStartScript.treeDescription.text = "";
        updateTalentUpgrade();
        researchStartScript.ResearchDetails(gameObject, _requiredTime, upgradeDescription);
        // Example: cap 3 and 3 points with talentsMaxed false hide both controls. With
        // talentsMaxed true and overcharge 2, the same 3 points fall through to the later checks.
        if ((pointsInvested == pointCap && !researchStartScript.talentsMaxed) || (pointsInvested == pointCap + pointCapOvercharge && researchStartScript.talentsMaxed))
        {
            researchStartScript.amountSeconds.gameObject.SetActive(false);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if (!unlockable)
        {
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("EventPoints") == 0)
        {
            // No event points are saved, or the key is missing, so the timer stays visible while
            // unlocking is hidden.
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        
        else
        {
            // Unlocked and with event points to spend, so both the timer and the unlock button are
            // shown.
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(true);
        }
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().TalentSelect();
    }
    /// <summary>
    /// Prestige version of the handler. The fully-invested and overcharge tests use
    /// prestigeTalentsMaxed, and spending is checked against "PrestigePts". Example: cap 3,
    /// overcharge 1, the prestige flag set and 4 points hide both controls.
    /// </summary>
    public void researchPrestigeButtonPress()
    {
        researchWindow.SetActive(true);
        researchStartScript.talentBkg.SetActive(true);
        researchStartScript.treeDescription.text = "";
        updateTalentUpgrade();
        researchStartScript.ResearchDetails(gameObject, _requiredTime, upgradeDescription);
        // With prestigeTalentsMaxed false, a count above pointCap matches neither equality test
        // and falls through to the later branches.
        if((pointsInvested == pointCap && !researchStartScript.prestigeTalentsMaxed) || (pointsInvested == pointCap + pointCapOvercharge && researchStartScript.prestigeTalentsMaxed))
        {
            researchStartScript.amountSeconds.gameObject.SetActive(false);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if (!unlockable)
        {
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PrestigePts") == 0)
        {
            // Zero prestige points, or no saved key, blocks unlocking but keeps the timer visible.
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(false);
        }
        else if (researchStartScript.prestigeTalentsMaxed && pointsInvested < (pointCap + pointCapOvercharge))
        {
            // Prestige overcharge range, showing the same controls as the final else branch.
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(true);
        }
        else
        {
            researchStartScript.amountSeconds.gameObject.SetActive(true);
            researchStartScript.UnlockTalentButton.SetActive(true);
        }
        // Same selection sound as the other handlers, with the same need for a main camera
        // carrying MainMenu and a sound manager.
        Camera.main.GetComponent<MainMenu>().persistantSoundManager.GetComponent<SoundManager>().TalentSelect();
    }

}
