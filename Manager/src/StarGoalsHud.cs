using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;

/// <summary>
/// The goal bar of the HUD: it shows one quest of the goals list, the one with the least time
/// left (the earliest in the list on a tie), with its next goal and how many of its goals are done.
/// It keeps the quest clock: about once a second time goals, quest expiries and broken promo quests are checked.
/// </summary>
public class StarGoalsHud : MonoBehaviour
{
    public Text m_QuestName;
    public Text m_GoalName;
    public Image m_GoalBar;

    private ActiveQuest m_Quest;
    private float m_ClockTime;

    protected static StarGoalsHud s_Instance = null;

    public static StarGoalsHud Instance
    {
        get { return s_Instance; }
    }

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        if (s_Instance == this)
            s_Instance = null;
    }

    void Update()
    {
        m_ClockTime += Time.deltaTime;
        if (m_ClockTime < 1f)
            return;
        m_ClockTime = 0f;

        gtSingleton<QuestDataManager>.Instance.CheckTimeGoals();
        gtSingleton<QuestDataManager>.Instance.CheckQuestExpiries();
        foreach (ActiveQuest quest in gtSingleton<QuestDataManager>.Instance.GetActiveQuests().ToArray())
            gtSingleton<QuestDataManager>.Instance.FixBrokenPromo(quest);
        SetHighestPriorityQuest();
        UpdateGoalBar();
    }

    /// <summary> Pressing the bar collects its quest when every goal is done (see CollectQuest) and shows the next. </summary>
    public void OnClick()
    {
        if (m_Quest != null)
            gtSingleton<QuestDataManager>.Instance.CollectQuest(m_Quest.idHash);
        SetHighestPriorityQuest();
        UpdateGoalBar();
    }

    public void SetHighestPriorityQuest()
    {
        m_Quest = null;
        uint bestTime = uint.MaxValue;
        foreach (QuestUIManager.SQuestGoals entry in gtSingleton<QuestUIManager>.Instance.m_goals)
        {
            uint timeLeft = gtSingleton<QuestDataManager>.Instance.GetQuestTimeRemaining(entry.goalData);
            if (m_Quest == null || timeLeft < bestTime)
            {
                m_Quest = entry.goalData;
                bestTime = timeLeft;
            }
        }
    }

    /// <summary> Shows the quest's name, its first goal still to do and the share of its goals done; empty without a quest. </summary>
    public void UpdateGoalBar()
    {
        if (m_Quest == null)
        {
            m_QuestName.text = string.Empty;
            m_GoalName.text = string.Empty;
            m_GoalBar.fillAmount = 0;
            return;
        }

        int done = 0;
        ActiveGoal nextGoal = null;
        foreach (ActiveGoal goal in m_Quest.activeGoals)
        {
            if (goal.currentStatus == GoalStatus.Complete)
                done++;
            else if (nextGoal == null && goal.currentStatus == GoalStatus.Incomplete)
                nextGoal = goal;
        }

        m_QuestName.text = m_Quest.linkedQuest.localizedName;
        m_GoalName.text = string.Empty;
        if (nextGoal != null)
        {
            // The short hand may carry a counter after ';', which is no part of the text key.
            string shortHand = nextGoal.linkedGoal.goalShortHand;
            int index = shortHand.IndexOf(';');
            if (index >= 0)
                shortHand = shortHand.Substring(0, index);
            m_GoalName.text = gtVariableTable.GetStringWithFailedLoc(shortHand) + " " + nextGoal.progressCount + "/" + nextGoal.linkedGoal.goalCompletionRequirement;
        }
        m_GoalBar.fillAmount = (float)done / m_Quest.activeGoals.Count;
    }
}
