using System.Collections.Generic;
using gtUnity.GameSystems;
using gtUnity.Objects;

namespace gtUnity.Manager {

/// <summary>
/// The quests shown in the goals list: one entry per active quest, kept in step with
/// QuestDataManager through its callbacks. When a goal completes, the goals it reveals are shown.
/// </summary>
public class QuestUIManager : gtSingleton< QuestUIManager >
{
    public class SQuestGoals
    {
        public ActiveQuest goalData;
    }

    public List< SQuestGoals > m_goals = new List< SQuestGoals >();

    public void Initialize()
    {
        m_goals.Clear();
        if( !gtSingleton< QuestDataManager >.Exists() ) return;

        QuestDataManager questManager = gtSingleton< QuestDataManager >.Instance;
        foreach( ActiveQuest quest in questManager.GetActiveQuests() ) AddQuest( quest );

        questManager.AddQuestStartCallback( AddQuest );
        questManager.AddGoalCompleteCallback( RevealGoals );
        questManager.AddQuestCollectedCallback( RemoveQuest );
        questManager.AddQuestFailedCallback( RemoveQuest );
    }

    private void AddQuest( ActiveQuest quest )
    {
        // Initialize may run again on a restart and add its callbacks a second time.
        if( m_goals.Exists( item => item.goalData == quest ) ) return;

        SQuestGoals entry = new SQuestGoals();
        entry.goalData = quest;
        m_goals.Add( entry );
    }

    private void RemoveQuest( ActiveQuest quest )
    {
        m_goals.RemoveAll( item => item.goalData == quest );
    }

    /// <summary> Shows the hidden goals whose reveal index is the completed goal's index in its quest. </summary>
    private void RevealGoals( ActiveGoal completeGoal )
    {
        foreach( SQuestGoals entry in m_goals )
        {
            int index = entry.goalData.activeGoals.IndexOf( completeGoal );
            if( index < 0 ) continue;

            foreach( ActiveGoal goal in entry.goalData.activeGoals )
            {
                if( goal.currentStatus == GoalStatus.Hidden && goal.linkedGoal.goalRevealIndex == index ) goal.currentStatus = GoalStatus.Incomplete;
            }
            return;
        }
    }
}
}
