using gtUnity.GameSystems;

namespace gtUnity.Manager {

/// <summary>
/// A goal of a running quest: its definition (linkedGoal, set again on load by
/// QuestDataManager.Initialize), how far it is and its status. Evergreen goals also keep their
/// definition in evergreenGoal, which is saved with them.
/// </summary>
public class ActiveGoal
{
    public QuestGoalData linkedGoal = null;
    public QuestGoalData evergreenGoal = null;
    public GoalStatus currentStatus = GoalStatus.Hidden;
    public int progressCount = 0;

    public ActiveGoal()
    {
    }

    public ActiveGoal( PlayerSave.ActiveGoal saved )
    {
        if( saved.evergreenGoal != null ) evergreenGoal = new QuestGoalData( saved.evergreenGoal );
        currentStatus = (GoalStatus)saved.currentStatus;
        progressCount = saved.progressCount;
    }

    public PlayerSave.ActiveGoal ToProtoForm()
    {
        PlayerSave.ActiveGoal saved = new PlayerSave.ActiveGoal();
        if( evergreenGoal != null ) saved.evergreenGoal = evergreenGoal.ToProtoForm();
        saved.currentStatus = (int)currentStatus;
        saved.progressCount = progressCount;
        return saved;
    }
}
}
