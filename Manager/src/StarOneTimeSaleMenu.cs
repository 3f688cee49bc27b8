/*
 * Shows a one-time sale popup for a StarOneTimeSaleManager.Event. The static SetupDialog
 * instantiates the canvas prefab and passes the event to SetupDialog_. SetupDialog_ stores the
 * event in currentEvent, lays out either the normal priced sale or the special video sale, dresses
 * an NPC avatar in the rewards and registers OnCancelButton with the back-key stack. Update then
 * refreshes the countdown, disables buying once a normal sale ends, and auto-scrolls more than
 * four rewards. OnBuyButton starts the video scene, or opens a confirm dialog leading through
 * OnConfirmPurchase to OnPackPurchaseComplete. Input is disabled while the popup lives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;
using UnityEngine.UI;

public class StarOneTimeSaleMenu : MonoBehaviour
{
    /// <summary>
    /// These are the auto-scroll target speed and the rate per second at which the scroll velocity
    /// is ramped toward it. With 30 for each, the strip reaches full speed one second after
    /// starting from rest.
    /// </summary>
    private const float kTargetAutoMoveVel = 30;
    private const float kTargetAutoMoveAccel = 30;

    /// <summary>
    /// Instance is set only by the first Awake while it is empty, but any popup's OnDestroy clears
    /// it.
    /// </summary>
    public static StarOneTimeSaleMenu Instance { get; private set; }

    public Text DescriptionText;
    public ScrollRect RewardsScrollRect;
    public RectTransform RewardsFrame;
    public GameObject FirstRewardObject;
    public GameObject TimeRemainingGroup;
    public Text TimeRemainingText;
    public GameObject AvatarMarker;
    public Button CancelButton;
    public Text CancelButtonText;
    public Button BuyButton;
    public GameObject PercentOffDeal_OriginalPriceGroup;
    public Text PercentOffDeal_OriginalPriceText;
    public Text PercentOffDeal_CurrentPriceText;
    public GameObject PercentOffDeal_PctOffGroup;
    public Text PercentOffDeal_PctOffText;

    public GameObject IconSoftCurrency;
    public GameObject IconPremCurrency;
    public GameObject IconUnobCurrency;

    public RectTransform SingleRewardFrame;
    public Image SingleRewardImage;
    public Button MiddleButton;

    /// <summary>
    /// This is the price text for the confirm dialog, stored as purchase_cost by OnBuyButton. It is
    /// set only in the normal-sale branch: analytics_price plus a currency token, or the store
    /// price for IAP.
    /// </summary>
    string displayPriceText;
    /// <summary>
    /// Panels are in display order. Each panel's WhichReward holds its index into
    /// currentEvent.rewardItems, and that index can differ from its position here when empty reward
    /// keys are skipped.
    /// </summary>
    private List<StarOneTimeSaleMenuReward> rewardPanels;
    private StarOneTimeSaleManager.Event currentEvent;
    /// <summary>
    /// Update clears this once, when a normal sale passes its end time. After that, OnCancelButton
    /// closes the popup without the are-you-sure dialog.
    /// </summary>
    private bool eventIsActive = true;

    /// <summary>
    /// This flag makes UpdateDynamicItems build reward panels only on its first call.
    /// </summary>
    private bool isInitialUpdate = true;
    /// <summary>
    /// The value is 1 while the strip is pushed toward normalized position 1 (negative x velocity)
    /// and -1 while it is pushed back toward 0. Update flips it at each end.
    /// </summary>
    private float autoMoveDir = 1.0f;

    /// <summary>
    /// Awake points the canvas at the scene camera and turns off all player input handling for as
    /// long as the popup exists; OnDestroy turns it back on.
    /// </summary>
    void Awake()
    {
        if(Instance == null)
            Instance = this;

        // Setup the Camera
        GameObject cam = SceneCamera.Instance.gameObject;
        if(cam != null)
            GetComponent<Canvas>().worldCamera = cam.GetComponent<Camera>();

        StarGameManager.Instance.GetComponent<StarInputHandler>().DisableAll();
    }

    /// <summary>
    /// This is set on application quit so that OnDestroy skips re-enabling input during shutdown,
    /// when the game manager may already be gone.
    /// </summary>
    private bool isQuitting = false;
    void OnApplicationQuit()
    {
        isQuitting = true;
    }

    void OnDestroy()
    {
        Instance = null;

        if(!isQuitting &&
           StarGameManager.Instance != null && StarGameManager.Instance.GetComponent<StarInputHandler>() != null)
            StarGameManager.Instance.GetComponent<StarInputHandler>().EnableAll();

        // This removes the entry that SetupDialog_ pushed, so the back key no longer routes to
        // this popup.
        BackKeyManager.Instance.RemoveFromStack(this.gameObject);
    }

    /// <summary>
    /// This is the entry point. If the OneTimeSaleCanvas prefab cannot be loaded from Resources,
    /// nothing is shown. For an active prefab, Awake runs inside Instantiate, so input is already
    /// disabled before the event is applied.
    /// </summary>
    public static void SetupDialog(StarOneTimeSaleManager.Event evt)
    {
        var prefab = (GameObject)Resources.Load("HudPrefab/OneTimeSaleCanvas");
        if(prefab == null)
            return;

        var go = Instantiate<GameObject>(prefab);
        go.transform.SetAsLastSibling();

        var om = go.GetComponent<StarOneTimeSaleMenu>();
        om.SetupDialog_(evt);
    }

    private void SetupDialog_(StarOneTimeSaleManager.Event evt)
    {
        // currentEvent must be stored before SetupDialogMembers runs; Update does nothing while it
        // is still null.
        currentEvent = evt;
        SetupDialogMembers();

        // This runs even when SetupDialogMembers has just called Destroy for a missing IAP
        // product. Destroy is deferred to the end of the frame, so OnDestroy later removes this
        // entry again.
        BackKeyManager.Instance.AddToStack(this.gameObject, OnCancelButton);
    }

    /// <summary>
    /// This fills every widget from currentEvent in one pass. A non-empty specialSaleInfo selects
    /// the special video layout; anything else gets the normal priced layout. The reward items then
    /// feed the NPC and the reward strip.
    /// </summary>
    private void SetupDialogMembers()
    {
        var bannerMgr = GetComponent<StarEventTopImage>();
        if (bannerMgr != null)
        {
            bannerMgr.SetupDialogMembers(currentEvent.bannerInfo);
        }

        if (DescriptionText != null)
        {
            // The description is looked up by its hashed key, and a visible placeholder replaces
            // an empty or missing string.
            var descriptionStr = gtUnity.gtVariableTable.GetString(
                gtHelpers.Hash(currentEvent.desc));
            if (string.IsNullOrEmpty(descriptionStr))
                descriptionStr = "<missing event description>";
            DescriptionText.text = descriptionStr;
        }

        //---- lay out according to normal or special sale ------------------------------------

        var isSpecialSale = !string.IsNullOrEmpty(currentEvent.specialSaleInfo);

        // A special sale shows only the single banner frame; a normal sale shows the reward strip
        // and the countdown instead.
        Safe.SetActive(SingleRewardFrame, isSpecialSale);
        Safe.SetActive(RewardsFrame, !isSpecialSale);
        Safe.SetActive(TimeRemainingGroup, !isSpecialSale);

        if(isSpecialSale)
        {
            // Below playerLevelMin only the middle button shows, and it routes to OnCancelButton.
            // For example, at level 4 with a minimum of 5, cancel and buy are hidden.
            var canWatchSpecial = StarPlayerInfo.Instance.m_CurLevel >= currentEvent.playerLevelMin;

            Safe.SetActive(MiddleButton, !canWatchSpecial);
            Safe.SetActive(CancelButton, canWatchSpecial);
            Safe.SetActive(BuyButton, canWatchSpecial);
            Safe.SetActive(PercentOffDeal_OriginalPriceGroup, false);
            Safe.SetActive(PercentOffDeal_PctOffGroup, false);

            Safe.SetActive(IconSoftCurrency, false);
            Safe.SetActive(IconPremCurrency, false);
            Safe.SetActive(IconUnobCurrency, false);

            // Here the price label carries the watch-now caption, and no currency icon, original
            // price or percent off is shown.
            PercentOffDeal_CurrentPriceText.text = gtVariableTable.GetString("one_time_vid_watch_now");

            if(canWatchSpecial)
            {
                // Qualifying players get the special-sale text in place of the description set
                // above. This key is looked up directly, not hashed.
                DescriptionText.text = gtVariableTable.GetString(currentEvent.specialSaleDesc);
            }

            // The banner comes from the wevent bundle, with a loader component added if absent.
            // The image is turned white only when the load callback finds a sprite; until then it
            // keeps its existing color.
            if(!string.IsNullOrEmpty(currentEvent.specialSaleBanner))
            {
                var spriteBundle = SingleRewardImage.GetComponent<StarSpriteBundleLoader>();
                if(spriteBundle == null)
                    spriteBundle = SingleRewardImage.gameObject.AddComponent<StarSpriteBundleLoader>();
                var assetBundle = "wevent";
                var assetPath = "Assets/Exported/wevent/source/" + currentEvent.specialSaleBanner + ".png";
                spriteBundle.SetImage(assetBundle, currentEvent.specialSaleBanner, assetPath, () =>
                {
                    if(SingleRewardImage.sprite != null)
                        SingleRewardImage.color = Color.white;
                });
            }
        }
        else
        {
            // The middle button appears only when both its string key and its link are non-empty,
            // and it is labelled from the first child Text found.
            if(!string.IsNullOrEmpty(currentEvent.middleButton_stringkey) && !string.IsNullOrEmpty(currentEvent.middleButton_link))
            {
                Safe.SetActive(MiddleButton, true);
                var cancelButtonText = MiddleButton.GetComponentInChildren<Text>();
                if(cancelButtonText != null)
                    cancelButtonText.text = gtVariableTable.GetString(currentEvent.middleButton_stringkey);
            }
            else
            {
                Safe.SetActive(MiddleButton, false);
            }

            Safe.SetActive(CancelButton, true);
            Safe.SetActive(BuyButton, true);

            // At most one currency icon is turned on, and none is for Iap.
            Safe.SetActive(IconSoftCurrency, currentEvent.CurrencyType == StarOneTimeSaleManager.Event.ECurrencyType.Cash);
            Safe.SetActive(IconPremCurrency, currentEvent.CurrencyType == StarOneTimeSaleManager.Event.ECurrencyType.Prem);
            Safe.SetActive(IconUnobCurrency, currentEvent.CurrencyType == StarOneTimeSaleManager.Event.ECurrencyType.Unobtanium);

            // For a non-IAP sale the label shows analytics_price alone, while displayPriceText
            // also gets a currency token for the confirm dialog. For example, "500" with Prem
            // becomes "500 %prem%". Every type other than Prem and Unobtanium, Cash included, gets
            // %cash%.
            if (currentEvent.CurrencyType != StarOneTimeSaleManager.Event.ECurrencyType.Iap)
            {
                displayPriceText = currentEvent.analytics_price;
                PercentOffDeal_CurrentPriceText.text = displayPriceText;

                var currencySymbol = "";
                if (currentEvent.CurrencyType == StarOneTimeSaleManager.Event.ECurrencyType.Prem)
                    currencySymbol = " %prem%";
                else if (currentEvent.CurrencyType == StarOneTimeSaleManager.Event.ECurrencyType.Unobtanium)
                    currencySymbol = " %tc%";
                else
                    currencySymbol = " %cash%";

                displayPriceText += currencySymbol;
            }
            else
            {
                // If the store has no valid product (yet) for this country's IAP id, the popup is
                // destroyed before any price is shown; the sale stays for a later offer. Nothing
                // after this return runs for that popup.
                if (!AIAPManager.Instance.ValidProducts.ContainsKey(currentEvent.GetIapId(gtDevice.GetDeviceCountryCode())))
                {
                    Destroy(gameObject);
                    return;
                }

                // The store product's price string is used unchanged, for both the label and the
                // confirm dialog.
                displayPriceText = AIAPManager.Instance.ValidProducts[currentEvent.GetIapId(gtDevice.GetDeviceCountryCode())].Price;
                PercentOffDeal_CurrentPriceText.text = displayPriceText;
            }

            // The original price gets a leading $ when it lacks one, so "9.99" becomes "$9.99".
            // This code is reached only for a non-empty string, since index 0 is read.
            if (!string.IsNullOrEmpty(currentEvent.originalPrice))
            {
                Safe.SetActive(PercentOffDeal_OriginalPriceGroup, true);
                var originalPrice = currentEvent.originalPrice;
                if (originalPrice[0] != '$')
                    originalPrice = "$" + originalPrice;
                PercentOffDeal_OriginalPriceText.text = originalPrice;
            }
            else
            {
                Safe.SetActive(PercentOffDeal_OriginalPriceGroup, false);
            }

            // Percent off gets a trailing % when it lacks one, so "50" becomes "50%".
            if (!string.IsNullOrEmpty(currentEvent.percentOff))
            {
                Safe.SetActive(PercentOffDeal_PctOffGroup, true);
                var percentOff = currentEvent.percentOff;
                if (percentOff[percentOff.Length - 1] != '%')
                    percentOff = percentOff + "%";
                PercentOffDeal_PctOffText.text = percentOff;
            }
            else
            {
                Safe.SetActive(PercentOffDeal_PctOffGroup, false);
            }
        }

        // This collects reward keys for the player's gender, skipping empty keys and currency_
        // rewards, since those are shown as amounts rather than worn. CreateNPC filters the same
        // way again.
        var EquipItems = new List<string>();

        foreach (StarOneTimeSaleManager.Event.RewardItem item in currentEvent.rewardItems)
        {
            var clothingKey = (StarPlayerInfo.Instance.m_isBoy) ? item.rewardBoy : item.rewardGirl;
            if (string.IsNullOrEmpty(clothingKey))
                continue;
            if (clothingKey.StartsWith("currency_"))
                continue; // Special Golden Dice
            EquipItems.Add(clothingKey);
        }

        // hideSlots is split on commas with no trimming, so "a, b" yields "a" and " b". It stays
        // null when the field is empty.
        string[] hideSlots = null;
        if (!string.IsNullOrEmpty(currentEvent.hideSlots))
        {
            hideSlots = currentEvent.hideSlots.Split(',');
        }

        // Special sales replace the gendered NPC with the prefab id from this design variable. If
        // the variable is unset, the null default keeps the usual NPC.
        var alternateNpc = isSpecialSale ? DesignVariables.GetValue<string>("OneTimeSaleVideoBritneyPrefabId", null) : null;

        CreateNPC(AvatarMarker, gameObject, EquipItems, hideSlots, alternateNpc);

        // This runs after the NPC is built and fills the reward strip for a normal sale.
        UpdateDynamicItems();

        // Unless the sale demands an immediate choice, the cancel button reads as a close button
        // from the start, special sales included.
        if (!currentEvent.isImmediateChoice)
            CancelButtonText.text = gtVariableTable.GetString(gtHelpers.Hash("about_close"));
    }

    /// <summary>
    /// This builds the reward strip on the first call only; later calls just replace rewardPanels
    /// with a new, empty list. FirstRewardObject is the template and always becomes panel 0 with
    /// reward index 0. Each later reward with a non-empty key gets a copy. Nothing is built when
    /// RewardsFrame or FirstRewardObject is unset.
    /// </summary>
    private void UpdateDynamicItems()
    {
        var isInitial = isInitialUpdate;
        isInitialUpdate = false;

        rewardPanels = new List<StarOneTimeSaleMenuReward>(currentEvent.rewardItems.Count);

        if (RewardsFrame != null && FirstRewardObject != null)
        {
            // Copies are spaced in thirds along the line from the template to its mirror across x
            // = 0: copy n sits at start + (end - start) / 3 * n. With start.x = -300 the copies
            // land at -100, 100, 300, 500 and onward, continuing past the mirror point.
            var start = FirstRewardObject.transform.localPosition;
            var end = new Vector3(-start.x, start.y, start.z);

            if (isInitial)
            {
                StarOneTimeSaleMenuReward rewardBoxScript;

                // Setup the first reward box
                {
                    rewardBoxScript = FirstRewardObject.GetComponentInChildren<StarOneTimeSaleMenuReward>();
                    rewardBoxScript.StarEventMenu = this;
                    rewardBoxScript.WhichReward = 0;
                    rewardPanels.Add(rewardBoxScript);
                }

                var copiedPanelNumber = 1;
                for(int i = 1; i < currentEvent.rewardItems.Count; ++i)
                {
                    var item = currentEvent.rewardItems[i];
                    var rewardKey = (StarPlayerInfo.Instance.m_isBoy) ? item.rewardBoy : item.rewardGirl;

                    if(string.IsNullOrEmpty(rewardKey))
                        continue;

                    // Create a copy for reward(s) after the first one
                    var go = UnityEngine.Object.Instantiate<GameObject>(FirstRewardObject);
                    // Copies are named 1, 2, 3 and so on by their place in the strip, not by
                    // reward index.
                    go.name = copiedPanelNumber.ToString();
                    // Reparenting keeps the world transform, so the scale is reset to one and the
                    // position is set locally afterwards.
                    go.transform.parent = RewardsFrame;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = (start + (end - start) / 3 * (copiedPanelNumber));

                    rewardBoxScript = go.GetComponentInChildren<StarOneTimeSaleMenuReward>();
                    rewardBoxScript.StarEventMenu = this;
                    // WhichReward keeps the real reward index, so skipped rewards leave gaps. For
                    // rewards [a, empty, c], the panels hold indices 0 and 2.
                    rewardBoxScript.WhichReward = i;
                    rewardPanels.Add(rewardBoxScript);

                    ++copiedPanelNumber;
                }

                // Each panel is filled from its own reward entry, looked up through WhichReward.
                for(int i = 0; i < rewardPanels.Count; ++i)
                {
                    var rewardPanel = rewardPanels[i];
                    if((currentEvent.rewardItems != null) && (currentEvent.rewardItems.Count > 0))
                    {
                        rewardPanel.SetupDialogMembers(currentEvent.rewardItems[rewardPanel.WhichReward]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// This shows the two or three largest units. For example, 1 day 2 h 3 min 4 s gives "1d 2h
    /// 3m", and 0:05:09 gives "5m 9s". A negative span returns an empty string, and zero gives
    /// "0s".
    /// </summary>
    public static string GetTimerString(TimeSpan t)
    {
        if(t.Ticks < 0)
            return string.Empty;

        if(t.Days > 0)
            return string.Format("{0}d {1}h {2}m", t.Days, t.Hours, t.Minutes);
        else if(t.Hours > 0)
            return string.Format("{0}h {1}m {2}s", t.Hours, t.Minutes, t.Seconds);
        else if(t.Minutes > 0)
            return string.Format("{0}m {1}s", t.Minutes, t.Seconds);
        else
            return string.Format("{0}s", t.Seconds);
    }

    /// <summary>
    /// Each frame this refreshes the countdown, disables buying once when a normal sale expires,
    /// and drives the reward strip's back-and-forth scrolling when there are more than four
    /// rewards.
    /// </summary>
    private void Update()
    {
        if(currentEvent == null)
            return;

        // This is true for any special sale whatever the player's level, unlike the level check in
        // SetupDialogMembers.
        var canWatchSpecial = !string.IsNullOrEmpty(currentEvent.specialSaleInfo);

        var timerString = string.Empty;
        var currentTime = gtHelpers.GetCurrentTimeDateTime();

        if(TimeRemainingText != null)
        {
            // ----------  Update IAP timer ------------

            var timePassed = currentEvent.endTime.Value - currentTime;
            // A remaining span of zero or more is formatted; once past the end time, the localized
            // expired string shows instead.
            if(timePassed >= new TimeSpan(0))
            {
                timerString = StarOneTimeSaleMenu.GetTimerString(timePassed);
            }
            else
            {
                timerString = gtVariableTable.GetString(gtHelpers.Hash("general_event_expired"));
            }
            TimeRemainingText.text = timerString;
        }

        if(!canWatchSpecial)
        {
            // Has Event expired
            if(eventIsActive && currentTime >= currentEvent.endTime.Value)
            {
                // Special sales never expire here. For a normal sale, the first frame at or after
                // endTime turns cancel into close and disables buy. Clearing eventIsActive keeps
                // this from repeating.
                eventIsActive = false;

                CancelButtonText.text = gtVariableTable.GetString(gtHelpers.Hash("about_close"));
                BuyButton.interactable = false;
            }
        }

        // Update the viewer
        if(currentEvent.rewardItems.Count > 4)
        {
            // Update the position
            var velocity = RewardsScrollRect.velocity;

            // Update the velocity
            if(autoMoveDir == 1.0f)
            {
                // The direction flips when the normalized position reaches an end. While heading
                // toward 1, velocity drops by 30 per second down to -30. The other branch raises
                // it to +30, so a reversal from full speed takes two seconds.
                if(RewardsScrollRect.horizontalNormalizedPosition >= 1.0f)
                {
                    autoMoveDir = -1.0f;
                }

                if(RewardsScrollRect.velocity.x > -StarOneTimeSaleMenu.kTargetAutoMoveVel)
                {
                    velocity.x = Mathf.Max(velocity.x - StarOneTimeSaleMenu.kTargetAutoMoveAccel * Time.deltaTime, -StarOneTimeSaleMenu.kTargetAutoMoveVel);
                }
            }
            else
            {
                if(RewardsScrollRect.horizontalNormalizedPosition <= 0.0f)
                {
                    autoMoveDir = 1.0f;
                }

                // Update the velocity
                if(RewardsScrollRect.velocity.x < StarOneTimeSaleMenu.kTargetAutoMoveVel)
                {
                    // After the velocity is applied, a position outside 0 to 1 is nudged back
                    // inward by 0.02 per second.
                    velocity.x = Mathf.Min(velocity.x + StarOneTimeSaleMenu.kTargetAutoMoveAccel * Time.deltaTime, StarOneTimeSaleMenu.kTargetAutoMoveVel);
                }
            }

            // Apply the changes
            RewardsScrollRect.velocity = velocity;

            // correct
            if(RewardsScrollRect.horizontalNormalizedPosition > 1.0f)
                RewardsScrollRect.horizontalNormalizedPosition -= 0.02f * Time.deltaTime;
            else if(RewardsScrollRect.horizontalNormalizedPosition < 0.0f)
                RewardsScrollRect.horizontalNormalizedPosition += 0.02f * Time.deltaTime;
        }
    }

    /// <summary>
    /// This adds an NPC component to avatarMarker, or to the menu object when no marker is given,
    /// and starts it. It then treats child 0 of that node as the Spine figure. An alternate NPC
    /// gets plain initialization; otherwise the reward items are layered over the player's own
    /// customizations, with optional hidden slots.
    /// </summary>
    public static void CreateNPC(GameObject avatarMarker, GameObject menuObject,
        List<string> equipItems,
        string[] hideSlots = null, string alternateNpcId = null)
    {
        var IsBoy = StarPlayerInfo.Instance.m_isBoy;
        var NPC_Id = IsBoy ? "npc_boy" : "npc_girl";

        var isAlternate = !string.IsNullOrEmpty(alternateNpcId);
        if(isAlternate)
            NPC_Id = alternateNpcId;

        var npcSpecs = StarGameManager.Instance.GetComponent<StarNPCPrefabManager>().GetNPCPrefab(NPC_Id);
        var AddToParentNode = (avatarMarker != null) ? avatarMarker : menuObject;

        var npcComp = AddToParentNode.AddComponent<StarNPCComponent>();
        npcComp.NPCUniqueId = NPC_Id;
        npcComp.DisplayPrefab = npcSpecs.prefab;
        npcComp.NPC_Name = npcSpecs.name;
        npcComp.NPC_FameAmount = npcSpecs.fameRank;
        // Start is called directly because the Spine child is read right after it.
        npcComp.Start();

        var SpineComp = AddToParentNode.transform.GetChild(0).GetComponent<StarSpineComponent>();
        SpineComp.SetAnimationType("Idle");

        if(isAlternate)
        {
            SpineComp.Initialize(string.Empty);
        }
        else
        {
            // An existing override component is reused, or one is added. Items are appended to
            // that gender's override list, so a reused component keeps its earlier entries.
            var custOverride = AddToParentNode.GetComponent<StarCustomizationOverride>();
            if(custOverride == null)
                custOverride = AddToParentNode.AddComponent<StarCustomizationOverride>();

            var overrideCustomizations = (IsBoy) ? custOverride.boyOverrideCustomizations : custOverride.girlOverrideCustomizations;

            foreach (var item in equipItems)
            {
                if (string.IsNullOrEmpty(item))
                    continue;
                if (item.StartsWith("currency_"))
                    continue; // Special Golden Dice
                // Keys that yield no customization are skipped instead of failing.
                var customization = StarPlayerInfo.CreateCustomizationFromItemKey(item);
                if (customization == null)
                    continue;
                overrideCustomizations.Add(customization);
            }

            custOverride.OverrideCustomizations(SpineComp, StarPlayerInfo.Instance.m_PlayerCustomizations, hideSlots);
        }

        // When the menu has a Canvas, the figure uses the canvas's sorting layer one order above
        // it, so order 10 becomes 11 and the figure draws over the UI.
        var canvas = menuObject.GetComponent<Canvas>();
        if(canvas != null)
        {
            var foundSpineComp = SpineComp.gameObject;
            var skelRend = foundSpineComp.GetComponent<SkeletonRenderer>();
            skelRend.GetComponent<Renderer>().sortingLayerName = canvas.sortingLayerName;
            skelRend.GetComponent<Renderer>().sortingOrder = canvas.sortingOrder + 1;
        }
    }

    /// <summary>
    /// An immediate-choice sale that is still active asks for confirmation. "No" only hides the
    /// dialog; "yes" removes the sale through the manager and closes the popup. In every other case
    /// the popup closes without removing the sale.
    /// </summary>
    public void OnCancelButton()
    {
        if(currentEvent.IsSpecialSale && StarPlayerInfo.Instance.m_CurLevel >= currentEvent.playerLevelMin)
        {
            // make the analytics event about this subgame happen by simply
            // getting the MV menu to appear:
            SetVideoParams();
        }

        if(currentEvent != null && eventIsActive && currentEvent.isImmediateChoice)
        {
            var setupMessage = gtVariableTable.GetString("iap_ots_cancel_are_you_sure");
            StarDialogManager.Instance.SetupDialogDoubleButton(
                            gtVariableTable.GetString("iap_ots_confirm_cancel"),                                           /* title */
                            setupMessage,                                                                             /* description */
                            gtVariableTable.GetString("general_no"),                     /* BUTTON1 */
                            gtVariableTable.GetString("general_yes"),    /* BUTTON2 */
                            (obj) => // button 1 to continue browsing
                {
                    StarDialogManager.Instance.Hide();
                },
                            (obj) => // button 2 confirms the cancel
                {
                    StarOneTimeSaleManager.Instance.RemoveOneTimeSale(currentEvent);
                    StarDialogManager.Instance.Hide();
                    Destroy(gameObject);
                });
            StarDialogManager.Instance.Show();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// On a special sale this button is shown only below the level minimum and behaves as cancel.
    /// On a normal sale it logs an analytics event and opens middleButton_link.
    /// </summary>
    public void OnMiddleButton()
    {
        // Attempt to open the link or shift to the special sale.
        var isSpecialSale = !string.IsNullOrEmpty(currentEvent.specialSaleInfo);

        if (isSpecialSale)
        {
            OnCancelButton();
        }
        else if (!string.IsNullOrEmpty(currentEvent.middleButton_link))
        {
            StarAnalyticsEvents.JuicyLinkEvent();

            Application.OpenURL(currentEvent.middleButton_link);
        }
    }

    /// <summary>
    /// Buy stays disabled until the confirm dialog is cancelled or a purchase fails. A special sale
    /// skips the dialog: it records the unlock, copies the cached video filename and URL into
    /// variables, and changes to the watch_video scene.
    /// </summary>
    public void OnBuyButton()
    {
        if(currentEvent == null)
            return;

        // Prevent multiple clicks by different thumbs
        if(BuyButton != null)
            BuyButton.interactable = false;

        if (currentEvent.IsSpecialSale)
        {
            StarAnalyticsEvents.MusicVideoWatchEvent();

            SetVideoParams();

            string cachedVideoFileName;
            string cachedVideoUrl;
            StarOneTimeSaleManager.Instance.GetLastBritneyVideoVars(out cachedVideoFileName, out cachedVideoUrl);

            gtVariableTable.SetString("star_watch_video_filename", cachedVideoFileName);
            gtVariableTable.SetString("star_watch_video_url", cachedVideoUrl);

            gtGameManager.StartSceneTransition("watch_video");
            return;
        }

        // Purchases must go through the buy confirm screen.
        gtVariableTable.SetString("purchase_cost", displayPriceText);
        // Cancelling re-enables the buy button; confirming runs OnConfirmPurchase.
        PopupDialog.DoDialog(
            gtVariableTable.GetString("confirm_purchase_title"),
            gtVariableTable.FillInString("%confirm_purchase_body%"),
            gtVariableTable.GetString("confirm_purchase_cancel"),
            () =>
            {
                if(BuyButton != null)
                    BuyButton.interactable = true;
            },
            gtVariableTable.GetString("confirm_purchase_buy"),
            OnConfirmPurchase);
    }

    /// <summary>
    /// There are three routes. Non-IAP sales go through the manager, whose result is passed on as
    /// the success flag. In the editor an IAP sale succeeds at once without a store. On a device,
    /// an IAP id already in ManagedSkus closes the popup; otherwise the validator runs the purchase
    /// and reports back through the callback.
    /// </summary>
    private void OnConfirmPurchase()
    {
        if (currentEvent.CurrencyType != StarOneTimeSaleManager.Event.ECurrencyType.Iap)
        {
            var bErr = StarOneTimeSaleManager.Instance.AttemptNonIapPurchase(currentEvent);
            OnPackPurchaseComplete(bErr);
        }
        else if (Application.isEditor)
        {
            OnPackPurchaseComplete(true);
        }
        else
        {
            if (AIAPManager.Exists
                && AIAPManager.Instance.ManagedSkus.Contains(currentEvent.GetIapId(gtDevice.GetDeviceCountryCode())))
            {
                // They already bought this IAP so don't show it to them again.
                Destroy(gameObject);
                return;
            }

            // Let the user purchase in their preferred currency.
            string purchaseOrderId = currentEvent.GetIapId(gtDevice.GetDeviceCountryCode());

            StarIAPValidator.Instance.AttemptPurchase(
                purchaseOrderId,
                (success) =>
                {
                    OnPackPurchaseComplete(success);
                });
        }
    }

    /// <summary>
    /// This marks the sale's save record purchased when one is returned. Then, only when
    /// specialSaleInfo splits into exactly two comma-separated parts, it records the sale as the
    /// last unlocked special video and demands a save. For example, "a,b" qualifies, while "a"
    /// returns early with only the purchased flag set.
    /// </summary>
    void SetVideoParams()
    {
        var save = StarOneTimeSaleManager.GetOneTimeSaleSave(currentEvent.key, false);
        if(save != null)
        {
            save.purchased = true;
        }

        var enforceNativeParam = currentEvent.specialSaleInfo.Split(new char[] { ',' });
        if(enforceNativeParam == null || enforceNativeParam.Length != 2)
            return;

        StarPlayerInfo.Instance.m_OneTimeSales.lastUnlockedSpecialVideo = currentEvent.key;

        StarGameManager.Instance.DemandSave(false);
    }

    /// <summary>
    /// Success hands the event to the manager and closes the popup.
    /// </summary>
    void OnPackPurchaseComplete(bool success)
    {
        if(success)
        {
            StarOneTimeSaleManager.Instance.OnPackPurchaseComplete(currentEvent);
            Destroy(gameObject);
        }
        else
        {
            // Allow to re-click make a store purchase after a failure.
            if(BuyButton != null)
                BuyButton.interactable = true;
        }
    }
}
