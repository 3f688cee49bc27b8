/*
 * Renders one guild gig row: a quest title resolved from the gig's project type, the rewards, who
 * claimed it, the time left, the joined-member count and a claim or join button. Button presses go
 * to the owning GuildMainMenu. Owner and Gig must be set before UpdateVisuals runs. UpdateVisuals
 * calls UpdateTimer, which can also run alone to refresh only the countdown. The claimer name and
 * the button state come from Owner's member list and its current gig id.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using gtUnity.Objects;
using gtUnity.Manager;

public class GuildMainMenu_GigPanel : MonoBehaviour
{
    public Text NumberText;
    public Text TitleText;
    public Text RewardsText;
    public Text ClaimedByText;
    public Text TimeRemainingText;
    public Button ButtonMain;
    public Text ButtonText;
    public GameObject SelectedGroup;
    public Color IsMyPanelColor;
    public int PositionInList;

    public Text JoinedMembers;

	public GuildMainMenu Owner { get; set; }
	public GuildMainMenu.Gig Gig { get; set; }

    public void UpdateVisuals()
    {
        NumberText.text = PositionInList.ToString();

        // The quest is matched by its fileName against the project type. If nothing matches, the
        // title falls back to a diagnostic text.
        QuestData quest = gtSingleton<QuestDataManager>.Instance.GetQuests().Find((q) => q.fileName == Gig.project.type);
        
        if (quest != null)
        {
            string questName = null;

            // Use the first goal, without its counter, as the name
            if (quest.questGoals != null && quest.questGoals.Count >= 1)
            {
                string firstGoal = quest.questGoals[0].goalShortHand;
                // A goal shorthand may carry a counter after ';', so "goal;3" becomes the
                // localization key "goal".
                int index = firstGoal.IndexOf(';');
                if (index >= 0)
                    firstGoal = firstGoal.Substring(0, index);
                questName = gtUnity.Objects.gtScriptableObject<gtStringManager>.Instance.GetLocalizedString(firstGoal);
            }

            // Used when there are no goals or when the goal key has no localized text.
            if (string.IsNullOrEmpty(questName))
                questName = quest.localizedName;

            TitleText.text = questName;
        }
        else
            TitleText.text = "No QuestData for quest: " + Gig.project.type;

        RewardsText.text = Gig.rewardsString;

        if (Gig.project.members.Count == 0)
            ClaimedByText.text = gtVariableTable.GetString("guilds_gigs_unclaimed");
        else
        {
            // The claimer is the gig's first member: the player by its own name, others as the guild names them.
            string claimerName = "";
            // Every member is scanned, so if an id appears more than once the last match wins. If
            // nothing matches, the name stays empty.
            for (int i = 0; i < Owner.MemberCount; ++i)
            {
                GuildMainMenu.Member member = Owner.GetMember(i);
                if (member.member.zenmetorId == Gig.project.members[0].zenmetorId)
                    claimerName = member.IsMyEntry ? StarPlayerInfo.Instance.m_CharacterFirstName + " " + StarPlayerInfo.Instance.m_CharacterLastName : member.member.name;
            }
            ClaimedByText.text = string.Format("{0}: {1}", gtVariableTable.GetString("guilds_gigs_claimed_by"), claimerName);
        }

        UpdateTimer();

        long currentGigId = Owner.GetCurrentGigId();
        // A current gig id of zero means the player has no active gig. Only then is the button
        // shown and labelled claim or join.
        ButtonMain.gameObject.SetActive(currentGigId == 0);
        if (currentGigId != 0)
            ButtonMain.gameObject.SetActive(false);
        else if (Gig.IsUnclaimed)
        {
            ButtonText.text = gtVariableTable.GetString("guilds_gigs_claim_xcl");
            ButtonMain.interactable = true;
        }
        else
        {
            ButtonText.text = gtVariableTable.GetString("guilds_gigs_join_xcl");
            // Joining is disabled once the gig has reached its member limit.
            ButtonMain.interactable = !Gig.IsFull;
        }

        if (JoinedMembers != null)
        {
            string joinedMemberStr = gtVariableTable.GetString("guilds_gigs_joined_members");
            // With no localized string, JoinedMembers keeps its previous text. This is safe
            // because nothing else in UpdateVisuals follows.
            if (string.IsNullOrEmpty(joinedMemberStr))
                return;

            // The arguments follow the placeholders: with "{0}/{1}", 2 members and a limit of 4
            // give "2/4". Text without "{0}" is left untouched.
            if (joinedMemberStr.Contains("{0}"))
            {
                string currentJoinedMembers = Gig.project.members.Count.ToString();

                if (joinedMemberStr.Contains("{1}"))
                    JoinedMembers.text = string.Format(joinedMemberStr, currentJoinedMembers, Gig.project.maxMembers.ToString());
                else
                    JoinedMembers.text = string.Format(joinedMemberStr, currentJoinedMembers);
            }
        }
    }

    public void UpdateTimer()
    {
        // An unclaimed gig has no start time, so it is shown as available instead of counting
        // down.
        if (Gig.project.members.Count == 0)
            TimeRemainingText.text = gtVariableTable.GetString("general_available_exc");
        else
        {
            // Time left is the Unix start time plus runTimeHours, minus now. A gig started at
            // 10:00 with 3 hours, checked at 12:30, leaves 30 minutes.
            System.TimeSpan timeSpan = gtHelpers.FromUnixTime(Gig.project.timeStarted) + System.TimeSpan.FromHours(Gig.runTimeHours) - gtHelpers.GetCurrentTimeDateTime();

            // Any negative span, even one tick past the end, shows as expired.
            if (timeSpan.Ticks < 0)
                TimeRemainingText.text = gtVariableTable.GetString("general_expired");
            else
                TimeRemainingText.text = StarOneTimeSaleMenu.GetTimerString(timeSpan) + " " + gtVariableTable.GetString("general_remaining");
        }
    }

    public void OnButtonClick()
    {
        Owner.OnGigActionButtonPress(Gig);
    }
}
