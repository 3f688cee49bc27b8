/*
 * Builds and sends the game's analytics events. Most event methods create a fresh string-to-string
 * dictionary, fill it through the shared group helpers, and hand it to
 * StarAnalytics.AnalyticEvent; completed purchases go to StarAnalytics.LogIAP instead. The usual
 * fill order is the player-state fields, then the app version, then the test-group fields, then
 * any groups specific to the event. Player state is read from the StarPlayerInfo singleton, and
 * many events are sent only when its m_PlayerDataExists flag is set. Each helper uses
 * Dictionary.Add, so a helper may run only once per dictionary, and no two helpers used together
 * may share a key. The quest callbacks at the end pass quest-system event data on to the quest and
 * tutorial events.
 */
using System.Collections.Generic;
using UnityEngine;

public class StarAnalyticsEvents
{
    /// <summary>
    /// The outcomes a date chain can report. DateChainEvent turns each outcome into its own
    /// DATE_CHAIN_ event name.
    /// </summary>
    public enum DateChainOutcome
    {
        TRIGGERED,
        ACCEPTED,
        DECLINED,
        MISSED
    }


    /// <summary>
    /// Instances carry no state. Every method here is static, so callers use the class name
    /// directly.
    /// </summary>
    public StarAnalyticsEvents()
    {
    }

    /// <summary>
    /// Builds one key/value pair for analytics parameters.
    /// </summary>
    public static KeyValuePair<string, object> Param(string key, object obj)
    {
        return new KeyValuePair<string, object>(key, obj);
    }

    /// <summary>
    /// The string-only counterpart of Param, for parameter lists whose values are already text.
    /// </summary>
    public static KeyValuePair<string, string> KParam(string key, string val)
    {
        return new KeyValuePair<string, string>(key, val);
    }

    public static void AppStartEvent()
    {
    }

    public static void AppCrashEvent(string errorType)
    {
    }

    public static void SessionStartEvent()
    {
    }

    public static void SessionStopEvent()
    {
    }

    public static void GamePlayerInfoEvent()
    {
        // A new dictionary is made on each call. The group helpers add to it, and reusing a filled
        // dictionary would make Add throw on keys that are already present.
        Dictionary<string, string> data = new Dictionary<string, string>();

        // The player-state fields go in only when player data exists. The send below is gated on
        // the same flag, so whenever this event is sent it carries them.
        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // Sent only after player data has loaded.
        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // This uses the overload without a sub-label string; the projects-complete count and 0
            // fill the two integer slots.
            StarAnalytics.AnalyticEvent("GAME_PLAYER_INFO", "APP", "GAME_PLAYER_INFO", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
        }
    }

    public static void ABTestEvent(string testName, int testGroup)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        AddABGroup(ref data);

