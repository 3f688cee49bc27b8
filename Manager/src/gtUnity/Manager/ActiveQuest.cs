using System.Collections.Generic;
using gtUnity.GameSystems;

namespace gtUnity.Manager {

/// <summary>
/// A running quest: keyed by the hash of its definition's file name, started at startTime (clock
/// seconds), with one ActiveGoal per goal of the definition, in the same order. linkedQuest is not
/// saved; QuestDataManager.Initialize links it again by idHash. An evergreen quest also keeps its
/// definition in evergreenQuest, which is saved with it.
/// </summary>
public class ActiveQuest
{
    public QuestData linkedQuest = null;
    public QuestData evergreenQuest = null;
    public int idHash = 0;
    public uint startTime = 0;
    public List< ActiveGoal > activeGoals = new List< ActiveGoal >();

    public ActiveQuest()
    {
    }

    public ActiveQuest( PlayerSave.ActiveQuest saved )
    {
        if( saved.evergreenQuest != null ) evergreenQuest = new QuestData( saved.evergreenQuest );
        idHash = saved.idHash;
        startTime = saved.startTime;
        foreach( PlayerSave.ActiveGoal goal in saved.activeGoals ) activeGoals.Add( new ActiveGoal( goal ) );
    }

    public PlayerSave.ActiveQuest ToProtoForm()
    {
        PlayerSave.ActiveQuest saved = new PlayerSave.ActiveQuest();
        if( evergreenQuest != null ) saved.evergreenQuest = evergreenQuest.ToProtoForm();
        saved.idHash = idHash;
        saved.startTime = startTime;
        foreach( ActiveGoal goal in activeGoals ) saved.activeGoals.Add( goal.ToProtoForm() );
        return saved;
    }

    /// <summary> True when the goal to work on next (the first one not Complete) is a project goal already shown. </summary>
    public bool hasAvailableProjectGoal()
    {
        ActiveGoal next = activeGoals.Find( g => g.currentStatus != GoalStatus.Complete );
        return next != null && next.currentStatus == GoalStatus.Incomplete && next.linkedGoal.goalTypeName == "project";
    }

    /// <summary> True when one of the quest's project goals is the project of that name. </summary>
    public bool questUsesProjectName( string projectName )
    {
        return activeGoals.Exists( g => g.linkedGoal.goalTypeName == "project" && g.linkedGoal.goalHashValue1 == projectName );
    }
}
}
