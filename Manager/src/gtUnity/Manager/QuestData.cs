using System.Collections.Generic;

namespace gtUnity.Manager {

/// <summary>
/// A quest definition of the catalogue (see QuestDataLoader). failTime 0 means the quest never
/// fails; otherwise it is a duration from the quest's start, or with absoluteTime a clock time in
/// seconds. Evergreen quests are also saved whole, through ToProtoForm.
/// </summary>
public class QuestData
{
    public string questName = "";
    public string localizedName = "";
    public string fileName = "";
    public int failTime = 0;
    public bool absoluteTime = false;
    public QuestOutcome successOutcome = new QuestOutcome();
    public QuestOutcome failOutcome = new QuestOutcome();
    public List< QuestGoalData > questGoals = new List< QuestGoalData >();

    public QuestData()
    {
    }

    public QuestData( PlayerSave.QuestData saved )
    {
        questName = saved.questName;
        localizedName = saved.localizedName;
        fileName = saved.fileName;
        failTime = saved.failTime;
        absoluteTime = saved.absoluteTime;
        successOutcome = new QuestOutcome( saved.successOutcome );
        failOutcome = new QuestOutcome( saved.failOutcome );
        foreach( PlayerSave.QuestGoalData goal in saved.questGoals ) questGoals.Add( new QuestGoalData( goal ) );
    }

    public PlayerSave.QuestData ToProtoForm()
    {
        PlayerSave.QuestData saved = new PlayerSave.QuestData();
        saved.questName = questName;
        saved.localizedName = localizedName;
        saved.fileName = fileName;
        saved.failTime = failTime;
        saved.absoluteTime = absoluteTime;
        saved.successOutcome = successOutcome.ToProtoForm();
        saved.failOutcome = failOutcome.ToProtoForm();
        foreach( QuestGoalData goal in questGoals ) saved.questGoals.Add( goal.ToProtoForm() );
        return saved;
    }
}
}
