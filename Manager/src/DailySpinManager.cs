/*
 * Runs a daily prize wheel. On first entry it picks a weekly template and fills the wheel's slots
 * from reward pools chosen by player gender, leaving out clothing the player already owns. It then
 * rolls a slot weighted by chance and turns the wheel toward it along an animation curve, one step
 * per frame. The wheel's layout, template, pending prize, spin count and hasSpin are static, so
 * reloading the scene restores the same wheel until OnLeaveClicked clears the slot list. The call
 * order is: OnSpinButtonClicked sets spinWheel, Update calls SpinWheel, UpdateWheelVelocity runs
 * until the frame budget ends, ShowThanksPopup shows the prize, and OnThanksClicked grants it,
 * swaps the won slots and resets for a paid spin.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using gtUnity.Collections;
using gtUnity.Manager;
using gtUnity.Objects;
using gtUnity.UI;

public class DailySpinManager : MonoBehaviour
{

    //Inspector Vars
    public GameObject wheel;
    /// <summary>
    /// Whole extra turns added to the landing angle in PickRandomWheelSpot, so the wheel makes at
    /// least this many laps before it stops.
    /// </summary>
    public int desiredRevolutions = 1;
    /// <summary>
    /// Multiplied by targetFPS to give timeToSpinDown in frames, because currentTime advances by
    /// one per Update. For example, 3 × 60 gives 180 frames.
    /// </summary>
    public int spinningTime = 1;
    public GameObject playerObject;
    public GameObject popup;
    public GameObject spinAgain;
    public List<GameObject> sceneSlots = new List<GameObject>();
    public float targetFPS = 1;
    public Button spinButton;
    public GameObject wheelLights;
    public GameObject popupNumberBack;
    public Text popupNumberBackText;
    public Image popupRewardImage;
    public Text spinAgainText;
    public ParticleSystem rewardParticles;
    public GameObject spotlights;
    public ParticleSystem confetti;
    /// <summary>
    /// Whole seconds ShowThanksPopup waits between the confetti and the reward popup.
    /// </summary>
    public int delayOnPopup;
    public gtImage ticker;
    public gtImage tickerShadow;
    public GameObject popupIcon;
    /// <summary>
    /// Last z angle written to the wheel. UpdateWheelVelocity passes the old and new values to
    /// FancyTickAnimation.
    /// </summary>
    public float degrees = 0;
    /// <summary>
    /// Set by OnSpinButtonClicked. Update clears it before calling SpinWheel, so each press starts
    /// one spin.
    /// </summary>
    public bool spinWheel = false;
    /// <summary>
    /// Maps elapsed fraction of the spin (0 to 1) to fraction of the way from initialDegrees to
    /// targetDegrees.
    /// </summary>
    public AnimationCurve test;
    /// <summary>
    /// When testing is true, PickRandomWheelSpot uses this angle instead of the computed one.
    /// </summary>
    public float TESTTARGET;
    public bool testing;

    //Private Vars
    private const int sections = 6;
    /// <summary>
    /// Static so it survives scene reloads. Start also mixes it into the random seed, so each spin
    /// count gives a different roll.
    /// </summary>
    private static int savedNumberOfSpins = 0;
    private static string savedTemplate = string.Empty;
    private string currentTemplate = string.Empty;
    private bool spinning = false;
    private float initialVelocity;
    private float timeToSpinDown = 0;
    private float currentTime = 0;
    private float initialDegrees = 0;
    private float targetDegrees = 0;
    /// <summary>
    /// Static. It is cleared when the spin button is pressed or a prize is claimed, and set again
    /// by a purchase or by leaving. On re-entry, Start shows the popup instead of allowing a spin
    /// while it is false.
    /// </summary>
    private static bool hasSpin = true;
    /// <summary>
    /// Static copy of prizeIndex. SpinDownToTarget sets it and ResetWheel clears it to -1.
    /// OnApplicationQuit and GetCurrentPrizeIndex read it.
    /// </summary>
    private static int savedPrizeIndex = -1;
    private int prizeIndex = -1;
    private int spinPrice;
    /// <summary>
    /// Zero means the free spin. It is used for the price index, analytics labels and the
    /// purchase_spin key.
    /// </summary>
    private int numberOfSpins = 0;

    //score checking
    private int currentWeek = 0;
    private bool isBoy = false;
    /// <summary>
    /// True only when Start restored saved state with a spin still available. GetCurrentPrizeIndex
    /// then reuses savedPrizeIndex instead of rolling.
    /// </summary>
    private bool isLoaded = false;

    //duplicate checking
    private bool allItemsSame = false;

    //Slot Data
    private static List<SpinSlot> slots = new List<SpinSlot>();
    /// <summary>
    /// Holds the prize from the template's "default" entry. It is never shown on the wheel directly
    /// and serves as filler when won slots have no other replacement.
    /// </summary>
    private static SpinSlot defaultSlot = new SpinSlot();

    //Logic
    private class SpinSlot
    {
        public SpinSlot() { }

        /// <summary>
        /// The prize string with its item type removed, each part followed by ';'. For example
        /// "cash;100" becomes itemType "cash" and name "100;". A clothing entry
        /// "clothing;slot;item;color" becomes "slot;item;color;".
        /// </summary>
        public string name;
        public string type;
        public string itemType;
        /// <summary>
        /// Weight used by GetCurrentPrizeIndex. UpdateSlotChances rewrites it when slots repeat.
        /// </summary>
        public float chance;
        /// <summary>
        /// Index of the template entry this slot came from. UpdateSlotChances uses it to look up
        /// the chance again.
        /// </summary>
        public int templateIndex;
        public string thumbnailPath;
        public Sprite thumbnail;
        /// <summary>
        /// White marks a special slot: ParseColor maps "special" to white, and UpdateSlot then
        /// shows the slot's first child.
        /// </summary>
        public Color slotColor;

        /// <summary>
        /// Copies every field into this existing object instead of replacing it. Code holding a
        /// reference, such as the entries in slots or a pending SetupThumbnail, therefore sees the
        /// new content.
        /// </summary>
        public void ReplaceSlot(SpinSlot rhs)
        {
            this.name = rhs.name;
            this.itemType = rhs.itemType;
            this.type = rhs.type;
            this.chance = rhs.chance;
            this.templateIndex = rhs.templateIndex;
            this.thumbnailPath = rhs.thumbnailPath;
            this.thumbnail = rhs.thumbnail;
            this.slotColor = rhs.slotColor;
        }

        /// <summary>
        /// Equality covers name, type and itemType only. Chance, color and thumbnail are ignored,
        /// so the same prize from the same template type counts as a duplicate.
        /// </summary>
        public bool Compare(SpinSlot rhs)
        {
            if (this.name == rhs.name && this.type == rhs.type && this.itemType == rhs.itemType)
                return true;

            return false;
        }

        /// <summary>
        /// Child 0 is the special marker, child 1 the icon image, and child 1's child 0 the amount
        /// badge whose own child holds the text. The badge shows when the first name part parses as
        /// an int: "100;" shows "100", while a clothing name starts with its slot and hides the
        /// badge.
        /// </summary>
        public void UpdateSlot(GameObject sceneSlot)
        {
            sceneSlot.GetComponent<Image>().color = this.slotColor;
            if (thumbnail != null)
                sceneSlot.transform.GetChild(1).GetComponent<Image>().sprite = this.thumbnail;
            if (sceneSlot.GetComponent<Image>().color == Color.white)
                sceneSlot.transform.GetChild(0).gameObject.SetActive(true);
            else
                sceneSlot.transform.GetChild(0).gameObject.SetActive(false);

            int prizeAmount = -1;
            string[] finalName = this.name.Split(';');
            if (int.TryParse(finalName[0], out prizeAmount))
            {
                sceneSlot.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
                sceneSlot.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = finalName[0];
            }
            else
            {
                sceneSlot.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
            }
        }

        public string Print()
        {
            string slotText = "\nName - " + name + "\nType - " + type + "\nItemType - " + itemType + "\nChance - " + chance;

            return slotText;
        }
    }


    #region Functions
    /// <summary>
    /// Three ';'-separated parts become an RGB Color with alpha 1, and float.Parse throws on a bad
    /// part. A single token is looked up by color name, except "special", which gives white. Any
    /// other part count gives new Color(), all zeros.
    /// </summary>
    private Color ParseColor(string colorInfo)
    {
        string[] rgbInfo = colorInfo.Split(';');
        if (rgbInfo.Length == 3)
        {
            Color parsedColor = new Color(float.Parse(rgbInfo[0]), float.Parse(rgbInfo[1]), float.Parse(rgbInfo[2]));
            return parsedColor;
        }
        else if (rgbInfo.Length == 1)
        {
            if (rgbInfo[0] == "special")
                return Color.white;

            return ColorUtil.ConvertColorNameToColor(rgbInfo[0]);
        }
        else
            return new Color();
    }
    
    /// <summary>
    /// Each of the six slots spans 60 degrees, and slot n starts at -30 + 60n. A random 10–90% into
    /// the slot keeps the stop away from its edges. Example: index 2, one revolution and a roll of
    /// 0.5 give -30 + 120 + 360 + 30 = 480.
    /// </summary>
    private void PickRandomWheelSpot(int index)
    {
        targetDegrees = -30 + (60 * index) + desiredRevolutions * 360 + UnityEngine.Random.Range(0.1f, 0.9f) * 60;
        if (testing)
            targetDegrees = TESTTARGET;
    }

    /// <summary>
    /// Stores the prize both per instance and statically before computing the angle.
    /// </summary>
    public void SpinDownToTarget(int index)
    {
        savedPrizeIndex = this.prizeIndex = index;
        PickRandomWheelSpot(index);
        float zRot = this.wheel.GetComponent<RectTransform>().eulerAngles.z;
        this.initialDegrees = zRot;
        // eulerAngles.z lies in [0, 360), so a target below the current angle gets one more turn
        // to keep the wheel moving forward. For example, current 200 and target 150 give 510.
        if (this.targetDegrees < zRot)
            this.targetDegrees += 360;
    }

    /// <summary>
    /// Chooses which template row drives the wheel. The default is the newest week whose date has
    /// passed; if its weekly prize is already owned, a random earlier week is tried instead.
    /// </summary>
    private void PickTemplate()
    {
        currentWeek = 0;

        SList templates = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "daily_login:" + "templates"));
        SList dates = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "daily_login:" + "dates"));
        SList items = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "daily_login:" + "items"));

        // Scans from the last date down to index 1 and stops at the first past date. Index 0 is
        // used when none match.
        for (int i = dates.numItems - 1; i > 0; --i)
        {
            if (gtHelpers.IsPastStringDate(dates[i]))
            {
                currentWeek = i;
                break;
            }
        }

        string currentWeekPrize = items[currentWeek];
        if (CheckIfPrizeIsOwned(currentWeekPrize))
        {
            List<int> excludeIndices = new List<int>();
            // The loop starts at 1, so week 0 is never excluded and stays available as the
            // fallback.
            for (int i = 1; i < items.numItems; ++i)
            {
                if (CheckIfPrizeIsOwned(items[i]))
                    excludeIndices.Add(i);
            }

            // ExclusionaryRandom has no weights here and returns -1 for any pick after
            // currentWeek, so only weeks up to the current one can replace it.
            currentWeek = ExclusionaryRandom(templates, excludeIndices);
        }

        // ExclusionaryRandom returns -1 when every week is excluded or it picks a week still to
        // come; week 0 and its template are then used.
        if (currentWeek == -1)
            currentWeek = 0;
        savedTemplate = currentTemplate = templates[currentWeek];
    }

    /// <summary>
    /// Weighted pick from the reward pool named by the template entry's type and the player's
    /// gender. It excludes indices already chosen for that type during this build and any item the
    /// player owns. It works on a copy, so the caller's list is not sorted or extended, and it
    /// returns -1 when every pool entry is excluded.
    /// </summary>
    private int GetPrizeFromList(SList templateTypes, List<int> previousSelections, int templateIndex)
    {
        SList list = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "reward_pool_" + templateTypes[templateIndex] + ":items"));
        SList probs = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "reward_pool_" + templateTypes[templateIndex] + ":weights"));
        List<int> previousPlusOwned = new List<int>();
        previousPlusOwned.AddRange(previousSelections);

        for (int i = 0; i < list.numItems; ++i)
        {
            if (CheckIfPrizeIsOwned(list[i]))
                previousPlusOwned.Add(i);
        }

        int rand = ExclusionaryRandom(list, previousPlusOwned, probs);
        return rand;
    }

    /// <summary>
    /// Only clothing can count as owned. Cash, energy, prem and unknown types always return false.
    /// For clothing, the slot's hash must be a key in m_OwnedCustomizations before the exact item
    /// and color are checked.
    /// </summary>
    private bool CheckIfPrizeIsOwned(string prizeName)
    {
        string[] prizeDetails = prizeName.Split(';');
        string itemType = prizeDetails[0];
        if (itemType == "cash")
        {
            return false;
        }
        else if (itemType == "clothing")
        {
            if (StarPlayerInfo.Instance.m_OwnedCustomizations.ContainsKey(gtHelpers.Hash(prizeDetails[1])))
            {
                StarPlayerInfo.Customization customization = new StarPlayerInfo.Customization(prizeDetails[2], prizeDetails[1]);
                customization.customizationIndex = StarSpineInfo.ConvertCustomizationNameToIndex(isBoy ? "boy" : "girl", customization.slotName, customization.customizationName);
                customization.SetColor(ColorUtil.ConvertColorNameToColor(prizeDetails[3]));

                return StarPlayerInfo.Instance.OwnsCustomization(customization);
            }
            else
            {
                return false;
            }
        }
        else if (itemType == "energy")
        {
            return false;
        }
        else if (itemType == "prem")
        {
            return false;
        }

        return false;
    }

    /// <summary>
    /// Builds the wheel from the template's type list. A "weekly" entry places the current week's
    /// item, a "default" entry fills defaultSlot only, and any other type draws from its own pool.
    /// Each entry's ":positions" value gives the wheel slot it goes to.
    /// </summary>
    private void PickPrizes()
    {
        //Get the templates for the week
        SList templateTypes = gtVariableTable.ListManager.GetList(gtHelpers.Hash(currentTemplate + ":types"));
        gtHashTable<List<int>> previousSelections = new gtHashTable<List<int>>();

        // One fewer wheel slot than template entries; the "default" entry goes to defaultSlot
        // instead of the wheel.
        for (int i = 0; i < templateTypes.numItems - 1; ++i)
        {
            slots.Add(new SpinSlot());
        }

        defaultSlot = new SpinSlot();

        for (int i = 0; i < templateTypes.numItems; ++i)
        {
            // Keyed by type hash, so template entries that share a pool share one exclusion list
            // and don't repeat a prize.
            if (!previousSelections.ContainsKey(gtHelpers.Hash(templateTypes[i])))
                    previousSelections.Add(gtHelpers.Hash(templateTypes[i]), new List<int>());

            List<int> prevChoices = previousSelections[gtHelpers.Hash(templateTypes[i])];

            if (templateTypes[i] == "weekly")
            {
                SList weeklyReward = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "daily_login:" + "items"));
                SpinSlot thisSlot = new SpinSlot();
                string[] prizeDetails = weeklyReward[currentWeek].Split(';');
                string prizeName = string.Empty;
                for (int j = 1; j < prizeDetails.Length; ++j)
                    prizeName += prizeDetails[j] + ";";

                thisSlot.name = prizeName;
                thisSlot.itemType = prizeDetails[0];
                thisSlot.type = templateTypes[i];
                thisSlot.templateIndex = i;
                thisSlot.chance = float.Parse(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":1_slots"), i));
                thisSlot.slotColor = ParseColor(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":colors"), i));
                // Template order differs from wheel order; this value is the index into slots and
                // sceneSlots.
                int position = int.Parse(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":positions"), i));
                // StartCoroutine runs SetupThumbnail up to its first yield, so thisSlot already
                // holds the loading icon when ReplaceSlot copies it. When the load finishes, the
                // coroutine copies the real icon into slots[position].
                StartCoroutine(SetupThumbnail(slots[position], this.sceneSlots[position], thisSlot, "Images/StoreThumbnails/" + (gtHelpers.GetIs2xDevice() ? "sprites_2x/" : "sprites/"), gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash((isBoy ? "male_" : "female_") + "daily_login:" + "thumbnails"), currentWeek)));
                slots[position].ReplaceSlot(thisSlot);
                thisSlot.UpdateSlot(this.sceneSlots[position]);
            }
            else if (templateTypes[i] == "default")
            {
                int rand = GetPrizeFromList(templateTypes, prevChoices, i);
                SList poolPrizes = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "reward_pool_" + templateTypes[i] + ":items"));
                SpinSlot thisSlot = new SpinSlot();
                string[] prizeDetails = poolPrizes[rand].Split(';');
                string prizeName = string.Empty;
                for (int j = 1; j < prizeDetails.Length; ++j)
                    prizeName += prizeDetails[j] + ";";

                thisSlot.name = prizeName;
                thisSlot.itemType = prizeDetails[0];
                thisSlot.type = templateTypes[i];
                thisSlot.templateIndex = i;
                thisSlot.chance = float.Parse(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":1_slots"), i));
                thisSlot.slotColor = ParseColor(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":colors"), i));
                int position = int.Parse(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":positions"), i));
                // A null scene slot means only defaultSlot's data is updated; nothing is drawn.
                StartCoroutine(SetupThumbnail(defaultSlot, null, thisSlot, "Images/StoreThumbnails/" + (gtHelpers.GetIs2xDevice() ? "sprites_2x/" : "sprites/"), gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash((isBoy ? "male_" : "female_") + "reward_pool_" + templateTypes[i] + ":thumbnails"), rand)));
                defaultSlot.ReplaceSlot(thisSlot);
            }
            else
            {
                int rand = GetPrizeFromList(templateTypes, prevChoices, i);

                int timesAdded = 0;
                // If this type's pool is fully excluded, later template entries are tried in turn.
                // With i = 2 and six entries, indices 3, 4 and 5 are tried. If all fail, the
                // method returns and no further entries are processed.
                while (rand == -1 && timesAdded + i + 1 < templateTypes.numItems)
                {
                    timesAdded++;
                    rand = GetPrizeFromList(templateTypes, prevChoices, i + timesAdded);
                }

                if (rand == -1)
                    return;

                SList poolPrizes = gtVariableTable.ListManager.GetList(gtHelpers.Hash((isBoy ? "male_" : "female_") + "reward_pool_" + templateTypes[i + timesAdded] + ":items"));
                SpinSlot thisSlot = new SpinSlot();
                string[] prizeDetails = poolPrizes[rand].Split(';');
                string prizeName = string.Empty;

                for (int j = 1; j < prizeDetails.Length; ++j)
                    prizeName += prizeDetails[j] + ";";

                thisSlot.name = prizeName;
                thisSlot.itemType = prizeDetails[0];
                thisSlot.type = templateTypes[i + timesAdded];
                thisSlot.templateIndex = i + timesAdded;
                thisSlot.chance = float.Parse(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":1_slots"), i + timesAdded));
                thisSlot.slotColor = ParseColor(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":colors"), i + timesAdded));
                int position = int.Parse(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":positions"), i + timesAdded));
                StartCoroutine(SetupThumbnail(slots[position], this.sceneSlots[position], thisSlot, "Images/StoreThumbnails/" + (gtHelpers.GetIs2xDevice() ? "sprites_2x/" : "sprites/"), gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash((isBoy ? "male_" : "female_") + "reward_pool_" + templateTypes[i + timesAdded] + ":thumbnails"), rand)));
                slots[position].ReplaceSlot(thisSlot);
                thisSlot.UpdateSlot(this.sceneSlots[position]);

                // Recorded under the type actually used, which may be a later entry's type after
                // the fallback.
                previousSelections[gtHelpers.Hash(templateTypes[i + timesAdded])].Add(rand);
            }
        }
    }

    /// <summary>
    /// Shows a loading icon first, then tries the asset bundle, and falls back to a Resources
    /// sprite under path if that fails. The spinSlot copy is refreshed with the sprite found because
    /// it was filled before the load finished.
    /// </summary>
    private IEnumerator SetupThumbnail(SpinSlot spinSlot, GameObject sceneSlot, SpinSlot slot, string path, string iconName)
    {
        string bundleName = iconName + "_icon" + (gtHelpers.GetIs2xDevice() ? ".2x" : ".1x");
        // Unloads any copy of the bundle already loaded before loading it again.
        StarAssetBundleManager.Instance.unloadAssetBundle(bundleName, true);
        slot.thumbnail = (Sprite)Resources.Load("Images/StoreThumbnailsInBuild/" + (gtHelpers.GetIs2xDevice() ? "sprites_2x/" : "sprites/") + "storeLoadIcon", typeof(Sprite));
        // Everything after this yield runs once the load coroutine completes, which may be frames
        // later.
        yield return StarGameManager.Instance.StartCoroutine(StarAssetBundleManager.Instance.LoadAssetBundle(bundleName));

        bool thumbnailSet = false;
        if (StarAssetBundleManager.Instance.IsAssetBundleLoaded(bundleName))
        {
            Sprite icon = StarAssetBundleManager.Instance.LoadAssetFile<Sprite>(bundleName, iconName);
            if (icon != null)
            {
                thumbnailSet = true;
                slot.thumbnail = icon;
                if (spinSlot != null)
                    spinSlot.ReplaceSlot(slot);
                if (slot != null && sceneSlot != null)
                    slot.UpdateSlot(sceneSlot);
            }
        }

        if (!thumbnailSet)
        {
            // Fallback path inside Resources, for example "Images/StoreThumbnails/sprites/" plus
            // the icon name.
            slot.thumbnailPath = path + iconName;
            slot.thumbnail = (Sprite)Resources.Load(slot.thumbnailPath, typeof(Sprite));
            if (slot.thumbnail != null)
            {
                if (spinSlot != null)
                    spinSlot.ReplaceSlot(slot);
                // Only the icon sprite is refreshed here; the badge and color are left as set.
                if (sceneSlot != null)
                    sceneSlot.transform.GetChild(1).GetComponent<Image>().sprite = slot.thumbnail;
            }
        }
    }

    private float GetTotalWeightForRandom(SList weights)
    {
        float totalWeights = 0.0f;

        for (int i = 0; i < weights.numItems; ++i)
            totalWeights += float.Parse(weights[i]);

        return totalWeights;
    }

    /// <summary>
    /// Returns an index of rewardList that is not in excludeList, or -1. Without weights, every
    /// remaining index is equally likely; with weights, the chance is in proportion to each weight.
    /// excludeList is sorted in place.
    /// </summary>
    private int ExclusionaryRandom(SList rewardList, List<int> excludeList, SList weights = null)
    {
        if (excludeList.Count >= rewardList.numItems)
            return -1;

        excludeList.Sort();
        if (weights == null)
        {
            // Draws r among the remaining count, then adds one for each sorted exclusion at or
            // below the running index to reach the r-th allowed index. With 5 items and exclusions
            // [1, 3]: r = 1 becomes 2, and r = 2 becomes 4.
            int regularRand = UnityEngine.Random.Range(0, rewardList.numItems - excludeList.Count);
            int offsetCounter = 0;
            for (int i = 0; i < excludeList.Count; ++i)
            {
                if ((regularRand + offsetCounter) >= excludeList[i])
                    offsetCounter++;
            }

            // Unweighted picks past currentWeek are rejected, which ties this mode to the weekly
            // lists in PickTemplate.
            if ((regularRand + offsetCounter) > currentWeek)
                return -1;

            return regularRand + offsetCounter;
        }

        float excludeWeight = 0;
        for (int i = 0; i < rewardList.numItems; ++i)
        {
            if (excludeList.Contains(i))
                excludeWeight += float.Parse(weights[i]);
        }

        // The roll covers only the allowed weight. Walking the cumulative weights of allowed
        // indices, the first total that reaches the roll wins. With weights 10, 20, 30, index 1
        // excluded and a roll of 25: 10 is not enough, 40 is, so index 2.
        float rand = UnityEngine.Random.Range(0, GetTotalWeightForRandom(weights) - excludeWeight);

        float currWeight = 0.0f;
        for (int i = 0; i < rewardList.numItems; ++i)
        {
            if (!excludeList.Contains(i))
            {
                currWeight += float.Parse(weights[i]);

                if (rand <= currWeight)
                {
                    return i;
                }
            }
        }

        return -1;
    }

    private void SetupCharacter()
    {
        // Child 0 is the boy rig and child 1 the girl rig; only the one matching isBoy is
        // activated.
        GameObject currentPlayer = isBoy ? this.playerObject.transform.GetChild(0).gameObject : this.playerObject.transform.GetChild(1).gameObject;
        currentPlayer.SetActive(true);
        StarSpineComponent spine = currentPlayer.GetComponent<StarSpineComponent>();
        spine.Initialize(string.Empty);
        spine.UpdateCustomizations(StarPlayerInfo.Instance.m_PlayerCustomizations, string.Empty);

        string type = "Idle";
        spine.SetAnimationType(type);
    }
    #endregion

    #region Unity Functions
    private void Start()
    {
        // Seeds Unity's shared Random from the player's last-dressed value, user id and spin
        // count. A reload with unchanged state rebuilds and rolls the same way, while each spin
        // count gives a new seed.
        UnityEngine.Random.seed = gtHelpers.Hash(StarPlayerInfo.Instance.m_LastDressed.ToString("F") + NetworkUserProxy.Instance.ZenmetorId + savedNumberOfSpins.ToString());
        StarSFXManager.TriggerSFX(sfxTriggerEvent.OnDailySpin, "Intro");
        StarGameManager.Instance.SetLastLocation(StarGameManager.Instance.m_Player.m_HomeLocation);
        isBoy = StarPlayerInfo.Instance.m_isBoy;
        SetupCharacter();
        // An empty static list means a fresh visit and a new wheel. Otherwise the saved wheel and
        // counters are restored.
        if (slots.Count == 0)
        {
            PickTemplate();
            PickPrizes();
            hasSpin = true;
            // purchase_spin is written by OnSpinAgainClicked and deleted by SpinWheel, so a bought
            // spin not yet used keeps its spin count across a rebuild.
            if (PlayerPrefs.HasKey("purchase_spin"))
                numberOfSpins = PlayerPrefs.GetInt("purchase_spin");
        }
        else
        {
            currentTemplate = savedTemplate;
            prizeIndex = savedPrizeIndex;
            numberOfSpins = savedNumberOfSpins;
            UpdateSpinPrice();
            // The spin was already used, so the button stays disabled and the popup for prizeIndex
            // is shown again.
            if (!hasSpin)
            {
                spinButton.enabled = false;
                StartCoroutine(ShowThanksPopup());
            }
            else
            {
                isLoaded = true;
            }
            for (int i = 0; i < slots.Count; ++i)
                slots[i].UpdateSlot(this.sceneSlots[i]);
        }

        // Applied after building or restoring, so duplicate slots share their template chance.
        UpdateSlotChances();
        GameObject currentPlayer = isBoy ? this.playerObject.transform.GetChild(0).gameObject : this.playerObject.transform.GetChild(1).gameObject;
        for (int i = 0; i < slots.Count; ++i)
        {
            string itemType = slots[i].itemType;
            string[] finalName = slots[i].name.Split(';');
            // A weekly clothing prize is previewed on the character by adding it to both override
            // lists and reapplying overrides.
            if (itemType == "clothing" && slots[i].type == "weekly")
            {
                StarPlayerInfo.Customization customization = new StarPlayerInfo.Customization(finalName[1], finalName[0]);
                customization.customizationIndex = StarSpineInfo.ConvertCustomizationNameToIndex(isBoy ? "boy" : "girl", customization.slotName, customization.customizationName);
                customization.SetColor(ColorUtil.ConvertColorNameToColor(finalName[2]));
                currentPlayer.GetComponent<StarCustomizationOverride>().girlOverrideCustomizations.Add(customization);
                currentPlayer.GetComponent<StarCustomizationOverride>().boyOverrideCustomizations.Add(customization);
                currentPlayer.GetComponent<StarCustomizationOverride>().OverrideCustomizations(currentPlayer.GetComponent<StarSpineComponent>(), StarPlayerInfo.Instance.m_PlayerCustomizations, null);
            }
        }
        DebugPrintWheel();
    }

    private void OnDestroy()
    {
        // Start replaced the shared Unity seed; this call to gtHelpers runs when the object is
        // destroyed.
        gtHelpers.Random_Seed();
    }

    private void OnApplicationQuit()
    {
        // Saves the pending prize if the app quits mid-spin, or after a paid spin before it is
        // claimed. A spin bought but not spun yet has no prize: savedPrizeIndex is set when the
        // wheel is spun and cleared when its prize is claimed.
        if (spinning || (numberOfSpins > 0 && savedPrizeIndex != -1))
        {
            PlayerPrefs.SetString("prizeType", slots[prizeIndex].itemType);
            PlayerPrefs.SetString("prizeInfo", slots[prizeIndex].name);
        }
    }

    private void Update()
    {
        // The spin advances one curve step per rendered frame.
        if (spinning)
            UpdateWheelVelocity();

        if (spinWheel)
        {
            spinWheel = false;
            SpinWheel();
        }
    }
    #endregion

    private void UpdateWheelVelocity()
    {
        // currentTime reaches timeToSpinDown after that many frames. spinning is cleared before
        // the popup starts, so the end is handled once.
        if (this.currentTime >= this.timeToSpinDown)
        {
            this.spinning = false;
            StartCoroutine(ShowThanksPopup());
            return;
        }

        float oldDegrees = this.degrees;
        // Example: initialDegrees 10, target 480 and a curve value of 0.5 at the halfway frame
        // give 245.
        degrees = this.initialDegrees + (this.targetDegrees - this.initialDegrees) * test.Evaluate(this.currentTime / this.timeToSpinDown);
        // Incremented after evaluating, so the last evaluated point is (n-1)/n of the curve. With
        // 180 frames, that is 179/180.
        this.currentTime += 1;
        this.wheel.GetComponent<RectTransform>().eulerAngles = new Vector3(this.wheel.GetComponent<RectTransform>().eulerAngles.x, this.wheel.GetComponent<RectTransform>().eulerAngles.y, degrees);
        this.FancyTickAnimation(oldDegrees, degrees);
    }

    /// <summary>
    /// Works on the angle within the current 60-degree slot. Crossing 25 degrees plays the tick
    /// sound and starts Tick with speed 75 divided by this frame's movement; moving 5 degrees gives
    /// 15. Past 33 degrees, the ticker falls back.
    /// </summary>
    private void FancyTickAnimation(float previousDegrees, float newDegrees)
    {
        previousDegrees %= 60f;   //tell us where we are inside our cycle
        newDegrees %= 60f;
        float wheelSpin = newDegrees - previousDegrees;
        float thirdMarkerTime = 75;
        if (previousDegrees < 25 && newDegrees >= 25)
        {
            StarSFXManager.TriggerSFX(sfxTriggerEvent.OnDailySpin, null);
            ticker.StopCoroutine("Tick");
            ticker.StartCoroutine(Tick(thirdMarkerTime / wheelSpin));
        }
        else if (previousDegrees > 33)
        {
            ticker.StopCoroutine("TickFall");
            ticker.StartCoroutine(TickFall());
        }
    }

    /// <summary>
    /// Tilts the ticker and its shadow down by 16/(0.5 × speed) per frame for about speed/2 frames,
    /// about 16 degrees in all. It clamps at 344 and stops there. With speed 15 that is 8 frames of
    /// about 2.13 degrees each.
    /// </summary>
    private IEnumerator Tick(float speed)    
    {
        for (int i = 0; i < (speed / 2); i++)
        {
            if (ticker.LocalRotation.z <= 344)
            {
                ticker.transform.localEulerAngles = new Vector3(ticker.transform.localEulerAngles.x, ticker.transform.localEulerAngles.y, 344);
                tickerShadow.transform.localEulerAngles = new Vector3(tickerShadow.transform.localEulerAngles.x, tickerShadow.transform.localEulerAngles.y, 344);
                break;
            }
            ticker.transform.localEulerAngles = new Vector3(ticker.transform.localEulerAngles.x, ticker.transform.localEulerAngles.y, ticker.transform.localEulerAngles.z - (16 / ( 0.5f * speed)));
            tickerShadow.transform.localEulerAngles = new Vector3(tickerShadow.transform.localEulerAngles.x, tickerShadow.transform.localEulerAngles.y, tickerShadow.transform.localEulerAngles.z - (16 / (0.5f * speed)));
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Raises the ticker by 16/160 = 0.1 degrees per frame while it sits between 344 and 359.9,
    /// then snaps it to 359.9, its resting angle.
    /// </summary>
    private IEnumerator TickFall()    
    {
        float downSpeed = 160f;
        while (ticker.LocalRotation.z <= 359.9f && ticker.LocalRotation.z >= 344)
        {
            ticker.transform.localEulerAngles = new Vector3(ticker.transform.localEulerAngles.x, ticker.transform.localEulerAngles.y, ticker.transform.localEulerAngles.z + (16/ downSpeed));
            tickerShadow.transform.localEulerAngles = new Vector3(tickerShadow.transform.localEulerAngles.x, tickerShadow.transform.localEulerAngles.y, tickerShadow.transform.localEulerAngles.z + (16 / downSpeed));
            yield return new WaitForEndOfFrame();
        }
        
        ticker.transform.localEulerAngles = new Vector3(ticker.transform.localEulerAngles.x, ticker.transform.localEulerAngles.y, 359.9f);
        tickerShadow.transform.localEulerAngles = new Vector3(tickerShadow.transform.localEulerAngles.x, tickerShadow.transform.localEulerAngles.y, 359.9f);
    }

    /// <summary>
    /// Finds the first catalog name in the clothing slot's list that contains itemName, a substring
    /// match. Returns 0 when nothing matches or the style_points entry does not parse.
    /// </summary>
    private int GetStyleRewardAmt(string slotName, string itemName)
    {
        string catalogPath = (isBoy ? "male_clothing_" : "female_clothing_") + slotName + ":";
        SList itemNames = gtVariableTable.ListManager.GetList(gtHelpers.Hash(catalogPath + "name"));
        int i = 0;
        for (; i < itemNames.numItems; ++i)
            if (itemNames[i].Contains(itemName))
                break;
        if (i == itemNames.numItems)
            return 0;

        string str = gtVariableTable.ListManager.GetItemAtIndex(catalogPath + "style_points", i);
        int num = 0;
        int.TryParse(str, out num);

        return num;
    }
    
    /// <summary>
    /// Clothing is added to the owned list under its slot's hash, creating the list if needed, and
    /// pays that item's style points. Any other type pays its first name part as an int through the
    /// player's Reward, and int.Parse throws if that part is not a number.
    /// </summary>
    private void GivePrize()
    {
        string type = slots[prizeIndex].itemType;
        string[] finalName = slots[prizeIndex].name.Split(';');
        if (type == "clothing")
        {
            int rewardAmt = GetStyleRewardAmt(finalName[0], finalName[1]);
            StarPlayerInfo.Customization customization = new StarPlayerInfo.Customization(finalName[1], finalName[0]);
            customization.customizationIndex = StarSpineInfo.ConvertCustomizationNameToIndex(isBoy ? "boy" : "girl", customization.slotName, customization.customizationName);
            customization.SetColor(ColorUtil.ConvertColorNameToColor(finalName[2]));
            if (StarPlayerInfo.Instance.m_OwnedCustomizations.ContainsKey(gtHelpers.Hash(finalName[0])))
                StarPlayerInfo.Instance.m_OwnedCustomizations[gtHelpers.Hash(finalName[0])].Add(customization);
            else
            {
                StarPlayerInfo.Instance.m_OwnedCustomizations[gtHelpers.Hash(finalName[0])] = new List<StarPlayerInfo.Customization>();
                StarPlayerInfo.Instance.m_OwnedCustomizations[gtHelpers.Hash(finalName[0])].Add(customization);
            }

            if (StarPlayerInfo.Instance != null)
            {
                StarPlayerInfo.Instance.Reward("style", rewardAmt);
            }
            // OnThanksClicked calls this before incrementing numberOfSpins, so the first claim is
            // labeled free.
            StarAnalyticsEvents.ItemSourceEvent("clothing", "daily_spin", (numberOfSpins == 0) ? "daily_spin_free" : "daily_spin_paid", customization.customizationName, 1, "player");

        }
        else
        {
            StarGameManager.Instance.m_Player.Reward(type, int.Parse(finalName[0]));
            StarAnalyticsEvents.SourceEvent(type, "daily_spin", (numberOfSpins == 0) ? "daily_spin_free" : "daily_spin_paid", int.Parse(finalName[0]));
        }
    }

    /// <summary>
    /// Clearing savedPrizeIndex makes the next SpinWheel roll again. hasSpin stays false until a
    /// purchase or leaving the scene.
    /// </summary>
    private void ResetWheel()
    {
        isLoaded = false;
        savedPrizeIndex = -1;

        hasSpin = false;

        this.timeToSpinDown = this.spinningTime * this.targetFPS;
        this.degrees = this.wheel.GetComponent<RectTransform>().eulerAngles.z;
        this.currentTime = 0;
    }

    /// <summary>
    /// The prize is decided here, before any movement; the wheel is only animated toward it.
    /// </summary>
    private void SpinWheel()
    {
        this.spinning = true;
        this.timeToSpinDown = this.spinningTime * this.targetFPS;
        SpinDownToTarget(GetCurrentPrizeIndex());
        // The purchased spin is now used, so Start will not restore its count from PlayerPrefs.
        if (PlayerPrefs.HasKey("purchase_spin"))
        {
            PlayerPrefs.DeleteKey("purchase_spin");
        }
    }

    /// <summary>
    /// Picks a slot whose prize differs from the won one and is not "prem", preferring the type
    /// that comes earliest in the template. The last type entry is never checked. If none exists
    /// but a non-prem slot does, the won slots are refilled from defaultSlot. If every slot is
    /// prem, nothing changes.
    /// </summary>
    private void UpdatePrizes()
    {
        int earliestTypeIndex = Int32.MaxValue;
        int replacementIndex = -1;

        SList templateTypes = gtVariableTable.ListManager.GetList(gtHelpers.Hash(currentTemplate + ":types"));
        for (int k = 0; k < slots.Count; ++k)
        {
            for (int j = 0; j < templateTypes.numItems - 1; ++j)
            {
                if (slots[k].type == templateTypes[j] && !(slots[k].Compare(slots[prizeIndex])) && earliestTypeIndex > j && slots[k].itemType != "prem")
                {
                    earliestTypeIndex = j;
                    replacementIndex = k;
                }
            }
        }

        if (replacementIndex == -1)
        {
            this.allItemsSame = true;
            for (int i = 0; i < slots.Count; ++i)
            {
                for (int j = 0; j < templateTypes.numItems - 1; ++j)
                {
                    if (slots[i].itemType != "prem")
                        replacementIndex = i;
                }
            }
        }
        else
            this.allItemsSame = false;

        if (replacementIndex == -1)
        {
            return;
        }

        if (this.allItemsSame)
        {
            replacementIndex = -1;
        }
        else
        {
            StarSFXManager.TriggerSFX(sfxTriggerEvent.OnDailySpin, "RewardSwitch");
        }

        PlaySlotChangeAnimation(prizeIndex, replacementIndex);
    }

    /// <summary>
    /// Shrinks every other slot holding the won prize and the won slot to zero X scale, skipping
    /// any that match defaultSlot. Only the won slot's tween carries the callback, so if it matches
    /// defaultSlot no swap happens.
    /// </summary>
    private void PlaySlotChangeAnimation(int previousSlotIndex, int newSlotIndex)
    {
        for (int i = 0; i < slots.Count; ++i)
        {
            if (slots[prizeIndex].Compare(slots[i]) && i != prizeIndex)
            {
                if (!slots[i].Compare(defaultSlot))
                    gtTweener.AddTween(sceneSlots[i].GetComponent<gtImage>(), 300, gtTweener.EProgressStyle.Linear, false, false).TweenScaleX(0.0f);
            }
        }
        if (!slots[prizeIndex].Compare(defaultSlot))
            gtTweener.AddTween(sceneSlots[previousSlotIndex].GetComponent<gtImage>(), 300, gtTweener.EProgressStyle.Linear, false, false).TweenScaleX(0.0f).WithCallback(FinishSlotChangeAnimation, newSlotIndex);
    }

    /// <summary>
    /// Called when the won slot's shrink ends, with the replacement index or -1 for defaultSlot as
    /// user data. 0.53 is the X scale the slots return to.
    /// </summary>
    private void FinishSlotChangeAnimation(gtEvent e)
    {
        int newSlotIndex = (int)e.UserData;

        for (int i = 0; i < slots.Count; ++i)
        {
            // Matches are tested against slots[prizeIndex] before it changes.
            if (slots[prizeIndex].Compare(slots[i]) && i != prizeIndex)
            {
                if (!slots[i].Compare(defaultSlot))
                    gtTweener.AddTween(sceneSlots[i].GetComponent<gtImage>(), 300, gtTweener.EProgressStyle.Linear, false, false).TweenScaleX(0.53f);
                if (newSlotIndex == -1)
                    slots[i].ReplaceSlot(defaultSlot);
                else
                    slots[i].ReplaceSlot(slots[newSlotIndex]);
            }
        }
        if (!slots[prizeIndex].Compare(defaultSlot))
            gtTweener.AddTween(sceneSlots[prizeIndex].GetComponent<gtImage>(), 300, gtTweener.EProgressStyle.Linear, false, false).TweenScaleX(0.53f);
        // The won slot is replaced last; replacing it earlier would change what the loop above
        // compares against.
        if (newSlotIndex == -1)
            slots[prizeIndex].ReplaceSlot(defaultSlot);
        else
            slots[prizeIndex].ReplaceSlot(slots[newSlotIndex]);
        
        for (int i = 0; i < slots.Count; ++i)
        {
            slots[i].UpdateSlot(this.sceneSlots[i]);
        }
        UpdateSlotChances();
    }

    /// <summary>
    /// Only the one group of identical slots from GetSimilarSlots changes. Each member reads
    /// "&lt;template&gt;:&lt;N&gt;_slots" at its templateIndex, where N is the group size, and
    /// divides by N. Two copies whose entry is 30 get 15 each. With no duplicates nothing changes.
    /// </summary>
    private void UpdateSlotChances()
    {
        List<SpinSlot> similarSlots = GetSimilarSlots();
        for (int i = 0; i < similarSlots.Count; ++i)
        {
            string chance = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(currentTemplate + ":" + similarSlots.Count + "_slots"), similarSlots[i].templateIndex);
            similarSlots[i].chance = float.Parse(chance) / similarSlots.Count;
        }
    }

    /// <summary>
    /// similarIndex ends as the last slot that has an equal slot after it. The list holds every
    /// slot equal to that one, itself included, so only one duplicate group is returned.
    /// </summary>
    private List<SpinSlot> GetSimilarSlots()
    {
        int similarIndex = -1;
        for (int i = 0; i < slots.Count; ++i)
        {
            for (int j = i + 1; j < slots.Count; ++j)
            {
                if (slots[i].Compare(slots[j]))
                {
                    similarIndex = i;
                }
            }
        }

        List<SpinSlot> similarSlots = new List<SpinSlot>();
        if (similarIndex != -1)
        {
            for (int i = 0; i < slots.Count; ++i)
            {
                if (slots[i].Compare(slots[similarIndex]))
                    similarSlots.Add(slots[i]);
            }
        }

        return similarSlots;
    }

    private float GetTotalChance()
    {
        float totalChance = 0;
        for (int i = 0; i < slots.Count; ++i)
            totalChance += slots[i].chance;

        return totalChance;
    }

    /// <summary>
    /// A reloaded wheel with a pending prize returns it unchanged. Otherwise it rolls over the slot
    /// chances: with chances 10, 20, 30 and a roll of 25, the running total reaches 30 at index 1.
    /// It returns -1 only if the roll exceeds every running total.
    /// </summary>
    private int GetCurrentPrizeIndex()
    {
        if (isLoaded && savedPrizeIndex != -1)
        {
            return savedPrizeIndex;
        }

        float rand = UnityEngine.Random.Range(0, GetTotalChance());
        float currWeight = 0.0f;
        for (int i = 0; i < slots.Count; ++i)
        {
            currWeight += slots[i].chance;

            if (rand <= currWeight)
            {
                return i;
            }
        }

        return -1;
    }

    private void UpdateSpinPrice()
    {
        SList spinPrices = gtVariableTable.ListManager.GetList(gtHelpers.Hash("daily_login_prices:cost"));
        // Indexed by spins so far and clamped to the last price: with 3 prices and 5 spins, entry
        // 2 is used.
        spinPrice = int.Parse(spinPrices[Math.Min(numberOfSpins, spinPrices.numItems - 1)]);
        spinAgainText.text = "x" + spinPrice;
    }

    private void DebugPrintWheel()
    {
        for (int i = 0; i < slots.Count; ++i)
        {
            string str = ("Wheel currently looks like: ");
            str += "\nSlot " + i + ": " + slots[i].Print();
        }
    }

    /// <summary>
    /// Plays the reward sound and confetti and stops the lights, then waits before opening the
    /// popup. The popup shows a number badge for numeric prizes or the icon otherwise. The back key
    /// is then bound to OnThanksClicked.
    /// </summary>
    private IEnumerator ShowThanksPopup()
    {
        StarSFXManager.TriggerSFX(sfxTriggerEvent.OnDailySpin, "Reward!");
        confetti.Play();
        sceneSlots[prizeIndex].GetComponent<Animator>().SetBool("gotPrize", true);
        wheelLights.GetComponent<Animator>().SetBool("wheelSpinning", false);
        yield return new WaitForSeconds(delayOnPopup);
        rewardParticles.Play();
        popupRewardImage.sprite = slots[prizeIndex].thumbnail;
        string[] finalName = slots[prizeIndex].name.Split(';');
        int prizeAmount = 0;
        if (int.TryParse(finalName[0], out prizeAmount))
        {
            popupNumberBack.SetActive(true);
            popupNumberBackText.text = finalName[0];
            popupIcon.SetActive(false);
        }
        else
        {
            popupIcon.SetActive(true);
            popupNumberBack.SetActive(false);
        }

        gtTweener.AddTween(popup.GetComponent<gtImage>(), 100, gtTweener.EProgressStyle.Linear, false, false).TweenScaleX(1.0f).TweenScaleY(1.0f);
        BackKeyManager.Instance.AddToStack(popup, OnThanksClicked);
    }

    /// <summary>
    /// The order matters: GivePrize reads numberOfSpins before the increment, UpdateSpinPrice
    /// prices the next spin from the old count, and UpdatePrizes needs prizeIndex and the current
    /// slots before ResetWheel clears the saved prize.
    /// </summary>
    public void OnThanksClicked()
    {
        gtTweener.AddTween(popup.GetComponent<gtImage>(), 100, gtTweener.EProgressStyle.Linear, false, false).TweenScaleX(0.0f).TweenScaleY(0.0f).WithCallback(PopupClosed, null);
        GivePrize();
        UpdateSpinPrice();
        numberOfSpins++;
        savedNumberOfSpins = numberOfSpins;
        UpdatePrizes();
        ResetWheel();
        DebugPrintWheel();
        wheelLights.GetComponent<Animator>().SetBool("prizeOver", true);
        spotlights.GetComponent<Animator>().SetBool("spinStarted", false);
        sceneSlots[prizeIndex].GetComponent<Animator>().SetBool("gotPrize", false);
    }

    public void PopupClosed(gtEvent e)
    {
        // Slides the spin-again panel into view once the popup has shrunk, then removes the
        // back-key binding.
        gtTweener.AddTween(spinAgain.GetComponent<gtImage>(), 100, gtTweener.EProgressStyle.Linear, false, true).TweenXRect(0.0f);
        BackKeyManager.Instance.RemoveFromStack(popup);
    }

    public void OnSpinAgainClicked()
    {
        // Nothing happens unless the player can afford the prem cost.
        if (StarPlayerInfo.Instance.CheckCost(gtHelpers.Hash("prem"), spinPrice))
        {
            // The spin count is stored before charging, so a reload before spinning restores it.
            PlayerPrefs.SetInt("purchase_spin", numberOfSpins);
            StarPlayerInfo.Instance.SpendCost(gtHelpers.Hash("prem"), spinPrice);
            hasSpin = true;
            // Slides the panel back off screen to x -1835, the reverse of PopupClosed.
            gtTweener.AddTween(spinAgain.GetComponent<gtImage>(), 100, gtTweener.EProgressStyle.Linear, false, true).TweenXRect(-1835);
            spinButton.enabled = true;
            spinButton.GetComponent<Animator>().SetBool("spinButtonHide", false);
            wheelLights.GetComponent<Animator>().SetBool("prizeOver", false);

            StarAnalyticsEvents.SinkEvent("prem", "daily_spin", "daily_spin_week_" + currentWeek, "daily_spin_spin_" + numberOfSpins, spinPrice, "self");
        }

        return;
    }

    public void OnLeaveClicked()
    {
        
        // Emptying the static list makes the next Start build a new wheel.
        slots.Clear();
        hasSpin = true;
        if (StarServerEndpoint.GetServerConfigValue("DISABLE_DAILY_REDRESS") != "TRUE")
        {
        }
        StarGameManager.Instance.LoadLastSaveLocation();
    }

    public void OnSpinButtonClicked()
    {
        // Only the free spin updates the redress time.
        if (numberOfSpins == 0)
        {
            StarPlayerInfo.Instance.UpdateRedressTime();
        }
        spinButton.enabled = false;
        spinButton.GetComponent<Animator>().SetBool("spinButtonHide", true);
        wheelLights.GetComponent<Animator>().SetBool("wheelSpinning", true);
        StarSFXManager.TriggerSFX(sfxTriggerEvent.OnButton, "DailySpin");
        // The spin starts on the next Update. hasSpin is cleared now, so a reload before the claim
        // shows the popup instead of another spin.
        spinWheel = true;
        hasSpin = false;
    }

    public void OnInfoButtonClicked()
    {
        // The title and body come from %-placeholders filled in by gtVariableTable.
        gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(gtVariableTable.FillInString("%daily_spin_info_title%"), gtVariableTable.FillInString("%daily_spin_info_body%"), -1, -1f, null);
        gtStaticComponent<StarDialogManager>.Instance.Show();
    }
}
