/*
 * Shows a popup for the first project waiting in StarPlayerInfo.m_CompletedProjects, works out its
 * payout, and applies that payout when the popup closes. Update polls each frame and starts
 * SetupDialog as a coroutine when a project waits and no dialog is open. SetupDialog blocks input
 * and fills m_Rewards, m_Vars and m_Events. It also gives fame and relationship to guests right
 * away, builds one row per guest and reveals rating icons one at a time. CloseDialog shrinks the
 * popup, then CloseDialogFinished writes the vars, fires the events, grants the rewards, queues a
 * review or tweets, pops the project and saves. The isDialogOpened flag links the two halves, so
 * only one project is shown at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;
using gtUnity.UI;
using UnityEngine;
using UnityEngine.UI;

public class StarProjectComplete : MonoBehaviour
{
    /// <summary>
    /// Chosen in SetupDialog from the project def's platform: "date" gives Date, "hangout" gives
    /// Hangout, and any other platform gives Professional. The type picks the icon group, the sound
    /// effect, the heading text, and whether guest rows show fans or relationship.
    /// </summary>
    public enum EProjectType
    {
        Professional,
        Date,
        Hangout
    };

    /// <summary>
    /// Currency name and amount for each currency the role rewards. SetupDialog builds it, the cash
    /// entry already includes guest bonuses, and CloseDialogFinished grants it.
    /// </summary>
    public List<Pair<string, int>> m_Rewards = new List<Pair<string, int>>();
    /// <summary>
    /// Variable name and value pairs parsed from the def's finishVars; they are written to the
    /// variable table when the popup closes.
    /// </summary>
    public List<Pair<string, int>> m_Vars = new List<Pair<string, int>>();
    /// <summary>
    /// Finish events parsed from the def's finishEvents; they are fired in list order when the
    /// popup closes.
    /// </summary>
    public List<QuestEventData> m_Events = new List<QuestEventData>();

    /// <summary>
    /// The project on screen, taken from the front of m_CompletedProjects. CloseDialogFinished
    /// edits and pops that front entry, so it must still be this project when the popup closes.
    /// </summary>
    public StarPlayerInfo.CompletedProject m_Project = null;
    public GameObject projectCompletePopup = null;
    public Text starsAdviceToolTip = null;
    public Text npcsAdviceToolTip = null;

    public GameObject cashRating = null;
    public Text cashAddedText = null;
    public Text xpAddedText = null;

    public GameObject assistance = null;
    public Text assistanceText = null;
    public GameObject assistanceList = null;

    public GameObject fans = null;
    public Text relationshipText = null;

    public GameObject stars = null;
    public GameObject assistancePrefab = null;
    public GameObject hearts = null;
    public GameObject martinis = null;

    /// <summary>
    /// Shown only for date and hangout projects, and only when at least one guest's relationship
    /// level index changed.
    /// </summary>
    public GameObject relationshipLevelIncreaseMessage = null;

    public EProjectType ProjectType { get; private set; }

    /// <summary>
    /// Share of the player's fame gain that GiveFameToNPC passes to each guest NPC. Awake replaces
    /// all four tuning values from entries 0 to 3 of the project_fame:var_values list.
    /// </summary>
    float npcProjectGainPercent = 0.2f;
    float percentOfPlayerFame = 0.01f;
    /// <summary>
    /// NPCs whose fame is at or above this fraction of the player's fame get no minimum gain in
    /// MinimumNPCFameGain.
    /// </summary>
    float percentNearPlayerFameForNoBonus = 0.8f;
    /// <summary>
    /// Fraction of the project's fame that MinimumNPCFameGain multiplies into the minimum gain.
    /// </summary>
    float percentOfFameUsedFromProjectForBonus = 0.5f;

    private void Awake()
    {
        // Starting hidden matters, because the popup only opens through SetupDialog, which also
        // sets its scale for the tween.
        if (projectCompletePopup != null)
        {
            projectCompletePopup.SetActive(false);
        }

        gtUnity.Manager.SList projectVariableList = gtUnity.gtVariableTable.ListManager.GetList(gtHelpers.Hash("project_fame:var_values"));
        // When a string does not parse, float.TryParse writes 0 into the field, so the default
        // above is replaced, not kept.
        float.TryParse(projectVariableList[0], out npcProjectGainPercent);
        float.TryParse(projectVariableList[1], out percentOfPlayerFame);
        float.TryParse(projectVariableList[2], out percentNearPlayerFameForNoBonus);
        float.TryParse(projectVariableList[3], out percentOfFameUsedFromProjectForBonus);
    }

    public void CloseDialog()
    {
        // The player-bedroom date project is the one case that skips the chat window refresh.
        if (m_Project.m_ProjectDefName != "date_house_player_bedroom")
        {
            StarChatUIManager.Instance.RefreshChatWindows();
        }
        StarDialogManager.Instance.consumableWindow.notifier.UpdateIcon();
        // The popup stays active while it shrinks to zero scale. The payout is applied only in
        // CloseDialogFinished, which runs when the tween ends.
        gtTweener.AddTween(projectCompletePopup.GetComponent<gtImage>(), 350, gtTweener.EProgressStyle.EaseInOut)
                    .TweenScaleX(0)
                    .TweenScaleY(0)
                    .WithCallback(CloseDialogFinished);
    }

    public void CloseDialogFinished(gtEvent e)
    {
        // Undoes the input blocking that SetupDialog turned on.
        StarDialogManager.Instance.m_inputBlocker.EnableBackgroundInput();
        StarGameManager.Instance.GetComponent<StarInputHandler>().EnableAll();

        //Set local vars
        foreach (Pair<string, int> var in m_Vars)
        {
            // Vars are written first, before the finish events fire and before any reward is
            // granted.
            gtVariableTable.SetValue(var.First, var.Second);
        }

        //Fire the project's finish events
        foreach (QuestEventData finishEvent in m_Events)
        {
            StarQuestEventHandler.QuestEvent(finishEvent);
        }

        //Give Rewards
        foreach (Pair<string, int> reward in m_Rewards)
        {
            // Each reward is spawned at the camera position and logged as an analytics source
            // tagged with the project def name.
            gtRewardManager.Instance.GenerateReward(SceneCamera.Instance.transform.position, reward.First, reward.Second);
            StarAnalyticsEvents.SourceEvent(reward.First, "project", m_Project.m_ProjectDefName, reward.Second);
        }

        SProjectDef projectDef = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash(m_Project.m_ProjectDefName));
        SProjectRole projectRole = gtStaticComponent<ProjectManager>.Instance.GetRoleById(projectDef.roleName);

        // Recording projects are capped at one hour. For example, a 7200-second recording role
        // gives 3600 here. SetUpTweets applies the same cap.
        uint completionTimeInSeconds = (uint)projectRole.timeSeconds;

        if (projectDef.platform == "recording" && completionTimeInSeconds > StarUtilities.k_SecondsInAnHour)
        {
            completionTimeInSeconds = StarUtilities.k_SecondsInAnHour;
        }
        
        // Sets a variable keyed by the hash of the project def name to 1, so other code can test
        // whether this project was completed.
        gtVariableTable.SetValue(gtHelpers.Hash(m_Project.m_ProjectDefName), 1);

        //Quest Progress
        if (gtSingleton<QuestDataManager>.Exists())
        {
            // Quest progress gets the rating on a 0–10 scale, rounded to the nearest whole number:
            // a rating of 0.73 gives 7.3 + 0.5 = 7.8, which becomes 7.
            gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("project"), gtHelpers.Hash(m_Project.m_ProjectDefName), gtHelpers.Hash("star"), (int)((m_Project.m_ProjectRating * 10) + 0.5));
            gtSingleton<StarChatUIManager>.Instance.RefreshChatWindows();
        }

        StarPlayerInfo.SongInfo promoSong = StarPlayerInfo.Instance.GetCurrentSong();
        // When the current song is tied to this project, the project counts as a promotion. It
        // gets a magazine review due after the completion time instead of the tweets that
        // SetUpTweets would queue.
        if (promoSong != null && promoSong.GetProjectName().Equals(m_Project.m_ProjectDefName))
        {
            // The song id stored on the project is the last index of m_SongInfo.
            StarPlayerInfo.Instance.m_CompletedProjects[0].m_ProjectSongID = StarPlayerInfo.Instance.m_SongInfo.Count - 1;
            StarPlayerInfo.Instance.m_CompletedProjects[0].m_ProjectSongWeight = promoSong.GetProjectWeight();
            StarPlayerInfo.Instance.m_CompletedProjects[0].m_ReviewTime = gtHelpers.GetCurrentTimeDateTime().AddSeconds(completionTimeInSeconds);
            promoSong.PopProject();
            gtVariableTable.SetValue("song_next_promo", 1);
            StarPlayerInfo.Instance.AddProjectReview(StarPlayerInfo.Instance.m_CompletedProjects[0]);
            StarGameManager.Instance.GetComponent<StarNotificationManager>().AddMagazineReviewNotification((int)completionTimeInSeconds + 1); //Don't want to cut the project review off by a second
        }
        else
        {
            SetUpTweets(projectDef, projectRole);
        }

        //Pop from completed
        StarPlayerInfo.Instance.PopCompletedProject();

        // Only the date_house_player project ends by playing the date chain's final animation.
        if (m_Project.m_ProjectDefName == "date_house_player")
        {
            DateChainController.PlayDateChainFinalAnimation();
        }

        StarNPCManager npcManager = StarGameManager.Instance.GetComponent<StarNPCManager>();
        // Guest fame was changed during SetupDialog, so the NPC details are saved here before the
        // game save is requested.
        npcManager.SaveDetails();
        StarGameManager.Instance.DemandSave();

        projectCompletePopup.SetActive(false);
        // The project was popped before this flag is cleared, so the next Update sees the next
        // waiting project and not this one again.
        isDialogOpened = false;
        // Removes the back-key entry that SetupDialog added after its icon reveal.
        BackKeyManager.Instance.RemoveFromStack(projectCompletePopup);
        StarGameManager.Instance.DemandSave();

    }

    public void SetUpTweets(SProjectDef t_projectDef, SProjectRole t_projectRole)
    {
        // Nothing is queued when the project or its def or role is missing.
        if (m_Project == null || t_projectDef == null || t_projectRole == null)
        {
            return;
        }

        StarUtilities.PrintFameValues("Fame Values Before Tweet");

        // Same one-hour cap for recording projects as in CloseDialogFinished; it sets the delay of
        // the delayed tweet.
        uint completionTimeInSeconds = (uint)t_projectRole.timeSeconds;

        if (t_projectDef.platform == "recording" && completionTimeInSeconds > StarUtilities.k_SecondsInAnHour)
        {
            completionTimeInSeconds = StarUtilities.k_SecondsInAnHour;
        }

        //Add the instant tweet
        if (!m_Project.m_ProjectTweetInstant.Equals(string.Empty))
        {
            // Fame is interpolated by rating between the role's bounds: min 100, max 300 and
            // rating 0.5 give 200.
            float fame = Mathf.Lerp(t_projectRole.fameRewardMin, t_projectRole.fameRewardMax, m_Project.m_ProjectRating);
            float bonusModifier = 1f;
            if (m_Project.m_UsedConsumable == StarConsumableManager.ConsumableType.Professional)
            {
                // A gain is multiplied by kProfessionalBonus, while a loss is multiplied by 2 −
                // kProfessionalBonus. With a bonus of 1.5, a fame of −100 becomes −50, so the
                // consumable shrinks a loss instead of growing it.
                bonusModifier = fame < 0 ? 2f - StarConsumableManager.kProfessionalBonus : StarConsumableManager.kProfessionalBonus;
                fame *= bonusModifier;
            }

            if (t_projectDef.platform == "date")
            {
                // Only the first guest's name is stored, so a date or hangout must have at least
                // one guest def here.
                List<StarNPCManager.NPCDefinition> guestDefs = m_Project.GetGuestsDef();
                string t_DateName = guestDefs[0].firstName + " " + guestDefs[0].lastName;
                gtVariableTable.SetString("npc_name_date", t_DateName);
                // The venue text is the string variable named after the first scene of the
                // project's working stage.
                gtVariableTable.SetString("date_venue_recent", gtVariableTable.GetString(t_projectDef.workingStage.scenes[0].name));
            }
            else if (t_projectDef.platform == "hangout")
            {
                List<StarNPCManager.NPCDefinition> guestDefs = m_Project.GetGuestsDef();
                string t_HangoutName = guestDefs[0].firstName + " " + guestDefs[0].lastName;
                gtVariableTable.SetString("npc_name_hangout", t_HangoutName);
                gtVariableTable.SetString("hangout_venue_recent", gtVariableTable.GetString(t_projectDef.workingStage.scenes[0].name));
            }

            //fame is the modified fame value based on Professional consumable
            StarHudTweeter.TweeterInfo info = new StarHudTweeter.TweeterInfo(0, fame, m_Project.m_ProjectTweetInstant, m_Project.m_ProjectRating, t_projectDef.platform, bonusModifier);
            StarPlayerInfo.Instance.QueueTweeter(info);
        }

        //Add the delayed tweet
        if (!m_Project.m_ProjectTweetDelay.Equals(string.Empty))
        {
            // The delayed tweet waits for the capped completion time, carries no fame and uses −1
            // in place of a rating.
            StarHudTweeter.TweeterInfo delayInfo = new StarHudTweeter.TweeterInfo(completionTimeInSeconds, 0, m_Project.m_ProjectTweetDelay, -1f, t_projectDef.platform);
            StarPlayerInfo.Instance.QueueTweeter(delayInfo);
        }

        StarUtilities.PrintFameValues("Fame Values After Tweet");
    }

    //********************************************************************
    //Call this function to update the values and set up the dialog box
    public IEnumerator SetupDialog(StarPlayerInfo.CompletedProject p_Project)
    {
        // Runs as a coroutine started by Update; everything up to the first WaitForSeconds runs
        // inside that StartCoroutine call. Guest fame and relationship are applied here at once,
        // while currency, vars and events wait for CloseDialogFinished.
        StarUtilities.PrintFameValues("Fame Values Before Project Complete Popup");

        StarDialogManager.Instance.m_inputBlocker.DisableBackgroundInput();
        StarGameManager.Instance.GetComponent<StarInputHandler>().DisableAll();
        // Set before any work so that Update does not start a second coroutine for the same
        // project on later frames.
        isDialogOpened = true;

        m_Project = p_Project;
        // The lists hold this project's payout only, not the last one's.
        m_Rewards.Clear();
        m_Vars.Clear();
        m_Events.Clear();
        StarNPCManager npcManager = StarGameManager.Instance.GetComponent<StarNPCManager>();
        SProjectDef t_projectDef = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash(m_Project.m_ProjectDefName));
        SProjectRole t_projectRole = gtStaticComponent<ProjectManager>.Instance.GetRoleById(t_projectDef.roleName);

        if (t_projectDef.platform == "date")
        {
            ProjectType = EProjectType.Date;
        }
        else if (t_projectDef.platform == "hangout")
        {
            ProjectType = EProjectType.Hangout;
        }
        else
        {
            ProjectType = EProjectType.Professional;
        }

        // Cash rating is hidden for date and hangout projects.
        if (ProjectType != EProjectType.Professional)
        {
            cashRating.SetActive(false);
        }

        List<string> guestNames = p_Project.m_ProjectGuests;

        int cashRewardAmount = 0;
        int cashRewardIndex = -1;
        int xpRewardAmount = 0;
        int guestBonus = 0;

        // The stars advice tip shows for any rating below a perfect 1.0.
        if (m_Project.m_ProjectRating != 1.0f)
        {
            starsAdviceToolTip.gameObject.SetActive(true);
        }
        else
        {
            starsAdviceToolTip.gameObject.SetActive(false);
        }

        //Fill Rewards
        for (int i = 0; i < gtGameManager.instance.currencyTypes.Length; ++i)
        {
            int t_Key = gtHelpers.Hash(gtGameManager.instance.currencyTypes[i]);
            if (t_projectRole.projectRewards.ContainsKey(t_Key))
            {
                // Each currency is interpolated by rating and truncated: min 100, max 500 and
                // rating 0.8 give 420.
                int t_Reward = (int)(Mathf.Lerp(t_projectRole.projectRewards[t_Key].minReward, t_projectRole.projectRewards[t_Key].maxReward, m_Project.m_ProjectRating));

                if (gtGameManager.instance.currencyTypes[i].Equals("cash"))
                {
                    cashRewardAmount = t_Reward;
                    // The cash entry's index is remembered so that guest bonuses can be added to
                    // it after the loop.
                    cashRewardIndex = m_Rewards.Count;
                }
                else if (gtGameManager.instance.currencyTypes[i].Equals("xp"))
                {
                    xpRewardAmount = t_Reward;
                }

                Pair<string, int> t_NewReward = new Pair<string, int>(gtGameManager.instance.currencyTypes[i], t_Reward);

                m_Rewards.Add(t_NewReward);
            }
        }

        //Calculate and apply guest bonus cash
        if (cashRewardIndex != -1)
        {
            // cashRewardAmount keeps the base cash during this loop, so each guest's bonus is a
            // share of the base and bonuses do not compound.
            foreach (string guestName in guestNames)
            {
                string realName = string.Empty;
                string profession = string.Empty;
                float cashBonus = GetCashBonusForProject(guestName, ref realName, ref profession);
                // −1 marks a guest with no matching contact; such a guest adds no bonus.
                if (cashBonus == -1f)
                {
                    continue;
                }
                // Each guest adds at least 5 cash: base 1000 and bonus 0.03 give 30, while bonus
                // 0.001 gives 1, which is raised to 5.
                int rewardBonus = (int)Mathf.Max(5f, cashBonus * cashRewardAmount);
                guestBonus += rewardBonus;

                m_Rewards[cashRewardIndex].Second += rewardBonus;
            }
            // The shown cash total includes every guest bonus.
            cashRewardAmount = m_Rewards[cashRewardIndex].Second;
        }

        //Fill Events
        if (t_projectDef.finishEvents != null)
        {
            // finishEvents has the form "a:b:c;d". This example yields event a with params b and
            // c, then event d with no params. Empty pieces are dropped.
            string[] t_Events = t_projectDef.finishEvents.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < t_Events.Length; ++i)
            {
                string[] t_EventEntries = t_Events[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                QuestEventData t_EventData = new QuestEventData();
                t_EventData.eventType = t_EventEntries[0];
                List<string> t_params = new List<string>();
                for (int j = 1; j < t_EventEntries.Length; ++j)
                {
                    t_params.Add(t_EventEntries[j]);
                }

                t_EventData.eventParams = t_params;

                m_Events.Add(t_EventData);
            }
        }

        //Fill Vars
        if (t_projectDef.finishVars != null)
        {
            // finishVars has the form "x=2;y=5", which gives the pairs (x, 2) and (y, 5). A value
            // that is not an integer makes int.Parse throw.
            string[] t_Vars = t_projectDef.finishVars.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < t_Vars.Length; ++i)
            {
                string[] t_VarEntries = t_Vars[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);

                string t_VarName = t_VarEntries[0];
                int t_VarVal = int.Parse(t_VarEntries[1]);

                Pair<string, int> t_NewVar = new Pair<string, int>(t_VarName, t_VarVal);
                m_Vars.Add(t_NewVar);
            }
        }

        //Save some analytics to help determine if it's worth changing our model
        try
        {
            // This analytics block sits in a try with an empty catch, so any failure in it is
            // swallowed and the popup setup continues.
            StringBuilder sb = new StringBuilder();
            int npcCount = 0;
            foreach (string guestName in p_Project.m_ProjectGuests)
            {
                if (guestName.Contains("npc_specific_"))
                {
                    // Guest names of the form npc_specific_12 carry the NPC index after the
                    // prefix, here 12.
                    int NPCIndex = int.Parse(guestName.Substring("npc_specific_".Length));
                    StarContactManager contactManager = StarGameManager.Instance.GetComponent<StarContactManager>();
                    List<StarContactManager.ContactDefinition> contacts = new List<StarContactManager.ContactDefinition>(contactManager.contactsList);

                    int t_ContactIndex = 0;
                    for (; t_ContactIndex < contacts.Count; ++t_ContactIndex)
                    {
                        if (contacts[t_ContactIndex].npcIndex == -1)
                        {
                            continue;
                        }
                        if (contacts[t_ContactIndex].npcIndex == NPCIndex)
                        {
                            break;
                        }
                    }

                    // If no contact matches, the break leaves the whole guest loop, so later
                    // guests are not added to the log string.
                    if (t_ContactIndex == contacts.Count)
                    {
                        break;
                    }

                    npcCount += 1;
                    sb.Append("[npc=")
                        .Append(contacts[t_ContactIndex].npcIndex.ToString());

                    sb.Append(" | fame=")
                        .Append(npcManager.npcList[NPCIndex].fame.ToString());

                    sb.Append(" | style=")
                        .Append(npcManager.npcList[NPCIndex].style.ToString());

                    sb.Append(" | relationship=")
                        .Append(contacts[t_ContactIndex].GetRelationshipLevelIndex().ToString())
                        .Append("], ");
                }
            }

            //Get the NPC sales based on your song, if you have one complete for this mission
            StarPlayerInfo.SongInfo t_Song = StarPlayerInfo.Instance.GetCurrentSong();
            int NPCSales = 0;
            string projectType = string.Empty;
            // The promotional label follows the current song. The other labels test the def name
            // for "date" or "hangout", not the platform used for ProjectType.
            if (t_Song != null && t_Song.GetProjectName().Equals(p_Project.m_ProjectDefName))
            {
                NPCSales = StarSongSales.GetNpcSalesForProject(t_Song.ClientSideProjectSales, guestNames);
                projectType = "PROMOTIONAL";
            }
            else if (p_Project.m_ProjectDefName.Contains("date"))
            {
                projectType = "DATE";
            }
            else if (p_Project.m_ProjectDefName.Contains("hangout"))
            {
                projectType = "HANGOUT";
            }
            else
            {
                projectType = "PROFESSIONAL";
            }

            ActiveQuest associatedQuest = gtSingleton<QuestDataManager>.Instance.GetActiveQuestByProjectName(t_projectDef.name);
            // "none" is logged when no active quest is tied to this project.
            string questName = associatedQuest != null ? associatedQuest.linkedQuest.fileName : "none";

            // Here the rating is truncated, not rounded: 0.79 is logged as 7.
            StarAnalyticsEvents.MissionCompletedEvent(t_projectDef.name,
                                                        (int)(p_Project.m_ProjectRating * 10f),
                                                        StarPlayerInfo.Instance.m_CurStyle,
                                                        npcCount,
                                                        sb.ToString(),
                                                        guestBonus,
                                                        NPCSales,
                                                        m_Project.m_UsedConsumable.ToString(),
                                                        projectType,
                                                        p_Project.m_energyUsed,
                                                        questName);
        }
        catch { }

        //Calculate and apply assistance
        float t_AddedRelation = Mathf.Lerp(t_projectRole.relationRewardMin, t_projectRole.relationRewardMax, m_Project.m_ProjectRating);


        // The relationship bonus is taken from the base amount before the Hangout multiplier and
        // added after it, so the consumable does not scale it. With base 10, bonus 0.5 and a
        // multiplier of 1.5, the result is 15 + 5 = 20.
        float addedRelationBonus = m_Project.m_RelationshipBonus * t_AddedRelation;
        if (m_Project.m_UsedConsumable == StarConsumableManager.ConsumableType.Hangout)
        {
            t_AddedRelation *= StarConsumableManager.kHangoutBonus;
        }

        t_AddedRelation += addedRelationBonus;

        float t_AddedFame = Mathf.Lerp(t_projectRole.fameRewardMin, t_projectRole.fameRewardMax, m_Project.m_ProjectRating);

        if (m_Project.m_UsedConsumable == StarConsumableManager.ConsumableType.Professional)
        {
            // The Professional consumable multiplies this fame whether it is positive or negative.
            t_AddedFame *= StarConsumableManager.kProfessionalBonus;
        }

        bool addedNPC = false;
        // Removes the guest rows left from the previous project before new ones are added.
        for (int i = 0; i < assistanceList.transform.childCount; ++i)
        {
            Destroy(assistanceList.transform.GetChild(i).gameObject);
        }

        bool didAnyGuestRelationshipLevelUp = false;
        foreach (string guestName in guestNames)
        {
            string realName = string.Empty;
            string profession = string.Empty;
            int fansGained = GiveFameToNPC(guestName, t_AddedFame, out realName, out profession);

            // GiveFameToNPC leaves realName empty for guests without a matching contact, so they
            // get no row and no relationship gain.
            if (realName != string.Empty)
            {
                addedNPC = true;
                bool relationshipLevelDidIncrease = IncreaseRelations(guestName, t_AddedRelation);
                // Professional rows show fans gained; date and hangout rows show the relationship
                // gain rounded to the nearest whole number, so 7.6 shows as 8.
                int gain = ProjectType == EProjectType.Professional ? fansGained : (int)(t_AddedRelation + 0.5f);
                AddNPCEntry(realName, profession, ProjectType, gain, m_Project.m_UsedConsumable);

                if(relationshipLevelDidIncrease)
                {
                    didAnyGuestRelationshipLevelUp = true;
                }
            }
        }

        Safe.SetActive(relationshipLevelIncreaseMessage, didAnyGuestRelationshipLevelUp && (t_projectDef.platform == "date" || t_projectDef.platform == "hangout"));
        
        // With no guest rows, the assistance panel is hidden and the NPC advice tip is shown
        // instead.
        if (!addedNPC)
        {
            assistance.SetActive(false);
            npcsAdviceToolTip.gameObject.SetActive(true);
        }
        else
        {
            assistance.SetActive(true);
            npcsAdviceToolTip.gameObject.SetActive(false);
            if (ProjectType == EProjectType.Professional)
            {
                relationshipText.gameObject.SetActive(false);
                fans.SetActive(true);
            }
            else
            {
                relationshipText.gameObject.SetActive(true);
                fans.SetActive(false);
            }
        }

        //Project_Complete_Time
        gtVariableTable.SetString("project_length", StarUtilities.GetTime((uint)t_projectRole.timeSeconds));
        gtVariableTable.RemoveString("project_length");

        //Open project complete screen
        projectCompletePopup.SetActive(true);
        // The popup starts at zero width and height and grows to full size over the tween.
        projectCompletePopup.transform.localScale = new Vector3(0, 0, 1);
        gtTweener.AddTween(projectCompletePopup.GetComponent<gtImage>(), 350, gtTweener.EProgressStyle.EaseInOut)
                    .TweenScaleX(1)
                    .TweenScaleY(1);

        stars.SetActive(false);
        hearts.SetActive(false);
        martinis.SetActive(false);
        
        // Hearts are used for dates, martinis for hangouts and stars for everything else; only the
        // chosen group is left active.
        GameObject starsGroup = (ProjectType == EProjectType.Date) ? hearts : (ProjectType == EProjectType.Hangout) ? martinis : stars;
        starsGroup.SetActive(true);

        //Set the Reward Text
        cashAddedText.text = StarUtilities.FormatNumber(cashRewardAmount);
        xpAddedText.text = StarUtilities.FormatNumber(xpRewardAmount);

        if (ProjectType == EProjectType.Date)
        {
            assistanceText.text = gtUnity.gtVariableTable.FillInString("%project_complete_date_with%");
        }
        else if (ProjectType == EProjectType.Hangout)
        {
            assistanceText.text = gtUnity.gtVariableTable.FillInString("%project_complete_hangout_with%");
        }
        else
        {
            assistanceText.text = gtUnity.gtVariableTable.FillInString("%project_complete_assistance_from%");
        }

        //Turn off all the star icons
        for (int i = 0; i < starsGroup.transform.childCount; ++i)
        {
            starsGroup.transform.GetChild(i).gameObject.SetActive(false);
        }

        //Turn on half of them
        for (int i = 0; i < starsGroup.transform.childCount / 2; ++i)
        {
            // Children at even indexes are turned on: with 10 children, indexes 0, 2, 4, 6 and 8.
            starsGroup.transform.GetChild(2 * i).gameObject.SetActive(true);
        }

        // The icon count is the rating times 5, truncated: 0.8 gives 4 and 0.95 also gives 4.
        int maxStars = (int)(m_Project.m_ProjectRating * 5.0f);
        for (int i = 0; i < maxStars; ++i)
        {
            // Each icon appears 0.27 seconds after the last, which is where the coroutine hands
            // control back to Unity.
            yield return new WaitForSeconds(0.27f);

            // Icons are lit from the end at odd indexes: with 10 children, indexes 9, 7, 5 and so
            // on.
            starsGroup.transform.GetChild(stars.transform.childCount - (2 * i) - 1).gameObject.SetActive(true);
            string sfxType = ProjectType == EProjectType.Date ? "fxHeart" :
                             ProjectType == EProjectType.Hangout ? "fxMartini" : "fxStar";
            StarSFXManager.TriggerSFX(sfxTriggerEvent.OnProjectCompleteFX, sfxType);
        }

        // The back-key close action is registered only after the last icon is revealed.
        BackKeyManager.Instance.AddToStack(projectCompletePopup, CloseDialog);

        StarUtilities.PrintFameValues("Fame Values After Project Complete Popup");
    }

    /// <summary>
    /// Polls each frame. A project is shown only when the popup exists, a completed project is
    /// waiting, this popup is not already open, and the dialog manager reports no other dialog
    /// open.
    /// </summary>
    void Update()
    {
        //****************************************************************
        //Add the completed project to the list
        if (projectCompletePopup != null && StarPlayerInfo.Instance.m_CompletedProjects.Count > 0 && !isDialogOpened)
        {
            if (!StarDialogManager.Instance.isDialogOpened())
            {
                StartCoroutine(SetupDialog(StarPlayerInfo.Instance.m_CompletedProjects[0]));
            }
        }
    }

    public void AddNPCEntry(string realName, string profession, EProjectType projectType, int gain, StarConsumableManager.ConsumableType usedConsumable)
    {
        GameObject t_NPCAssistance = Instantiate(assistancePrefab);
        StarProjectCompleteAssistance t_AssistComponent = t_NPCAssistance.GetComponent<StarProjectCompleteAssistance>();

        t_AssistComponent.NameText.text = realName;
        t_AssistComponent.ProfessionText.text = profession;
        // At most one fragrance icon is shown, the one matching the consumable used.
        Safe.SetActive(t_AssistComponent.hangoutFragranceIcon, usedConsumable == StarConsumableManager.ConsumableType.Hangout);
        Safe.SetActive(t_AssistComponent.dateFragranceIcon, usedConsumable == StarConsumableManager.ConsumableType.Date);
        Safe.SetActive(t_AssistComponent.professionalFragranceIcon, usedConsumable == StarConsumableManager.ConsumableType.Professional);

        if(projectType == EProjectType.Professional)
        {
            t_AssistComponent.NumFansText.gameObject.SetActive(true);
            // A plus sign is added only for positive gains; zero shows with no sign.
            t_AssistComponent.NumFansText.text = (gain > 0 ? "+" : string.Empty) + StarUtilities.FormatNumber(gain);
            t_AssistComponent.RelationshipValueText.gameObject.SetActive(false);
            t_AssistComponent.Heart.SetActive(false);
            t_AssistComponent.MartiniGlass.SetActive(false);
        }
        else
        {
            t_AssistComponent.RelationshipValueText.gameObject.SetActive(true);
            t_AssistComponent.RelationshipValueText.text = (gain > 0 ? "+" : string.Empty) + StarUtilities.FormatNumber(gain);
            t_AssistComponent.Heart.SetActive(projectType == EProjectType.Date);
            t_AssistComponent.MartiniGlass.SetActive(projectType == EProjectType.Hangout);
            t_AssistComponent.NumFansText.gameObject.SetActive(false);
        }

        // Setting transform.parent keeps the world transform, which can change the local scale, so
        // the scale is reset to 1 below.
        t_NPCAssistance.transform.parent = assistanceList.transform;
        RectTransform t_Transform = t_NPCAssistance.GetComponent<RectTransform>();
        // Rows stack downward by child count: the first row sits at y 100, the second at 60 and
        // the third at 20.
        t_Transform.anchoredPosition3D = new Vector3(0.0f, 100.0f - (40.0f * (assistanceList.transform.childCount - 1)), 0.0f);
        t_Transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// Returns −1 when no contact matches the guest. Otherwise it returns the cash bonus fraction
    /// max(0.01, (0.02 + fame mod + style mod) × relationship level index × 0.2).
    /// </summary>
    public float GetCashBonusForProject(string p_GuestName, ref string realName, ref string profession)
    {
        StarContactManager contactManager = StarGameManager.Instance.GetComponent<StarContactManager>();
        StarNPCManager npcManager = StarGameManager.Instance.GetComponent<StarNPCManager>();
        List<StarContactManager.ContactDefinition> contacts = new List<StarContactManager.ContactDefinition>(contactManager.contactsList);

        // A contact matches when its NPC's full name equals the guest name, or, for npc_specific_
        // guests, when the index parsed from the name equals the contact's NPC index. Contacts
        // with no NPC (−1) are skipped.
        int t_ContactIndex = 0;
        for (; t_ContactIndex < contacts.Count; ++t_ContactIndex)
        {
            if (contacts[t_ContactIndex].npcIndex == -1)
            {
                continue;
            }
            if (contacts[t_ContactIndex].npcIndex < npcManager.npcList.Count && npcManager.npcList[contacts[t_ContactIndex].npcIndex].GetFullName() == p_GuestName)
            {
                break;
            }

            if (p_GuestName.Contains("npc_specific_"))
            {
                int NPCIndex = int.Parse(p_GuestName.Substring("npc_specific_".Length));
                // On this path realName and profession are written for each contact examined, so
                // on a match they hold that contact's values.
                realName = npcManager.npcList[contacts[t_ContactIndex].npcIndex].GetFullName();
                profession = npcManager.npcList[contacts[t_ContactIndex].npcIndex].GetProfession();
                if (contacts[t_ContactIndex].npcIndex < npcManager.npcList.Count && contacts[t_ContactIndex].npcIndex == NPCIndex)
                {
                    break;
                }
            }
        }

        if (t_ContactIndex == contacts.Count)
        {
            return -1.0f;
        }

        //Calculate Bonus
        float relationshipLevelIndex = contacts[t_ContactIndex].GetRelationshipLevelIndex();
        // Relationship level 0 makes the bonus 0, which the final Max raises to 0.01. At level 2
        // with mods summing to 0.05, the bonus is 0.05 × 0.4 = 0.02.
        float relationshipMod = relationshipLevelIndex * 0.2f;
        float npcStyle = npcManager.npcList[contacts[t_ContactIndex].npcIndex].style;
        float styleMod = StarUtilities.Get30StyleMod(npcStyle) + StarUtilities.Get120StyleMod(npcStyle) + StarUtilities.Get300StyleMod(npcStyle) + StarUtilities.Get700StyleMod(npcStyle) + StarUtilities.Get1200StyleMod(npcStyle);

        float npcFameMod = npcManager.npcList[contacts[t_ContactIndex].npcIndex].GetFans() / 200000000 * 0.02f;

        return Mathf.Max(0.01f, (0.02f + npcFameMod + styleMod) * relationshipMod);
    }

    /// <summary>
    /// Adds fame to a guest's NPC and returns how many fans that NPC gained. Guests that are not
    /// npc_specific_ or have no matching contact get 0 and empty names.
    /// </summary>
    public int GiveFameToNPC(string p_GuestName, float p_fame, out string realName, out string profession)
    {
        StarUtilities.PrintFameValues("Fame Values Before Giving Fame To NPC");
        realName = string.Empty;
        profession = string.Empty;
        if (!p_GuestName.Contains("npc_specific_"))
        {
            return 0;
        }

        int NPCIndex = int.Parse(p_GuestName.Substring("npc_specific_".Length));
        StarContactManager contactManager = StarGameManager.Instance.GetComponent<StarContactManager>();
        StarNPCManager npcManager = StarGameManager.Instance.GetComponent<StarNPCManager>();
        List<StarContactManager.ContactDefinition> contacts = new List<StarContactManager.ContactDefinition>(contactManager.contactsList);

        int t_ContactIndex = 0;
        for (; t_ContactIndex < contacts.Count; ++t_ContactIndex)
        {
            if (contacts[t_ContactIndex].npcIndex == -1)
            {
                continue;
            }
            if (contacts[t_ContactIndex].npcIndex == NPCIndex)
            {
                break;
            }
        }

        if (t_ContactIndex == contacts.Count)
        {
            return 0;
        }

        profession = npcManager.npcList[contacts[t_ContactIndex].npcIndex].GetProfession();
        realName = npcManager.npcList[contacts[t_ContactIndex].npcIndex].GetFullName();

        // The player gain is whatever FameAddAmount returns for the player's current fame and this
        // project's fame; the guest gets npcProjectGainPercent of it.
        float playerFameAdded = StarUtilities.FameAddAmount(StarPlayerInfo.Instance.m_CurFame, p_fame);
        // The gain is the larger of a share of the fame the project adds to the player and the
        // minimum gain, and is never negative.
        float gainedFame = Mathf.Max(0F, Mathf.Max(playerFameAdded * npcProjectGainPercent, MinimumNPCFameGain(p_fame, npcManager.npcList[contacts[t_ContactIndex].npcIndex].fame)));
        int startFans = StarUtilities.GetNumFans(npcManager.npcList[contacts[t_ContactIndex].npcIndex].fame);
        npcManager.npcList[contacts[t_ContactIndex].npcIndex].fame += gainedFame;
        // Fans are recomputed from the new fame and compared with the old count: going from 1000
        // to 1250 fans returns 250.
        return StarUtilities.GetNumFans(npcManager.npcList[contacts[t_ContactIndex].npcIndex].fame) - startFans;
    }

    /// <summary>
    /// Lowers the minimum as the NPC's fame nears npcNearLimit = player fame ×
    /// percentNearPlayerFameForNoBonus, then scales it by a share of the project fame. Player fame
    /// 1000, near 0.8, NPC fame 400, list value 0.01, project fame 200 and share 0.5 give 10 → 5 →
    /// 5 × 100 = 500.
    /// </summary>
    public float MinimumNPCFameGain(float p_ProjectFame, float p_NpcFame)
    {
        // Read from the list on every call; a value that is not a number makes float.Parse throw.
        float maxMinimumNPCFamePercent = float.Parse(gtUnity.gtVariableTable.ListManager.GetItemAtIndex("project_fame:var_values", 1));
        float playerMinimum = StarPlayerInfo.Instance.m_CurFame * maxMinimumNPCFamePercent;
        // InverseLerp clamps to 0–1, so an NPC at or above the limit gets a minimum of 0.
        float NPCEffectiveness = Mathf.InverseLerp(0, StarPlayerInfo.Instance.m_CurFame * percentNearPlayerFameForNoBonus, p_NpcFame);
        float effectiveMinimum = Mathf.Lerp(playerMinimum, 0, NPCEffectiveness);
        return effectiveMinimum * (p_ProjectFame * percentOfFameUsedFromProjectForBonus);
    }

    /// <summary>
    /// Returns true only when the rounded gain moves the contact to another relationship level
    /// index. Guests that are not npc_specific_ or have no matching contact return false and change
    /// nothing.
    /// </summary>
    public bool IncreaseRelations(string p_GuestName, float p_AddedRelation)
    {
        if (!p_GuestName.Contains("npc_specific_"))
        {
            return false;
        }

        int NPCIndex = int.Parse(p_GuestName.Substring("npc_specific_".Length));
        StarContactManager contactManager = StarGameManager.Instance.GetComponent<StarContactManager>();
        List<StarContactManager.ContactDefinition> contacts = new List<StarContactManager.ContactDefinition>(contactManager.contactsList);

        int t_ContactIndex = 0;
        for (; t_ContactIndex < contacts.Count; ++t_ContactIndex)
        {
            if (contacts[t_ContactIndex].npcIndex == -1)
            {
                continue;
            }
            if (contacts[t_ContactIndex].npcIndex == NPCIndex)
            {
                break;
            }
        }

        if (t_ContactIndex == contacts.Count)
        {
            return false;
        }

        int previousRelationshipIndex = contacts[t_ContactIndex].GetRelationshipLevelIndex();
        // The added relationship is rounded to the nearest whole number, as the guest's row shows it.
        contacts[t_ContactIndex].relationshipValue += (int)(p_AddedRelation + 0.5f);
        return previousRelationshipIndex != contacts[t_ContactIndex].GetRelationshipLevelIndex();
    }

    /// <summary>
    /// True from the start of SetupDialog until the end of CloseDialogFinished; Update reads it so
    /// the same project is not set up again every frame.
    /// </summary>
    private bool isDialogOpened = false;
}