        // The test name becomes the event name. The test group number sits in the first integer
        // slot, where most events put the projects-complete count, and no player state is added.
        StarAnalytics.AnalyticEvent(testName, "APP", "AB_TEST", testGroup, 0, data);
    }

    public static void MusicLinkEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // This event is sent whether or not player data exists. Without that data, the dictionary
        // holds only ver, test_group and test_name.
        StarAnalytics.AnalyticEvent("CLICK_TO_ARTIST_STORE", "NAV", "CLICK_TO_ARTIST_STORE", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void JuicyLinkEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The layout matches MusicLinkEvent; only the event name and type strings differ.
        StarAnalytics.AnalyticEvent("CLICK_TO_PARTNER_STORE", "NAV", "CLICK_TO_PARTNER_STORE", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }


    // *********FIRST IAP SCREEN PARAMETERS**********
    // click add_currency button from menu
    public static void IAPAddCurrencyEvent(string linkLocation)
    {

        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // This first screen has no pack yet, so every IAP field is empty and iap_pack comes out as
        // "_0".
        AddIAPGroup(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, ref data);

        // IAP events are dropped when player data has not loaded yet.
        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // The caller's link location becomes the event name, so each location is reported
            // under its own name, with a cost of 0.
            StarAnalytics.AnalyticEvent(linkLocation, "IAP", "IAP_ADD_CURRENCY_CLICKED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
        }
    }


    // *********SECOND IAP SCREEN PARAMETERS**********
    // click a purchase button
    public static void IAPPurchaseClickedEvent(string iapOrigin, string iapPackName, string iapType, int cost, int iapAmount = 0)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // On a click, fail_code and iap_clickthru stay empty. With the default iapAmount of 0 and
        // a type of "gems", iap_pack comes out as "gems_0".
        AddIAPGroup(iapOrigin, string.Empty, iapPackName, iapType, string.Empty, iapAmount, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // The pack name reaches the event only as its name. The cost fills the second integer
            // slot.
            StarAnalytics.AnalyticEvent(iapPackName, "IAP", "IAP_PURCHASE_CLICKED", StarPlayerInfo.Instance.m_ProjectsComplete, cost, data);
        }
    }


    // *********SECOND IAP SCREEN PARAMETERS**********
    // click cancel - no fail code
    public static void IAPCancelClickedEvent(string iapOrigin, string iapPackName, string iapType, int cost, int iapAmount = 0)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The fields match IAPPurchaseClickedEvent; only the event type IAP_CANCEL_CLICKED tells a
        // cancel from a purchase click.
        AddIAPGroup(iapOrigin, string.Empty, iapPackName, iapType, string.Empty, iapAmount, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            StarAnalytics.AnalyticEvent(iapPackName, "IAP", "IAP_CANCEL_CLICKED", StarPlayerInfo.Instance.m_ProjectsComplete, cost, data);
        }
    }


    // *********SPECIAL IAP SCREEN PARAMETERS**********
    // purchase failure
    public static void IAPFailEvent(string iapOrigin, string iapPackName, string iapType, string iapError, int cost, int iapAmount = 0)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The error string is the one IAP field that differs from the click events, and it lands
        // in fail_code.
        AddIAPGroup(iapOrigin, iapError, iapPackName, iapType, string.Empty, iapAmount, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            StarAnalytics.AnalyticEvent(iapPackName, "IAP", "IAP_FAIL", StarPlayerInfo.Instance.m_ProjectsComplete, cost, data);
        }
    }


    // *********THIRD IAP SCREEN PARAMETERS**********
    // purchase success
    public static void IAPSuccessEvent(string iapOrigin, string iapPackName, string iapType, decimal cost_dollars, int iapAmount = 0)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The IAP group is built here as for the other IAP events, but it is handed to LogIAP
        // together with the dollar cost.
        AddIAPGroup(iapOrigin, string.Empty, iapPackName, iapType, string.Empty, iapAmount, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // Successful purchases go through LogIAP with the dollar cost and balances, not
            // AnalyticEvent, and only once player data exists.
            StarAnalytics.LogIAP(cost_dollars, iapPackName, Application.loadedLevelName, string.Empty, string.Empty, StarPlayerInfo.Instance.m_Prem,
                StarPlayerInfo.Instance.m_Cash, (int)StarPlayerInfo.Instance.m_GameTime, data);
        }
    }


    // *********SPECIAL IAP SCREEN PARAMETERS**********
    // "ooc" for low balance OOC
    public static void IAPOOCEvent(string iapOrigin, string iapPackName, int amountNeeded, string iapType, int cost, int iapAmount = 0)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The fields match the click events. The out-of-currency case is told apart only by the
        // IAP_OOC event type.
        AddIAPGroup(iapOrigin, string.Empty, iapPackName, iapType, string.Empty, iapAmount, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            StarAnalytics.AnalyticEvent(iapPackName, "IAP", "IAP_OOC", StarPlayerInfo.Instance.m_ProjectsComplete, cost, data);
        }
    }


    // CURRENCY LOGGING
    public static void SinkEvent(string cur, string sinkGrandCategory, string sinkCategory, string sinkName, int amount, string destination)
    {
        // A zero amount is skipped so no empty currency movement is logged.
        if (amount == 0)
        {
            return;
        }

        // Every branch below assigns this, so it ends up empty only when cur itself is empty.
        string currencyName = string.Empty;

        // Internal currency names are mapped to the short codes used in event names: cash becomes
        // SC, prem HC, third TC; any other name passes through unchanged.
        if (cur == "cash")
        {
            currencyName = "SC";
        }
        else if (cur == "prem")
        {
            currencyName = "HC";
        }
        else if (cur == "third")
        {
            currencyName = "TC";
        }
        else
        {
            currencyName = cur;
        }

        // Example: cur "prem", amount 30 and m_TimesMonetized 0 give the type "HC_SINK", the
        // sub-label "NONPAYERS", a cur field of "HC" and an amt of "30".
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // Sink events fill item, item_category, cur, amt and dest and leave both source fields
        // empty; SourceEvent fills the other set.
        AddEcoGroup(string.Empty, string.Empty, sinkName, sinkCategory, currencyName, amount, destination, ref data);

        // Unlike the other events, this one is sent even when no player data exists, and it is
        // split into PAYERS or NONPAYERS by whether the player has ever monetized.
        StarAnalytics.AnalyticEvent(sinkGrandCategory, "ECO", currencyName + "_SINK", StarPlayerInfo.Instance.m_TimesMonetized > 0 ? "PAYERS" : "NONPAYERS", StarPlayerInfo.Instance.m_ProjectsComplete, amount, data);
    }


    /// <summary>
    /// Logs a currency source with the same currency-code mapping as SinkEvent. Unlike SinkEvent,
    /// it is gated on player data and has no payer split.
    /// </summary>
    public static void SourceEvent(string cur, string sourceType, string source, int amount)
    {
        // A zero amount is skipped so no empty source is logged.
        if (amount == 0)
        {
            return;
        }

        string currencyName = string.Empty;

        // Example: "cash" gives "SC", so the event type below becomes "SC_SOURCE"; an unmapped
        // name such as "tokens" gives "tokens_SOURCE".
        if (cur == "cash")
        {
            currencyName = "SC";
        }
        else if (cur == "prem")
        {
            currencyName = "HC";
        }
        else if (cur == "third")
        {
            currencyName = "TC";
        }
        else
        {
            currencyName = cur;
        }

        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // Only source_type, source, cur and amt carry values here; item, item_category and dest
        // are empty strings.
        AddEcoGroup(sourceType, source, string.Empty, string.Empty, currencyName, amount, string.Empty, ref data);

        // Source events are sent only after player data has loaded.
        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // The source string serves as both the event name and the source field, and the amount
            // fills the second integer slot.
            StarAnalytics.AnalyticEvent(source, "ECO", currencyName + "_SOURCE", StarPlayerInfo.Instance.m_ProjectsComplete, amount, data);
        }
    }


    // ITEM_RECOMMEND
    public static void ItemRecommendEvent(string sinkCategory, string sinkName, int amount)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // Only sinkName, sinkCategory and amount are recorded. The cur field is empty because no
        // currency is named.
        AddEcoGroup(string.Empty, string.Empty, sinkName, sinkCategory, string.Empty, amount, string.Empty, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // The amount stays in amt, while the event's own integer value is 0.
            StarAnalytics.AnalyticEvent("ITEM_RECOMMEND", "ECO", "ITEM_RECOMMEND", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
        }
    }


    // ITEM_RECOMMEND_CLICKED
    public static void ItemRecommendClickedEvent(string sinkCategory, string sinkName, int amount)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The fields are the same as in ItemRecommendEvent, so a recommendation and its click
        // carry matching item data.
        AddEcoGroup(string.Empty, string.Empty, sinkName, sinkCategory, string.Empty, amount, string.Empty, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            StarAnalytics.AnalyticEvent("ITEM_RECOMMEND_CLICKED", "ECO", "ITEM_RECOMMEND_CLICKED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
        }
    }


    // CHARM_DECISION
    public static void CharmDecisionEvent(string ChatFile, int choiceIndex, bool charmChosen, int amount)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The currency is written as lowercase "hc" here, unlike the uppercase codes that
        // SinkEvent and SourceEvent produce.
        AddEcoGroup(string.Empty, string.Empty, string.Empty, string.Empty, "hc", amount, string.Empty, ref data);
        // charmChosen becomes 1 or 0 in charmed, and amount is recorded twice, as amt and as
        // charm_cost.
        AddCharmGroup(ChatFile, choiceIndex, charmChosen ? 1 : 0, amount, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // The value slot carries 1 when charm was chosen and 0 otherwise, not the cost; the
            // cost is in charm_cost.
            StarAnalytics.AnalyticEvent(ChatFile, "ECO", "CHARM_DECISION", StarPlayerInfo.Instance.m_ProjectsComplete, charmChosen ? 1 : 0, data);
        }
    }


    public static void ItemSourceEvent(string itemCat, string sourceType, string source, string itemId, int amount, string recipient = "player")
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The item id goes into the cur field and the recipient into dest; with the default
        // recipient, dest is "player". sourceType and source fill the source fields.
        AddEcoGroup(sourceType, source, string.Empty, itemCat, itemId, amount, recipient, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            // This uses the overload with a sub-label: the category is the event name and the item
            // id is the sub-label.
            StarAnalytics.AnalyticEvent(itemCat, "ECO", "ITEM_SOURCE", itemId, StarPlayerInfo.Instance.m_ProjectsComplete, amount, data);
        }
    }


    public static void ItemSinkEvent(string itemCat, string itemId, int amount, string dest = "")
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The category appears only as the event name, and item_category stays empty. dest
        // defaults to an empty string.
        AddEcoGroup(string.Empty, string.Empty, string.Empty, string.Empty, itemId, amount, dest, ref data);

        if (StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            StarAnalytics.AnalyticEvent(itemCat, "ECO", "ITEM_SINK", itemId, StarPlayerInfo.Instance.m_ProjectsComplete, amount, data);
        }
    }

    public static void MissionStartedEvent(string projectName, bool bonusGained, string projectType, string associatedQuestName)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        // The project type becomes the mt field, in place of the fixed "OTHER" that most events
        // pass.
        AddPlayerStateGroup(projectType, ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The project name fills pid and the associated quest fills qid, so both identifiers
        // travel with the mission event.
        AddMIDGroup(projectName, ref data);
        AddProgressionInfoGroup(associatedQuestName, ref data);

        // Mission start records only whether a style bonus was earned, as a label rather than a
        // number.
        data.Add("bonus", bonusGained ? "bonus_earned" : "no_style_bonus");
        // This send is not gated on player data. Without that data, only the version, test-group,
        // pid, qid and bonus fields are sent.
        StarAnalytics.AnalyticEvent(projectType, "PROG", "MISSION_STARTED", projectName, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void MissionCompletedEvent(string projectName, int stars, int style, int npcCount, string guestInfo, int npcCash, int npcSales, string consumable, string projectType, int energyUsed, string associatedQuestName)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup(projectType, ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        AddMIDGroup(projectName, ref data);
        AddProgressionInfoGroup(associatedQuestName, ref data);
        // Adds the project results. The integer arguments are written as decimal text, while
        // guestInfo and consumable pass through unchanged as npc_invited and cons_used.
        AddProjectInfoGroup(stars, style, npcCount, guestInfo, npcCash, npcSales, consumable, energyUsed, ref data);

        // The project type is the event name and the project name is the sub-label, matching
        // MissionStartedEvent so the two can be paired.
        StarAnalytics.AnalyticEvent(projectType, "PROG", "MISSION_COMPLETED", projectName, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void TutorialStepCompleteEvent(string stepName, int stepID)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The step name is stored as tid and is also used as the event name below.
        AddTutorialInfoGroup(stepName, ref data);

        // stepID fills the first integer slot, where most other events put the projects-complete
        // count.
        StarAnalytics.AnalyticEvent(stepName, "PROG", "TUTORIAL_STEP_COMPLETED", stepID, 0, data);
    }

    public static void LevelUpEvent(int newLevel)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The new level is the second integer. When player data exists, pl separately holds
        // m_CurLevel as read at call time.
        StarAnalytics.AnalyticEvent("LEVEL_UP", "PROG", "LEVEL_UP", StarPlayerInfo.Instance.m_ProjectsComplete, newLevel, data);
    }

    public static void TieredSpenderEvent(int tierLevel, string eventName, string eventType, int cost, string costRange)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // Records the spender tier, event name and type, amount spent and range text as pl_ts,
        // ts_event, ts_type, ts_spent and ts_lvlr.
        AddTieredSpenderGroup(tierLevel, eventName, eventType, cost, costRange, ref data);


        // All the detail lives in the dictionary. The event name and type are both "TS" and the
        // sub-label is empty.
        StarAnalytics.AnalyticEvent("TS", "PROG", "TS", string.Empty, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }


    public static void FameUpEvent(int fameTier)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("OTHER", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The fame tier is the second integer, while the player-state fame field holds m_CurFame
        // separately.
        StarAnalytics.AnalyticEvent("FAME_UP", "PROG", "FAME_UP", StarPlayerInfo.Instance.m_ProjectsComplete, fameTier, data);
    }

    public static void QuestStartedEvent(string questCat, string questName)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        // mt is set to "quest" here and in QuestCompletedEvent, instead of "OTHER" or "other".
        AddPlayerStateGroup("quest", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The quest name is written as both pid and qid, and it is also the sub-label below.
        AddMIDGroup(questName, ref data);
        AddProgressionInfoGroup(questName, ref data);

        StarAnalytics.AnalyticEvent(questCat, "PROG", "QUEST_STARTED", questName, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void QuestCompletedEvent(string questCat, string questName)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("quest", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        AddMIDGroup(questName, ref data);
        AddProgressionInfoGroup(questName, ref data);

        // This mirrors QuestStartedEvent field for field; only the event type differs.
        StarAnalytics.AnalyticEvent(questCat, "PROG", "QUEST_COMPLETED", questName, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void MusicVideoWatchEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        // Lowercase "other" is passed from here on, while the earlier events pass "OTHER". mt
        // stores whichever string is given, exactly as given.
        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        StarAnalytics.AnalyticEvent("EXCLUSIVE_VIDEO_POP", "PROG", "EXCLUSIVE_VIDEO_POP", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void MusicVideoReplayEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The fields are the same as in MusicVideoWatchEvent, under the EXCLUSIVE_VIDEO_MENU name.
        StarAnalytics.AnalyticEvent("EXCLUSIVE_VIDEO_MENU", "PROG", "EXCLUSIVE_VIDEO_MENU", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    /// <summary>
    /// Maps the outcome to its event name, adds the contact's index and relationship level, and
    /// uses the source project name as the sub-label.
    /// </summary>
    public static void DateChainEvent(DateChainOutcome status, StarContactManager.ContactDefinition dateChainNPC, string dateChainSourceProjectName, string missedReason = "")
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        // TRIGGERED is the default, so any outcome not matched below is logged as triggered.
        string eventName = "DATE_CHAIN_TRIGGERED";
        if (status == DateChainOutcome.ACCEPTED) { eventName = "DATE_CHAIN_ACCEPTED"; }
        else if (status == DateChainOutcome.DECLINED) { eventName = "DATE_CHAIN_DECLINED"; }
        else if (status == DateChainOutcome.MISSED) { eventName = "DATE_CHAIN_MISSED"; }
        
        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The relationship level is read from the contact when the event fires, so it reflects the
        // level at that moment.
        AddDateChainGroup(dateChainNPC.npcIndex, dateChainNPC.GetRelationshipLevelIndex(), ref data);

        // The missed_type field is added only for missed outcomes; other outcomes never carry it.
        if (status == DateChainOutcome.MISSED)
        {
            AddDateChainMissedGroup(missedReason, ref data);
        }

        // An empty or null source project name is replaced by "proj_name_lost" so the field is
        // never blank.
        string sourceProjectLabel = string.IsNullOrEmpty(dateChainSourceProjectName) ? "proj_name_lost" : dateChainSourceProjectName;
        
        // The event name string fills both the name and the type slots; for example, MISSED sends
        // DATE_CHAIN_MISSED in both.
        StarAnalytics.AnalyticEvent(eventName, "PROG", eventName, sourceProjectLabel, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void FriendInviteEvent(string friendOrigin)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The invite origin is the event name, so each origin is reported under its own name.
        StarAnalytics.AnalyticEvent(friendOrigin, "SOCIAL", "FRIEND_INVITE", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void FriendAcceptEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // Only the common groups are sent; the event carries no friend-specific fields.
        StarAnalytics.AnalyticEvent("FRIEND_ACCEPT", "SOCIAL", "FRIEND_ACCEPT", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void FriendDeclineEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // This matches FriendAcceptEvent apart from the name and type.
        StarAnalytics.AnalyticEvent("FRIEND_DECLINE", "SOCIAL", "FRIEND_DECLINE", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void AlbumCreatedEvent(bool customArt, bool customTitle, bool customGenre, int baseSale)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        // The album launch group is added before the test-group fields. Order matters only for key
        // clashes, and these keys do not overlap.
        AddAlbumLaunchGroup(customArt, customTitle, customGenre, baseSale, ref data);
        AddABGroup(ref data);
        StarAnalytics.AnalyticEvent("ALBUM_CREATED", "SOCIAL", "ALBUM_CREATED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void AlbumResharedEvent(bool isFriend)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        // An isFriend of true gives locality "friend"; false gives "rebroadcast".
        AddAlbumActionedGroup(isFriend, ref data);
        AddABGroup(ref data);
        StarAnalytics.AnalyticEvent("ALBUM_RESHARED", "SOCIAL", "ALBUM_RESHARED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void AlbumLikedEvent(bool isFriend)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        // This uses the same locality field as AlbumResharedEvent.
        AddAlbumActionedGroup(isFriend, ref data);
        AddABGroup(ref data);
        StarAnalytics.AnalyticEvent("ALBUM_LIKED", "SOCIAL", "ALBUM_LIKED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void AlbumEndedEvent(long votes)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        // votes is a long, so the full count is written as text with no narrowing.
        AddAlbumEndedGroup(votes, ref data);
        AddABGroup(ref data);
        StarAnalytics.AnalyticEvent("ALBUM_ENDED", "SOCIAL", "ALBUM_ENDED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void ConsumableInviteEvent(string consumableType, string invitedPlayerID, int openSlots, int chosenSlot)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The open slot count and chosen slot come from the caller here. ConsumableAcquiredEvent
        // reads them from the invite buttons instead.
        AddConsumablesInviteGroup(openSlots, chosenSlot, ref data);
        // The invited player's id is the sub-label and the consumable type is the event name.
        StarAnalytics.AnalyticEvent(consumableType, "SOCIAL", "CONSUMABLE_INVITE", invitedPlayerID, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void ConsumableAcceptedEvent(string consumableType, string hostPlayerID, int timeRemaining)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // Only the remaining time is added, as slot_timer, and the host's id is passed as the
        // sub-label.
        AddConsumablesTimeGroup(timeRemaining, ref data);
        StarAnalytics.AnalyticEvent(consumableType, "SOCIAL", "CONSUMABLE_ACCEPTED", hostPlayerID, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void ConsumableAcquiredEvent(string consumableType, int timeRemaining, int inviteSlot)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        AddConsumablesTimeGroup(timeRemaining, ref data);
        // The open slot count and invited player id are read from the invite buttons at call time,
        // so call this before the slot is cleared.
        AddConsumablesInviteGroup(HousePartyInviteButton.NumOpenSlots(), inviteSlot, ref data);
        StarAnalytics.AnalyticEvent(consumableType, "SOCIAL", "CONSUMABLE_ACQUIRED", HousePartyInviteButton.getInvitedPlayerIdBySlot(inviteSlot), StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void ConsumableExpiredEvent(string consumableType, bool didHostReceiveResponse, int inviteSlot)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // Open slots are read from the invite buttons at call time, as in ConsumableAcquiredEvent,
        // so the count reflects the slots at that moment.
        AddConsumablesInviteGroup(HousePartyInviteButton.NumOpenSlots(), inviteSlot, ref data);
        
        // The flag maps to "no_acquire" when the host got a response and "no_response" otherwise.
        string res = didHostReceiveResponse ? "no_acquire" : "no_response";
        StarAnalytics.AnalyticEvent(consumableType, "SOCIAL", "CONSUMABLE_EXPIRED", res, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void ConsumableMenuOpenedEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // This uses the NAV category, as the two store link events do.
        StarAnalytics.AnalyticEvent("CONSUMABLE_MENU_OPEN", "NAV", "CONSUMABLE_MENU_OPEN", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void GiftReceivedEvent(string clothesCat, string clothesName)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The clothes category is the event name and the item name is the sub-label; no extra
        // group is added.
        StarAnalytics.AnalyticEvent(clothesCat, "SOCIAL", "GIFT_RECEIVED", clothesName, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void GuildCreateEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // This event has no member_count, unlike the join and leave events.
        StarAnalytics.AnalyticEvent("GUILD_CREATED", "SOCIAL", "GUILD_CREATED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void GuildJoinEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // member_count is the guild_count value stored at call time, or 0 if none is stored.
        AddGuildGroup(ref data);
        StarAnalytics.AnalyticEvent("GUILD_JOINED", "SOCIAL", "GUILD_JOINED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void GuildLeaveEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // This matches GuildJoinEvent apart from the name and type.
        AddGuildGroup(ref data);
        StarAnalytics.AnalyticEvent("GUILD_LEAVE", "SOCIAL", "GUILD_LEAVE", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void AlbumShareEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        StarAnalytics.AnalyticEvent("ALBUM_SHARED", "SOCIAL", "ALBUM_SHARED", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void iosShareToEvent(string dest)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);

        // The share destination is passed as the sub-label.
        StarAnalytics.AnalyticEvent("ALBUM_IOS_SHARED_SUCCESS", "SOCIAL", "ALBUM_IOS_SHARED_SUCESS", dest, StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
        
    }

    public static void AlbumPromoteEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // Only the common groups are sent, with the projects-complete count and 0.
        StarAnalytics.AnalyticEvent("SONG_PROMOTE", "SOCIAL", "SONG_PROMOTE", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void GlobalChatEvent()
    {

        // The next-allowed time is stored as a float because PlayerPrefs has no unsigned or long
        // setter; 0 (nothing stored yet) means the event has never been sent and is always
        // allowed.
        uint nextAllowedTime = (uint)PlayerPrefs.GetFloat("global_chat_event", 0);
        // Example: with 5000 stored and a current time of 4999, the method returns without
        // sending; at 5000 or later, the event is sent and the stored time moves a day ahead.
        if (nextAllowedTime != 0 && gtHelpers.GetCurrentTimeSeconds() < nextAllowedTime)
        {
            return;
        }

        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        StarAnalytics.AnalyticEvent("GLOBAL_CHAT", "SOCIAL", "GLOBAL_CHAT", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);

        // Rate limit: at most one GLOBAL_CHAT event per day; the window starts when this event is
        // sent, not at a fixed time of day.
        nextAllowedTime = gtHelpers.GetCurrentTimeSeconds() + gtHelpers.daySeconds;
        // The stored time is written only after a send, so calls that are skipped never push the
        // window forward.
        PlayerPrefs.SetFloat("global_chat_event", nextAllowedTime);

    }

    public static void GuildChatEvent()
    {
        // Same once-a-day limit as GlobalChatEvent, under its own PlayerPrefs key so guild and
        // global chat are limited independently.
        uint nextAllowedTime = (uint)PlayerPrefs.GetFloat("guild_chat_event", 0);
        if (nextAllowedTime != 0 && gtHelpers.GetCurrentTimeSeconds() < nextAllowedTime)
        {
            return;
        }

        Dictionary<string, string> data = new Dictionary<string, string>();

        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // Unlike global chat, guild chat also carries member_count.
        AddGuildGroup(ref data);
        StarAnalytics.AnalyticEvent("GUILD_CHAT", "SOCIAL", "GUILD_CHAT", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);

        // The next window opens one day after this send; calls before then return without logging
        // anything.
        nextAllowedTime = gtHelpers.GetCurrentTimeSeconds() + gtHelpers.daySeconds;
        PlayerPrefs.SetFloat("guild_chat_event", nextAllowedTime);
    }

    public static void AdDisplayEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The three ad events share the AD category and this same type literal; only the event
        // name tells them apart.
        StarAnalytics.AnalyticEvent("AD_DISPLAY", "AD", "[ad_partner]", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void AdClickedEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The layout matches AdDisplayEvent, under the AD_CLICKED name.
        StarAnalytics.AnalyticEvent("AD_CLICKED", "AD", "[ad_partner]", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    public static void AdConversionEvent()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        AddPlayerStateGroup("other", ref data);
        AddVersionGroup(ref data);
        AddABGroup(ref data);
        // The layout matches AdDisplayEvent, under the AD_CONVERSION name.
        StarAnalytics.AnalyticEvent("AD_CONVERSION", "AD", "[ad_partner]", StarPlayerInfo.Instance.m_ProjectsComplete, 0, data);
    }

    // ********************
    // ***EVENT GROUPINGS**
    // ********************

    private static void AddGuildGroup(ref Dictionary<string, string> dataIn)
    {
        // The member count comes from the stored guild count and is 0 when none is stored.
        dataIn.Add("member_count", PlayerPrefs.GetInt("guild_count", 0).ToString());
    }

    private static void AddABGroup(ref Dictionary<string, string> dataIn)
    {
        // Test group and case names are added to every event so results can be split by test.
        dataIn.Add("test_group", StarGameDataDownload.TestGroupNames());
        // The test case names are read at each call, so every event reflects the test setup
        // current at that time.
        dataIn.Add("test_name", StarGameDataDownload.TestCasesNames());
    }

    private static void AddMIDGroup(string misName, ref Dictionary<string, string> dataIn)
    {
        // Mission and quest events both store their identifier under pid.
        dataIn.Add("pid", misName);
    }

    private static void AddCharmGroup(string charmFile, int choiceIndex, int charmed, int charmCost, ref Dictionary<string, string> dataIn)
    {
        // The charm file and index are stored as given, and charmed holds the 1 or 0 that the
        // caller works out.
        dataIn.Add("charm_file", charmFile);
        dataIn.Add("choice_index", choiceIndex.ToString());
        dataIn.Add("charmed", charmed.ToString());
        dataIn.Add("charm_cost", charmCost.ToString());
    }

    /// <summary>
    /// Each key is added with Add, so this can be called only once per dictionary.
    /// </summary>
    private static void AddEcoGroup(string sourceType, string source, string item, string itemCat, string cur, int amt, string dest, ref Dictionary<string, string> dataIn)
    {
        dataIn.Add("source_type", sourceType);
        dataIn.Add("source", source);
        dataIn.Add("item", item);
        dataIn.Add("item_category", itemCat);
        dataIn.Add("cur", cur);
        // amt is the only numeric field here; the rest are stored as given, empty strings
        // included.
        dataIn.Add("amt", amt.ToString());
        dataIn.Add("dest", dest);
    }

    private static void AddIAPGroup(string iapOrigin, string failCode, string iapPack, string iapType, string iapClickthru, int iapAmount, ref Dictionary<string, string> dataIn)
    {
        dataIn.Add("iap_origin", iapOrigin);
        // Among the callers here, fail_code is non-empty only from IAPFailEvent.
        dataIn.Add("fail_code", failCode);
        // iap_pack is built from the type and amount, e.g. type "gems" with amount 50 gives
        // "gems_50"; the pack name argument is not stored here.
        dataIn.Add("iap_pack", iapType + "_" + iapAmount);
        dataIn.Add("iap_type", iapType);
        // Every caller here passes an empty clickthru.
        dataIn.Add("iap_clickthru", iapClickthru);
    }

    private static void AddAlbumActionedGroup(bool fromFriend, ref Dictionary<string, string> dataIn)
    {
        dataIn.Add("locality", fromFriend ? "friend" : "rebroadcast");
    }

    private static void AddAlbumEndedGroup(long votes, ref Dictionary<string, string> dataIn)
    {
        dataIn.Add("votes", votes.ToString());
    }

    private static void AddAlbumLaunchGroup(bool customArt, bool customTitle, bool customGenre, int baseSale, ref Dictionary<string, string> dataIn)
    {
        // Example: art false, title true and genre false give custom_art "default", custom_title
        // "customized" and custom_genre "random".
        dataIn.Add("custom_art", customArt ? "customized" : "default");
        dataIn.Add("custom_title", customTitle ? "customized" : "random");
        dataIn.Add("custom_genre", customGenre ? "customized" : "random");
        // The base sale number is written under the plural key base_sales.
        dataIn.Add("base_sales", baseSale.ToString());
    }


    /// <summary>
    /// Every key is added with Dictionary.Add, so this must run before any other group that could
    /// use the same key and at most once per dictionary, or Add throws on the duplicate.
    /// </summary>
    private static void AddPlayerStateGroup(string eventType, ref Dictionary<string, string> dataIn, string promoID = "")
    {
        // With no player data nothing is added, so events built before data loads carry only the
        // version and test-group fields.
        if (!StarPlayerInfo.Instance.m_PlayerDataExists)
        {
            return;
        }

        // With player data present, every call adds this same fixed key set; only mt and promoid
        // come from the arguments.
        dataIn.Add("hm", StarPlayerInfo.Instance.m_TimesMonetized.ToString());
        dataIn.Add("totrev", StarPlayerInfo.Instance.m_TotalRevenue.ToString());
        dataIn.Add("hc", StarPlayerInfo.Instance.m_Prem.ToString());
        dataIn.Add("sc", StarPlayerInfo.Instance.m_Cash.ToString());
        dataIn.Add("tc", StarPlayerInfo.Instance.m_ThirdCurrency.ToString());
        dataIn.Add("ener", StarPlayerInfo.Instance.m_CurEnergy.ToString());
        dataIn.Add("pl", StarPlayerInfo.Instance.m_CurLevel.ToString());
        dataIn.Add("exp", StarPlayerInfo.Instance.m_CurXP.ToString());
        dataIn.Add("fame", StarPlayerInfo.Instance.m_CurFame.ToString());
        dataIn.Add("style", StarPlayerInfo.Instance.m_CurStyle.ToString());
        // Gender is one letter: m when m_isBoy is set, f otherwise.
        dataIn.Add("gender", (StarPlayerInfo.Instance.m_isBoy ? "m" : "f"));
        dataIn.Add("mid", StarPlayerInfo.Instance.m_ProjectsComplete.ToString());
        dataIn.Add("mt", eventType);
        // Tier is projects completed divided by 25, rounded up: 0 gives 0, 1 to 25 give 1, 26
        // gives 2.
        dataIn.Add("tier", Mathf.CeilToInt(StarPlayerInfo.Instance.m_ProjectsComplete / 25f).ToString());
        dataIn.Add("tig", StarPlayerInfo.Instance.m_GameTime.ToString());
        // gf is the number of entries in the local friend id list, not the ids themselves.
        dataIn.Add("gf", StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs.Count.ToString());
        // plyrid comes from the network manager's current user, not from StarPlayerInfo.
        dataIn.Add("plyrid", NetworkManager.Instance.userInfo.m_User.zenmetorId);
        // No caller here passes promoID, so promoid is stored as an empty string.
        dataIn.Add("promoid", promoID);
        dataIn.Add("songs", StarPlayerInfo.Instance.GetSongCount().ToString());

        // The four consumable counters map as follows: Date to cons_date, Hang to cons_hangout,
        // Prof to cons_fans and Promo to cons_sales.
        dataIn.Add("cons_date", StarPlayerInfo.Instance.m_NumConsumeDate.ToString());
        dataIn.Add("cons_hangout", StarPlayerInfo.Instance.m_NumConsumeHang.ToString());
        dataIn.Add("cons_fans", StarPlayerInfo.Instance.m_NumConsumeProf.ToString());
        dataIn.Add("cons_sales", StarPlayerInfo.Instance.m_NumConsumePromo.ToString());
    }

    private static void AddProgressionInfoGroup(string QuestId, ref Dictionary<string, string> dataIn)
    {
        // The quest id goes under qid; quest events pass the quest name here and mission events
        // pass the associated quest.
        dataIn.Add("qid", QuestId);
    }

    private static void AddProjectInfoGroup(int stars, int style, int npcCount, string guestInfo, int npcCash, int npcSales, string consUsed, int energyUsed,
        ref Dictionary<string, string> dataIn)
    {
        // stars is written as decimal text.
        dataIn.Add("stars", stars.ToString());
        // The key "bonus" is also added by MissionStartedEvent; both go into a single dictionary
        // only if the two are ever combined, which would make Add throw.
        dataIn.Add("bonus", style.ToString());
        dataIn.Add("npc_count", npcCount.ToString());
        dataIn.Add("npc_invited", guestInfo);
        dataIn.Add("npc_cash", npcCash.ToString());
        dataIn.Add("npc_sales", npcSales.ToString());
        dataIn.Add("nrg_used", energyUsed.ToString());
        dataIn.Add("cons_used", consUsed);

    }

    private static void AddTutorialInfoGroup(string TutId, ref Dictionary<string, string> dataIn)
    {
        // The tutorial step name goes under tid.
        dataIn.Add("tid", TutId);
    }

    private static void AddTieredSpenderGroup(int teirLevel, string eventName, string eventType, int amtSpent, string tierRange,
        ref Dictionary<string, string> dataIn)
    {
        // Only the tier level and amount spent are converted to text; the event name, type and
        // range are stored as given.
        dataIn.Add("pl_ts", teirLevel.ToString());
        dataIn.Add("ts_event", eventName);
        dataIn.Add("ts_type", eventType);
        dataIn.Add("ts_spent", amtSpent.ToString());
        dataIn.Add("ts_lvlr", tierRange);
    }

    private static void AddVersionGroup(ref Dictionary<string, string> dataIn)
    {
        // The version is read at each call, so every event carries the version of the running app.
        dataIn.Add("ver", gtUnity.gtApplication.GetAppVersion());
    }

    private static void AddDateChainGroup(int npcID, int relationshipLevel, ref Dictionary<string, string> dataIn)
    {
        // The NPC index and relationship level are both written as decimal text.
        dataIn.Add("npc_id", npcID.ToString());
        dataIn.Add("npc_relationship_lvl", relationshipLevel.ToString());
    }

    private static void AddDateChainMissedGroup(string missedType, ref Dictionary<string, string> dataIn)
    {
        // missedType is stored as given. With DateChainEvent's default, missed_type is an empty
        // string.
        dataIn.Add("missed_type",  missedType);
    }

    private static void AddConsumablesInviteGroup(int numOpenSlots, int invitedSlotIndex, ref Dictionary<string, string> dataIn)
    {
        // slot_number is the slot index passed in, stored unchanged.
        dataIn.Add("open_slots", numOpenSlots.ToString());
        dataIn.Add("slot_number", invitedSlotIndex.ToString());
    }

    private static void AddConsumablesTimeGroup(int timeRemaining, ref Dictionary<string, string> dataIn)
    {
        // slot_timer holds the remaining time exactly as the caller passes it.
        dataIn.Add("slot_timer", timeRemaining.ToString());
    }

    /// <summary>
    /// The quest callbacks expect the category at index 0 and the name at index 1; fewer than two
    /// params throws.
    /// </summary>
    public static void questStart(gtUnity.Manager.QuestEventData eventData)
    {
        StarAnalyticsEvents.QuestStartedEvent(eventData.eventParams[0], eventData.eventParams[1]);
    }

    public static void questFinish(gtUnity.Manager.QuestEventData eventData)
    {
        // This uses the same index layout as questStart: the category at index 0 and the name at
        // index 1.
        StarAnalyticsEvents.QuestCompletedEvent(eventData.eventParams[0], eventData.eventParams[1]);
    }

    public static void tutorialStep(gtUnity.Manager.QuestEventData eventData)
    {
        int stepID = 0;
        // A step id that does not parse is logged as 0.
        int.TryParse(eventData.eventParams[1], out stepID);

        // Example: params of "intro" and "12" log step 12 under "intro", while "intro" and "step3"
        // log step 0.
        StarAnalyticsEvents.TutorialStepCompleteEvent(eventData.eventParams[0], stepID);
    }
}
