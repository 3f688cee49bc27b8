namespace gtUnity.Manager {

/// <summary>
/// One goal of a quest definition. A goal matches a progress report of its type name and hash
/// values (see QuestDataManager.GoalProgressCheck) and completes after goalCompletionRequirement
/// matches; goalRevealIndex is the earlier goal whose completion reveals it, negative for shown
/// from the start.
/// </summary>
public class QuestGoalData
{
    public string goalName = "";
    public string goalShortHand = "";
    public string goalTypeName = "";
    public int goalCompletionRequirement = 0;
    public string goalHashValue1 = "";
    public string goalHashValue2 = "";
    public int goalValueRangeMin = 0;
    public int goalValueRangeMax = 0;
    public int goalRevealIndex = 0;
    public QuestOutcome goalCompletionOutcome = new QuestOutcome();

    public QuestGoalData()
    {
    }

    public QuestGoalData( PlayerSave.QuestGoalData saved )
    {
        goalName = saved.goalName;
        goalShortHand = saved.goalShortHand;
        goalTypeName = saved.goalTypeName;
        goalCompletionRequirement = saved.goalCompletionRequirement;
        goalHashValue1 = saved.goalHashValue1;
        goalHashValue2 = saved.goalHashValue2;
        goalValueRangeMin = saved.goalValueRangeMin;
        goalValueRangeMax = saved.goalValueRangeMax;
        goalRevealIndex = saved.goalRevealIndex;
        goalCompletionOutcome = new QuestOutcome( saved.goalCompletionOutcome );
    }

    /// <summary> A copy for one active quest to fill in (QuestDataManager.SetGoalInfo); the outcome is shared, as nothing changes it. </summary>
    public QuestGoalData Copy()
    {
        return (QuestGoalData)MemberwiseClone();
    }

    public PlayerSave.QuestGoalData ToProtoForm()
    {
        PlayerSave.QuestGoalData saved = new PlayerSave.QuestGoalData();
        saved.goalName = goalName;
        saved.goalShortHand = goalShortHand;
        saved.goalTypeName = goalTypeName;
        saved.goalCompletionRequirement = goalCompletionRequirement;
        saved.goalHashValue1 = goalHashValue1;
        saved.goalHashValue2 = goalHashValue2;
        saved.goalValueRangeMin = goalValueRangeMin;
        saved.goalValueRangeMax = goalValueRangeMax;
        saved.goalRevealIndex = goalRevealIndex;
        saved.goalCompletionOutcome = goalCompletionOutcome.ToProtoForm();
        return saved;
    }
}
}
