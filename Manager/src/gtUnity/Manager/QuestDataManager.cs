/*
 * Keeps the list of quest definitions and the player's active quests, and moves goals and quests
 * through their states as game events arrive. AddQuestDataToList checks and registers definitions.
 * Initialize then loads saved active quests and relinks each one to its definition, while
 * StartQuest builds new active quests whose goals start Hidden or Incomplete. GoalProgressCheck,
 * CheckTimeGoals and the static event handlers advance goals, CompleteGoal and CollectQuest apply
 * outcomes, and CheckQuestExpiries fails quests that run out of time. Changes set the mark on one
 * static save object, and outside systems learn of them through callback lists, which are called
 * in the order they were added.
 */
using System.Collections.Generic;
using UnityEngine;

using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;
using gtUnity.UI;
using gtUnity.GameSystems;
using PlayerSave;

namespace gtUnity.Manager {

/// <summary> Simple data manager that handles quests and goals and their completion. </summary>
public class QuestDataManager : gtSingleton<QuestDataManager>
{
    #region Global Callback Types

    /// <summary>
    /// Listener signatures; each listener is invoked synchronously from the action methods below,
    /// inside the call that caused the change.
    /// </summary>
    public delegate void QuestStartCallback( ActiveQuest newQuest );
    public delegate void VariableAdjustCallback( QuestVarChangeData varAdjust );
    public delegate void RewardCallback( QuestRewardData reward );
    public delegate void QuestEventCallback( QuestEventData qEvent );
    public delegate void GoalCompleteCallback( ActiveGoal completeGoal );
    public delegate void GoalResetCallback( ActiveGoal resetGoal );
    public delegate void QuestCompleteCallback( ActiveQuest completeQuest );
    public delegate void QuestCollectedCallback( ActiveQuest collectedQuest );
    public delegate void QuestFailedCallback( ActiveQuest failedQuest );

    #endregion Global Callback Types

    #region Global Callbacks

    /// <summary>
    /// One list per kind of notification, filled only by the Add methods below; nothing here
    /// removes entries.
    /// </summary>
    private List< QuestStartCallback > m_questStartCallbacks = new List< QuestStartCallback >();
    private List< VariableAdjustCallback > m_varAdjustCallbacks = new List< VariableAdjustCallback >();
    private List< RewardCallback > m_rewardCallbacks = new List< RewardCallback >();
    private List< QuestEventCallback > m_eventCallbacks = new List< QuestEventCallback >();
    private List< GoalCompleteCallback > m_goalCompleteCallbacks = new List< GoalCompleteCallback >();
    private List< GoalResetCallback > m_goalResetCallbacks = new List< GoalResetCallback >();
    private List< QuestCompleteCallback > m_questCompleteCallbacks = new List< QuestCompleteCallback >();
    private List< QuestCollectedCallback > m_questCollectedCallbacks = new List< QuestCollectedCallback >();
    private List< QuestFailedCallback > m_questFailedCallbacks = new List< QuestFailedCallback >();

    /// <summary>
    /// Save listeners take no arguments and are called after the in-memory change is finished, so
    /// they see the new state.
    /// </summary>
    public delegate void SaveTriggerCallback();
    private List< SaveTriggerCallback > m_saveTriggerCallbacks = new List< SaveTriggerCallback >();

    /// <summary>
    /// Registration only appends, with no filtering of duplicates or nulls, so a listener added
    /// twice is called twice.
    /// </summary>
    public void    AddQuestStartCallback( QuestStartCallback callback )		{		m_questStartCallbacks.Add( callback );		}
    public void AddVariableAdjustCallback( VariableAdjustCallback callback )	{		m_varAdjustCallbacks.Add( callback );		}
    public void             AddRewardCallback( RewardCallback callback )		{		m_rewardCallbacks.Add( callback );			}
    public void              AddEventCallback( QuestEventCallback callback )	{		m_eventCallbacks.Add( callback );			}
    public void       AddGoalCompleteCallback( GoalCompleteCallback callback )	{		m_goalCompleteCallbacks.Add( callback );	}
    public void          AddGoalResetCallback( GoalResetCallback callback )		{		m_goalResetCallbacks.Add( callback );		}
    public void      AddQuestCompleteCallback( QuestCompleteCallback callback )	{		m_questCompleteCallbacks.Add( callback );	}
    public void    AddQuestCollectedCallback( QuestCollectedCallback callback )	{		m_questCollectedCallbacks.Add( callback );	}
    public void       AddQuestFailedCallback( QuestFailedCallback callback )	{		m_questFailedCallbacks.Add( callback );		}
    public void         AddSaveTriggerCallback( SaveTriggerCallback callback )	{		m_saveTriggerCallbacks.Add( callback );		}

    #endregion Global Callbacks

    #region Save Data

    /// <summary>
    /// Bridges the in-memory ActiveQuest list and its protobuf form: Save rebuilds
    /// saveData.activeQuests from activeQuests on every call, and Load appends converted entries to
    /// activeQuests.
    /// </summary>
    public class SSaveData : StarSaveManager.ProtoSave {
        public List<ActiveQuest> activeQuests = null;
        public PlayerSave.QuestSaveData saveData = new PlayerSave.QuestSaveData();

        public SSaveData() {
            activeQuests = new List<ActiveQuest>();
        }

        /// <summary>
        /// The proto list is cleared first so that repeated saves don't pile up entries; its order
        /// matches activeQuests.
        /// </summary>
        public override void Save(ref System.IO.MemoryStream m) {
            saveData.activeQuests.Clear();
            for (int i = 0; i < activeQuests.Count; ++i) {
                PlayerSave.ActiveQuest newData = activeQuests[i].ToProtoForm();
                saveData.activeQuests.Add(newData);
            }
            StarProtoBufSerialization.PlayerSerializer.Serialize(m, saveData);
            // The base class's save runs after the quest data has been written to the same stream.
            base.Save(ref m);
        }

        public override void Load(System.IO.MemoryStream m) {
            // The current saveData and its type are passed to the deserializer, and its return
            // value replaces saveData.
            saveData = (PlayerSave.QuestSaveData)StarProtoBufSerialization.PlayerSerializer.Deserialize(
                m,
                saveData,
                typeof(PlayerSave.QuestSaveData)
                );

            // Load appends rather than replacing. Initialize builds a new SSaveData just before
            // registering it, so the list starts empty on that path.
            for (int i = 0; i < saveData.activeQuests.Count; ++i) {
                ActiveQuest newDatum = new ActiveQuest(saveData.activeQuests[i]);
                activeQuests.Add(newDatum);
            }
        }
    }
    /// <summary>
    /// Static, so the save state is shared by every instance and reachable from the static
    /// SetGoalInfo and RemoveQuestByName; Initialize replaces it when the serialization system
    /// exists.
    /// </summary>
    private static SSaveData m_saveData = new SSaveData();
    /// <summary>
    /// A property with a field-style name; reads and writes go straight to the current save object,
    /// so replacing m_saveData also replaces the active list.
    /// </summary>
    public List<ActiveQuest> m_activeQuests { get { return m_saveData.activeQuests; } set { m_saveData.activeQuests = value; } }

    #endregion Save Data

    #region Quest database and active quests

    /// <summary>
    /// Definitions registered through AddQuestDataToList. Active quests link to entries here, found
    /// by hashes of file or quest names.
    /// </summary>
    private List< QuestData > m_quests = new List< QuestData >(); // All quests in existance

    /// <summary>
    /// Validates a quest definition and adds it. At the first problem it logs a warning and
    /// returns, so a definition that fails a check is never stored. Identity is the pair of
    /// questName and fileName hashes. With replaceDuplicate, the old entry is removed only after
    /// every check passes, so a bad replacement leaves the old one in place. Example: adding quest
    /// A from file a twice without the flag keeps the first and warns.
    /// </summary>
    public void AddQuestDataToList( QuestData quest, bool replaceDuplicate = false )
    {
        if( quest.questName.Length == 0 ) 
        {
            gtLogger.LogWarning( "managers", "Warning: Quest has a blank name. Skipping adding it to the quest list.");
            return;
        }

        // Check quest to ensure uniqueness and completeness
        int dupIndex = -1;
        // Both hashes must match for a duplicate; the same questName with a different fileName is
        // a separate entry.
        for( int other = 0; other < m_quests.Count; other++ )
        {
            if( gtHelpers.Hash( quest.questName ) == gtHelpers.Hash( m_quests[ other ].questName ) && gtHelpers.Hash( quest.fileName ) == gtHelpers.Hash( m_quests[ other ].fileName ) )
            {
                if( replaceDuplicate ) 
                {
                    dupIndex = other;
                    break;
                }
                else
                {
                    gtLogger.LogWarning( "managers", string.Format( "Warning: Quest {0} already exists in quest list. Skipping adding it to the quest list.", quest.questName ) );
                    return;
                }
            }
        }

        // Without this check a goal-less quest would count as complete at once in
        // CheckCompletedQuests, since 0 completed goals >= 0 goals.
        if( quest.questGoals.Count == 0 )
        {
            gtLogger.LogWarning( "managers", string.Format( "Warning: Quest {0} contains no goals. Skipping adding it to the quest list.", quest.questName ) );
            return;
        }

        // Each outcome item needs its key field: events need eventType, rewards need rewardId, and
        // var changes need variableName.
        for( int g = 0; g < quest.successOutcome.outcomeEvents.Count; g++ )
        {
            if( quest.successOutcome.outcomeEvents[ g ].eventType.Length == 0 )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: One of quest {0}'s success outcome events does not have an event type. Skipping adding it to the quest list.", quest.questName ) );
                return;
            }
        }

        for( int g = 0; g < quest.failOutcome.outcomeRewards.Count; g++ )
        {
            if( quest.failOutcome.outcomeRewards[ g ].rewardId.Length == 0 )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: One of quest {0}'s fail outcome rewards does not have an id. Skipping adding it to the quest list.", quest.questName ) );
                return;
            }
        }

        for( int g = 0; g < quest.failOutcome.outcomeVarChanges.Count; g++ )
        {
            if( quest.failOutcome.outcomeVarChanges[ g ].variableName.Length == 0 )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: One of quest {0}'s fail outcome var changes does not have a varable name. Skipping adding it to the quest list.", quest.questName ) );
                return;
            }
        }

        for( int g = 0; g < quest.failOutcome.outcomeEvents.Count; g++ )
        {
            if( quest.failOutcome.outcomeEvents[ g ].eventType.Length == 0 )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: One of quest {0}'s fail outcome events does not have an event type. Skipping adding it to the quest list.", quest.questName ) );
                return;
            }
        }

        for( int g = 0; g < quest.questGoals.Count; g++ )
        {
            if( quest.questGoals[ g ].goalTypeName.Length == 0 )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: Quest {0}, goal {1} does not have a typename specified. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName ) );
                return;
            }

            if( quest.questGoals[ g ].goalHashValue1.Length == 0 )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: Quest {0}, goal {1} does not have a goalHashValue1 specified. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName ) );
                return;
            }

            // A min greater than max is refused; equal values pass.
            if( quest.questGoals[ g ].goalValueRangeMin > quest.questGoals[ g ].goalValueRangeMax )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: Quest {0}, goal {1} has its range min value greater than its range max value. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName ) );
                return;
            }

            // The reveal index must point to an earlier goal. For goal 2 of four, indices 0 or 1
            // pass, 2 or 3 fail the second test, and 4 fails the first. A negative index passes
            // both and gives a goal that StartQuest makes Incomplete from the start.
            if( quest.questGoals[ g ].goalRevealIndex >= quest.questGoals.Count )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: Quest ({0}), goal ({1}) has its reveal index set to an index ({2}) greater than the total number of goals ({3}) there are. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName, quest.questGoals[ g ].goalRevealIndex, quest.questGoals.Count ) );
                return;
            }
            else if( quest.questGoals[ g ].goalRevealIndex >= g )
            {
                gtLogger.LogWarning( "managers", string.Format( "Warning: Quest ({0}), goal ({1}) has its reveal index set to an index ({2}) greater than or equal to its own ({3}), so it can never be revealed. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName, quest.questGoals[ g ].goalRevealIndex, g ) );
                return;
            }

            // Each goal's completion outcome gets the same key-field checks as the quest-level
            // outcomes.
            for( int rIdx = 0; rIdx < quest.questGoals[ g ].goalCompletionOutcome.outcomeRewards.Count; rIdx++ )
            {
                if( quest.questGoals[ g ].goalCompletionOutcome.outcomeRewards[ rIdx ].rewardId.Length == 0 )
                {
                    gtLogger.LogWarning( "managers", string.Format( "Warning: One of the rewards for the outcome of quest {0}, goal {1} does not have an id. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName ) );
                    return;
                }
            }

            for( int vIdx = 0; vIdx < quest.questGoals[ g ].goalCompletionOutcome.outcomeVarChanges.Count; vIdx++ )
            {
                if( quest.questGoals[ g ].goalCompletionOutcome.outcomeVarChanges[ vIdx ].variableName.Length == 0 )
                {
                    gtLogger.LogWarning( "managers", string.Format( "Warning: One of the varchanges for the outcome of quest {0}, goal {1} does not have a variable name. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName ) );
                    return;
                }
            }

            for( int evtIdx = 0; evtIdx < quest.questGoals[ g ].goalCompletionOutcome.outcomeEvents.Count; evtIdx++ )
            {
                if( quest.questGoals[ g ].goalCompletionOutcome.outcomeEvents[ evtIdx ].eventType.Length == 0 )
                {
                    gtLogger.LogWarning( "managers", string.Format( "Warning: One of the events for the outcome of quest {0}, goal {1} does not have an eventType. Skipping adding it to the quest list.", quest.questName, quest.questGoals[ g ].goalName ) );
                    return;
                }
            }
        }

        // Removal happens only here, after every check has passed; the replacement goes to the end
        // of the list, not to the old position.
        if( dupIndex >= 0 ) m_quests.RemoveAt( dupIndex );
        m_quests.Add( quest );
    }

    /// <summary>
    /// These return the live lists, not copies, so a caller that changes them changes manager
    /// state.
    /// </summary>
    public List< ActiveQuest > GetActiveQuests()	{ return m_activeQuests; }
    public List< QuestData > GetQuests() { return m_quests; }
    public int NumActiveQuests()          { return m_activeQuests.Count; }

    /// <summary>
    /// Counts active quests whose hasAvailableProjectGoal is true; 0 when there are none.
    /// </summary>
    public int NumActiveAvailableProjects()
    {
        int count = 0;
        foreach( ActiveQuest quest in m_activeQuests )
        {
            if( quest.hasAvailableProjectGoal() ) count += 1;
        }
        
        return count;
    }

    #endregion Quest database and active quests

    #region Notifications

    /// <summary>
    /// For each active evergreen quest with absolute timing whose first goal is still Incomplete,
    /// parses that goal's goalHashValue1 and requests a notification at that value minus 600.
    /// Example: 5000 gives 4400. Values that don't parse as an int are skipped, and so are quests
    /// with no goals.
    /// </summary>
    public void AddEvergreenNotification()
    {
        for( int q = 0; q < m_activeQuests.Count; q++ )
        {
            if( m_activeQuests[ q ].evergreenQuest != null && m_activeQuests[ q ].evergreenQuest.absoluteTime &&
                m_activeQuests[ q ].activeGoals.Count > 0 && m_activeQuests[ q ].activeGoals[ 0 ].currentStatus == GoalStatus.Incomplete )
            {
                int unlockTime = 0;
                if( int.TryParse( m_activeQuests[ q ].activeGoals[ 0 ].evergreenGoal.goalHashValue1, out unlockTime ) )
                {
                    StarGameManager.Instance.GetComponent< StarNotificationManager >().AddEvergreenNotification( unlockTime - 600 );
                }
            }
        }
    }
    #endregion Notifications

    #region gtSingleton

    #region Initialization

    /// <summary>
    /// Must run after the definitions are registered, because loaded quests that find no definition
    /// are removed. When the serialization system exists, a new save object is registered and
    /// loaded under its keys; otherwise the current static save object is kept.
    /// </summary>
    public void Initialize()
    {
        if( StarProtoBufSerialization.Exists() )
        {
            m_saveData = new SSaveData();
            StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("QDSD", "QUEST_MANAGER_DATA", m_saveData);
        }

        // Relinks each loaded quest to its definition by goal position. Quests whose data is gone
        // are removed, and the index is stepped back so the next quest is not skipped. Saved goals
        // past the end of the definition's goal list (the data lost goals since) are dropped.
        for( int findex = 0; findex < m_activeQuests.Count; findex++ )
        {
            ActiveQuest active = m_activeQuests[ findex ];
            bool questFound = false;

            // Evergreen quests relink to their saved evergreenQuest rather than searching
            // m_quests. Their goals are linked by position without trimming, so the saved goal
            // count must not exceed that quest's goal count.
            if( active.evergreenQuest != null )
            {
                questFound = true;
                active.linkedQuest = active.evergreenQuest;
                for( int g = 0; g < active.activeGoals.Count; g++ )
                    active.activeGoals[ g ].linkedGoal = active.evergreenQuest.questGoals[ g ];
                SetGoalInfo( active );
            }

            if( !questFound )
            {
                for( int qindex = 0; qindex < m_quests.Count; qindex++ )
                {
                    // Matches on the fileName hash, the value StartQuest stores in idHash.
                    if( active.idHash == gtHelpers.Hash( m_quests[ qindex ].fileName ) )
                    {
                        questFound = true;
                        active.linkedQuest = m_quests[ qindex ];
                        if( active.activeGoals.Count > m_quests[ qindex ].questGoals.Count ) active.activeGoals.RemoveRange( m_quests[ qindex ].questGoals.Count, active.activeGoals.Count - m_quests[ qindex ].questGoals.Count );
                        for( int g = 0; g < active.activeGoals.Count; g++ )
                            active.activeGoals[ g ].linkedGoal = m_quests[ qindex ].questGoals[ g ];
                        // SetGoalInfo copies each linked goal and fills in project names and
                        // times, so it has to follow the relinking above.
                        SetGoalInfo( active );
                        break;
                    }
                }
            }

            if( !questFound ) 
            {
                m_activeQuests.RemoveAt( findex-- );
            }
        }
    }

    /// <summary>
    /// Empties the definitions and the current active list; the static save object itself is kept.
    /// </summary>
    protected override void Cleanup()
    {
        m_quests.Clear();
        m_activeQuests.Clear();
        base.Cleanup();
    }

    #endregion Initialization

    #region Queries

    /// <summary>
    /// Matches on the questName hash and returns the first hit. GetActiveQuestById compares idHash
    /// instead, which StartQuest sets from the fileName hash, so one id may not work for both.
    /// </summary>
    public QuestData GetQuestById( int id )
    {
        // Find and return null safely
        for( int qindex = 0; qindex < m_quests.Count; qindex++ )
        {
            if( gtHelpers.Hash( m_quests[ qindex ].questName ) == id )
            {
                return m_quests[ qindex ];
            }
        }
        return null;
    }

    /// <summary>
    /// Compares against idHash, the fileName hash for quests made by StartQuest; returns the first
    /// match or null.
    /// </summary>
    public ActiveQuest GetActiveQuestById( int id )
    {
        // Find and return null safely
        for( int qindex = 0; qindex < m_activeQuests.Count; qindex++ ) 
        {
            if( m_activeQuests[ qindex ].idHash == id ) 
            {
                return m_activeQuests[ qindex ];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first active quest whose questUsesProjectName accepts the name, or null.
    /// </summary>
    public ActiveQuest GetActiveQuestByProjectName( string projectName )
    {
        foreach( ActiveQuest quest in m_activeQuests )
        {
            if( quest.questUsesProjectName( projectName ) ) return quest;
        }

        return null;
    }

    /// <summary>
    /// Looks up the definition by questName hash and reports whether its success outcome has any
    /// rewards; an unknown id gives false.
    /// </summary>
    public bool QuestHasRewards( int id )
    {
        // Find and return null safely
        for( int qindex = 0; qindex < m_quests.Count; qindex++ )       
        {
            if( gtHelpers.Hash( m_quests[ qindex ].questName ) == id ) 
            {                
                return m_quests[ qindex ].successOutcome.outcomeRewards.Count > 0;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Returns the status of the first goal in the quest whose type-name and goalHashValue1 hashes
    /// match. An unknown quest and a goal with no match both give Incomplete, so callers can't tell
    /// them apart from a real incomplete goal.
    /// </summary>
    public GoalStatus GetGoalStatus( int questId, int typeHash, int secondaryHash )
    {
        ActiveQuest ourActive = null;
        for( int qindex = 0; qindex < m_activeQuests.Count; qindex++ )
        {
            if( m_activeQuests[ qindex ].idHash == questId )
            {
                ourActive = m_activeQuests[ qindex ];
                break;
            }
        }

        if( ourActive == null ) return GoalStatus.Incomplete;

        for( int g = 0; g < ourActive.activeGoals.Count; g++ )
        {
            ActiveGoal ag = ourActive.activeGoals[ g ];
            if( gtHelpers.Hash( ag.linkedGoal.goalTypeName ) == typeHash &&
                gtHelpers.Hash( ag.linkedGoal.goalHashValue1 ) == secondaryHash )
            {
                return ag.currentStatus;
            }
        }

        return GoalStatus.Incomplete;
    }

    /// <summary>
    /// Counts the Complete goals of the first active quest with that idHash. It gives 0 when no
    /// quest matches, the same as for a quest with nothing done.
    /// </summary>
    public int GetNumGoalsCompleted( int questId )
    {
        for( int qindex = 0; qindex < m_activeQuests.Count; qindex++ )
        {
            if( m_activeQuests[ qindex ].idHash == questId )
            {
                int count = 0;
                for( int g = 0; g < m_activeQuests[ qindex ].activeGoals.Count; g++ )
                {
                    if( m_activeQuests[ qindex ].activeGoals[ g ].currentStatus == GoalStatus.Complete )
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        return 0;
    }

    #endregion Queries

    #region Actions

    /// <summary>
    /// Creates an active quest from a definition, looked up first by questName hash and then by
    /// fileName hash. It returns without creating anything if an active quest already has that id
    /// or links the same fileName, or if no definition matches; the save mark is set either way.
    /// The new quest takes the fileName hash as idHash and the current time as startTime. Start
    /// listeners run before save listeners.
    /// </summary>
    public void StartQuest( int id )
    {
        m_saveData.markForSave = true;

        // Find active quest with same name id, if exists get out
        for( int qindex = 0; qindex < m_activeQuests.Count; qindex++ )
        {
            // idHash of quests made here is the fileName hash, so this guard catches fileName-hash
            // ids; a questName-hash id is caught by the file-name comparison further down.
            if( m_activeQuests[ qindex ].idHash == id )
                return;
        }

        // Find target quest data
        QuestData targetQuest = null;
        for( int qindex = 0; qindex < m_quests.Count; qindex++ )
        {
            if( gtHelpers.Hash( m_quests[ qindex ].questName ) == id )
            {
                targetQuest = m_quests[ qindex ];
                break;
            }
        }

        if( targetQuest == null )
        {

            for( int qindex = 0; qindex < m_quests.Count; qindex++ )
            {
                if( gtHelpers.Hash( m_quests[ qindex ].fileName ) == id )
                {
                    targetQuest = m_quests[ qindex ];
                    break;
                }
            }
        }

        // Get out if we can't find the quest data, since it was removed from the game
        if( targetQuest == null ) return;

        // Second guard, run once the definition is known; it compares file names directly.
        for( int q = 0; q < m_activeQuests.Count; q++ )
        {
            if( targetQuest.fileName.Equals( m_activeQuests[ q ].linkedQuest.fileName ) )
            {
                return;
            }
        }
        // Create the active quest
        ActiveQuest newActiveQuest = new ActiveQuest();
        newActiveQuest.linkedQuest = targetQuest;
        // A fileName containing "evergreen" also sets evergreenQuest and each goal's
        // evergreenGoal, which Initialize and AddEvergreenNotification read.
        if( targetQuest.fileName.Contains( "evergreen" ) )
            newActiveQuest.evergreenQuest = targetQuest;
        newActiveQuest.idHash = gtHelpers.Hash( targetQuest.fileName );
        newActiveQuest.startTime = gtHelpers.GetCurrentTimeSeconds();

        // Make the actual active instances of the quest's goals
        for( int g = 0; g < targetQuest.questGoals.Count; g++ )
        {
            ActiveGoal newAg = new ActiveGoal();
            newAg.linkedGoal = targetQuest.questGoals[ g ];
            if( targetQuest.fileName.Contains( "evergreen" ) )
                newAg.evergreenGoal = targetQuest.questGoals[ g ];

            // A negative reveal index makes the goal visible at once; any other index starts it
            // Hidden, with zero progress either way.
            newAg.currentStatus = ( newAg.linkedGoal.goalRevealIndex < 0 ) ? GoalStatus.Incomplete : GoalStatus.Hidden;

            newAg.progressCount = 0;
            newActiveQuest.activeGoals.Add( newAg );
        }

        // Runs before the quest is added and before listeners fire, so they see the copied goals
        // with project names and times filled in.
        SetGoalInfo( newActiveQuest );
        m_activeQuests.Add( newActiveQuest );

        for( int i = 0; i < m_questStartCallbacks.Count; i++ )
        {
        	m_questStartCallbacks[i]( newActiveQuest );
        }

        for( int i = 0; i < m_saveTriggerCallbacks.Count; i++ )
        {
        	m_saveTriggerCallbacks[i]();
        }
    }

    /// <summary>
    /// Rebuilds the active quest at the given list index, which must be in range. It removes the
    /// quest and its UI goal entries, then creates a fresh quest from the same definition as
    /// StartQuest does, with a new start time and reset goals. If no definition is found, the quest
    /// stays removed.
    /// </summary>
    public void reStartQuest( int index )
    {
        ActiveQuest quest = m_activeQuests[ index ];
        m_saveData.markForSave = true;
        int id=quest.idHash;
        m_activeQuests.RemoveAt(index);
        // UI entries that point at the removed object are dropped so none refers to a quest no
        // longer in the list.
        gtSingleton< QuestUIManager >.Instance.m_goals.RemoveAll( item => item.goalData == quest );
        

        // Find target quest data
        QuestData targetQuest = null;
        // The old idHash, a fileName hash for quests made by StartQuest, is tried against
        // questName hashes first and then against fileName hashes.
        for ( int qindex = 0; qindex < m_quests.Count; qindex++)
        {
            if ( gtHelpers.Hash( m_quests[qindex].questName) == id )
            {
                targetQuest = m_quests[ qindex ];
                break;
            }
        }

        if (targetQuest == null)
        {

            for (int qindex = 0; qindex < m_quests.Count; qindex++)
            {
                if (gtHelpers.Hash(m_quests[qindex].fileName) == id)
                {
                    targetQuest = m_quests[qindex];
                    break;
                }
            }
        }

        // Get out if we can't find the quest data, since it was removed from the game
        if ( targetQuest == null ) return;

        // Guards against another active quest already linking the same file; the one just removed
        // is no longer in the list.
        for ( int q = 0; q < m_activeQuests.Count; q++ )
        {
            if( targetQuest.fileName.Equals( m_activeQuests[ q ].linkedQuest.fileName ) ) 
            {	
                return;
            }
        }
        // Create the active quest
        ActiveQuest newActiveQuest = new ActiveQuest();
        newActiveQuest.linkedQuest = targetQuest;
        if ( targetQuest.fileName.Contains( "evergreen" ) )
            newActiveQuest.evergreenQuest = targetQuest;
        newActiveQuest.idHash = gtHelpers.Hash( targetQuest.fileName );
        newActiveQuest.startTime = gtHelpers.GetCurrentTimeSeconds();

        // Make the actual active instances of the quest's goals
        for (int g = 0; g < targetQuest.questGoals.Count; g++)
        {
            ActiveGoal newAg = new ActiveGoal();
            newAg.linkedGoal = targetQuest.questGoals[g];
            if ( targetQuest.fileName.Contains( "evergreen" ) )
                newAg.evergreenGoal = targetQuest.questGoals[ g ];

            newAg.currentStatus = (newAg.linkedGoal.goalRevealIndex < 0) ? GoalStatus.Incomplete : GoalStatus.Hidden;

            newAg.progressCount = 0;
            newActiveQuest.activeGoals.Add(newAg);
        }

        SetGoalInfo( newActiveQuest );
        m_activeQuests.Add(newActiveQuest);

        for (int i = 0; i < m_questStartCallbacks.Count; i++)
        {
            m_questStartCallbacks[i](newActiveQuest);
        }

        for (int i = 0; i < m_saveTriggerCallbacks.Count; i++)
        {
            m_saveTriggerCallbacks[i]();
        }
    }

	/// <summary>
	/// Applies an outcome in a fixed order. Each var change goes to every variable listener. Each
	/// reward goes to every reward listener and also sends an analytics source event with the
	/// reward id, amount and quest file name. Each event is handled last. Events of one type start
	/// the quest named in their first parameter and call save listeners; all other events go to
	/// event listeners. The quest argument is used only for the analytics file name.
	/// </summary>
	public void HandleOutcome( QuestOutcome outcome, ActiveQuest quest )
	{
        for( int vcIdx = 0; vcIdx < outcome.outcomeVarChanges.Count; vcIdx++ )
        {
            for( int i = 0; i < m_varAdjustCallbacks.Count; i++ )
            {
            	m_varAdjustCallbacks[i]( outcome.outcomeVarChanges[vcIdx] );
            }
        }
        
        for( int rIdx = 0; rIdx < outcome.outcomeRewards.Count; rIdx++ )
        {
            for( int i = 0; i < m_rewardCallbacks.Count; i++ )
            {
            	m_rewardCallbacks[i]( outcome.outcomeRewards[rIdx] );
            }

            StarAnalyticsEvents.SourceEvent(outcome.outcomeRewards[rIdx].rewardId,
                "todo",
                quest.linkedQuest.fileName,
                outcome.outcomeRewards[rIdx].rewardAmount);
        }

        for( int qEvtIdx = 0; qEvtIdx < outcome.outcomeEvents.Count; qEvtIdx++ )
        {
            if( gtHelpers.Hash( outcome.outcomeEvents[qEvtIdx].eventType ) == gtHelpers.Hash( "TODO" ) ) 
            {
                // Reads eventParams[0], so these events need at least one parameter; StartQuest
                // does nothing for a name it can't find.
                StartQuest( gtHelpers.Hash( outcome.outcomeEvents[ qEvtIdx ].eventParams[ 0 ] ) );

                for( int i = 0; i < m_saveTriggerCallbacks.Count; i++ )
                {
                	m_saveTriggerCallbacks[i]();
                }
            }
            else
            {
                for( int i = 0; i < m_eventCallbacks.Count; i++ )
                {
                	m_eventCallbacks[i]( outcome.outcomeEvents[qEvtIdx] );
                }
            }
        }
	}

    /// <summary>
    /// Reports something that happened in the game: typeId and dataHash1 must equal the hashes of a
    /// goal's type name and goalHashValue1. Each active quest is checked from the end of the list
    /// back. Only its first goal that is Incomplete or Hidden is examined, so later goals can't
    /// advance until earlier ones complete. A matching goal gets one more step of progress and
    /// completes once progress reaches goalCompletionRequirement.
    /// </summary>
    public void GoalProgressCheck( int typeId, int dataHash1, int dataHash2 = 0, int rangeValue = 0 )
    {
        for( int qindex = m_activeQuests.Count - 1; qindex >= 0; qindex-- )
        {
            ActiveQuest checkQuest = m_activeQuests[ qindex ];

            for( int g = 0; g < checkQuest.activeGoals.Count; g++ )
            {
                ActiveGoal aGoal = checkQuest.activeGoals[ g ];
                if( aGoal.currentStatus == GoalStatus.Incomplete || aGoal.currentStatus == GoalStatus.Hidden )
                {
                    // An empty goalHashValue2 accepts any dataHash2; otherwise its hash must equal
                    // dataHash2. A goalValueRangeMin of 0 skips both range tests. Otherwise
                    // rangeValue must be at least the min, and the max must be positive and at
                    // least rangeValue. Example: min 5 and max 10 accept 7 but refuse 4 and 11.
                    if( gtHelpers.Hash( aGoal.linkedGoal.goalTypeName ) == typeId &&
                            gtHelpers.Hash( aGoal.linkedGoal.goalHashValue1 ) == dataHash1 &&
                            ( aGoal.linkedGoal.goalHashValue2.Length == 0 ||
                            ( aGoal.linkedGoal.goalHashValue2.Length > 0 && gtHelpers.Hash( aGoal.linkedGoal.goalHashValue2 ) == dataHash2 ) ) &&
                            ( aGoal.linkedGoal.goalValueRangeMin == 0 ||
                            ( aGoal.linkedGoal.goalValueRangeMin > 0 && aGoal.linkedGoal.goalValueRangeMin <= rangeValue ) ) &&
                            ( aGoal.linkedGoal.goalValueRangeMin == 0 ||
                            ( aGoal.linkedGoal.goalValueRangeMax > 0 && aGoal.linkedGoal.goalValueRangeMax >= rangeValue ) ) )
                    {
                        m_saveData.markForSave = true;
                        aGoal.progressCount++;
                        if( aGoal.progressCount >= aGoal.linkedGoal.goalCompletionRequirement )
                        {
                            CompleteGoal( checkQuest, aGoal );
                        }

                        for( int i = 0; i < m_saveTriggerCallbacks.Count; i++ )
                        {
                        	m_saveTriggerCallbacks[i]();
                        }
                    }
                    // Reached for the first Incomplete or Hidden goal whether or not it matched.
                    break; // Only process the first available goal
                }
            }
        }
    }

    /// <summary>
    /// Handles a quest whose first two goals are Complete and whose third is a promo project with
    /// no existing project instance. The quest is removed from the active list and from the UI, and
    /// the HUD is refreshed. If no remaining active quest has such a promo project as its third
    /// goal, the evergreen manager advances the procedural promo.
    /// </summary>
    public void FixBrokenPromo( ActiveQuest checkQuest )
    {
        if( checkQuest.activeGoals.Count >= 3 && 
            checkQuest.activeGoals[ 2 ].linkedGoal.goalTypeName == "project" &&
            checkQuest.activeGoals[ 2 ].linkedGoal.goalHashValue1.Contains( "procedural_promo_project" ) &&
            checkQuest.activeGoals[ 0 ].currentStatus == GoalStatus.Complete &&
            checkQuest.activeGoals[ 1 ].currentStatus == GoalStatus.Complete &&
            checkQuest.activeGoals[ 2 ].currentStatus != GoalStatus.Complete &&
            gtStaticComponent< ProjectManager >.Instance.GetProjectInstanceByName( checkQuest.activeGoals[ 2 ].linkedGoal.goalHashValue1 ) == null )
            {
                gtSingleton< QuestDataManager >.Instance.m_activeQuests.Remove( checkQuest );
                // UI entries are matched by idHash here rather than by object identity.
                int questUiIndex =  gtSingleton< QuestUIManager >.Instance.m_goals.FindIndex( item => item.goalData.idHash == checkQuest.idHash );
                if( questUiIndex != -1 )
		        {
			        gtSingleton< QuestUIManager >.Instance.m_goals.RemoveAt( questUiIndex );
                    StarGoalsHud.Instance.SetHighestPriorityQuest();
                    StarGoalsHud.Instance.UpdateGoalBar();
		        }

                // Walks from the end; reaching index 0 without a break means no remaining quest
                // qualifies. With an empty list the body never runs, so nothing advances.
                for( int activeQuestCheckLoop = gtSingleton< QuestDataManager >.Instance.m_activeQuests.Count - 1; activeQuestCheckLoop >= 0; activeQuestCheckLoop-- )
                {
                    ActiveQuest checkAnotherQuest = gtSingleton< QuestDataManager >.Instance.m_activeQuests[ activeQuestCheckLoop ];

                    if( checkAnotherQuest.activeGoals.Count >= 3 && 
                        checkAnotherQuest.activeGoals[ 2 ].linkedGoal.goalTypeName == "project" &&
                        checkAnotherQuest.activeGoals[ 2 ].linkedGoal.goalHashValue1.Contains( "procedural_promo_project" ) )
                    {
                        break;
                    }
                
                    if( activeQuestCheckLoop == 0 )
                    {
                        StarGameManager.Instance.GetComponent< StarEvergreenManager >().AdvanceProceduralPromo();
                    }

                }
                
            }
    }

    /// <summary>
    /// Acts only on goals whose type name is "time": one step of progress, completion when
    /// goalCompletionRequirement is reached, then save listeners. Any other goal type is left
    /// untouched and no listener runs.
    /// </summary>
    public void CheckGoalTimeProgress( ActiveQuest checkQuest, ActiveGoal timeGoal )
    {
        if( timeGoal.linkedGoal.goalTypeName == "time" )
        {
            timeGoal.progressCount++;
            if( timeGoal.progressCount >= timeGoal.linkedGoal.goalCompletionRequirement )
            {
                CompleteGoal( checkQuest, timeGoal );
            }

            for( int i = 0; i < m_saveTriggerCallbacks.Count; i++ )
            {
            	m_saveTriggerCallbacks[i]();
            }
        }
    }

    /// <summary>
    /// Static event handler that removes the first active quest whose linked file name equals
    /// eventParams[0], along with the UI goal entries pointing at it. It does nothing when no quest
    /// matches. No fail outcome or listener runs.
    /// </summary>
    public static void RemoveQuestByName( QuestEventData qevtData )
    {
        QuestDataManager inst = gtSingleton< QuestDataManager >.Instance;
        string qname = qevtData.eventParams[ 0 ];
        for( int activeIdx = 0; activeIdx < inst.m_activeQuests.Count; activeIdx++ )
        {
            if( inst.m_activeQuests[ activeIdx ].linkedQuest.fileName == qname ) 
            {
                m_saveData.markForSave = true;
                // UI entries are removed before the list entry, because the filter reads the quest
                // through activeIdx.
                gtSingleton< QuestUIManager >.Instance.m_goals.RemoveAll( item => item.goalData == inst.m_activeQuests[ activeIdx ] );
                inst.m_activeQuests.RemoveAt( activeIdx );
                return;
            }
        }
    }

    /// <summary>
    /// Runs the goal's completion outcome, then goal-complete listeners, then marks the goal
    /// Complete, so those listeners still see its old status. If every goal of the quest is now
    /// Complete, quest-complete listeners run. An exception from any of them is caught and dropped
    /// so the others still run.
    /// </summary>
    public void CompleteGoal( ActiveQuest activeQuest, ActiveGoal goal )
    {
        m_saveData.markForSave = true;
        HandleOutcome( goal.linkedGoal.goalCompletionOutcome, activeQuest );
        
        for( int i = 0; i < m_goalCompleteCallbacks.Count; i++ )
        {
        	m_goalCompleteCallbacks[i]( goal );
        }

        goal.currentStatus = GoalStatus.Complete;

        // Check to see if this completes the quest
        if( GetNumGoalsCompleted( activeQuest.idHash ) >= activeQuest.activeGoals.Count )
        {
            for( int i = 0; i < m_questCompleteCallbacks.Count; i++ )
            {
                try
                {
            	    m_questCompleteCallbacks[ i ]( activeQuest );
                }
                catch
                {
                }
            }
        }
    }
    
    /// <summary>
    /// Collects a finished quest: the first active quest with that idHash must have every goal
    /// Complete, otherwise nothing happens. Its success outcome runs, then collected listeners,
    /// then it leaves the active list and save listeners run. The save mark is set even when the
    /// call returns early.
    /// </summary>
    public void CollectQuest( int questId )
    {
        m_saveData.markForSave = true;
        ActiveQuest removeQuest = null;
        for( int qindex = 0; qindex < m_activeQuests.Count; qindex++ )
        {
            if( questId == m_activeQuests[ qindex ].idHash )
            {
                removeQuest = m_activeQuests[ qindex ];
                break;
            }
        }

        if( removeQuest == null || GetNumGoalsCompleted( removeQuest.idHash ) < removeQuest.activeGoals.Count )
            return;

        HandleOutcome( removeQuest.linkedQuest.successOutcome, removeQuest );
        for( int i = 0; i < m_questCollectedCallbacks.Count; i++ )
        {
        	m_questCollectedCallbacks[i]( removeQuest );
        }
        m_activeQuests.Remove( removeQuest );

        for( int i = 0; i < m_saveTriggerCallbacks.Count; i++ )
        {
        	m_saveTriggerCallbacks[i]();
        }
    }

    /// <summary>
    /// In the first quest with that idHash, sets the first goal whose type and goalHashValue1
    /// hashes match back to Incomplete with zero progress, then calls reset and save listeners. A
    /// Hidden or Complete goal also becomes Incomplete. Only one goal is reset, and when nothing
    /// matches nothing changes.
    /// </summary>
    public void ResetGoal( int questId, int typeId, int dataHash )
    {
        m_saveData.markForSave = true;
        for( int q = 0; q < m_activeQuests.Count; q++ )
        {
            if( m_activeQuests[ q ].idHash == questId ) 
            {
                for( int g = 0; g < m_activeQuests[ q ].activeGoals.Count; g++ )
                {
                    if( gtHelpers.Hash( m_activeQuests[ q ].activeGoals[ g ].linkedGoal.goalTypeName ) == typeId &&
                        gtHelpers.Hash( m_activeQuests[ q ].activeGoals[ g ].linkedGoal.goalHashValue1 ) == dataHash )
                    {
                        m_activeQuests[ q ].activeGoals[ g ].currentStatus = GoalStatus.Incomplete;
                        m_activeQuests[ q ].activeGoals[ g ].progressCount = 0;
                        for( int cb = 0; cb < m_goalResetCallbacks.Count; cb++ )
                        {
                        	m_goalResetCallbacks[cb]( m_activeQuests[ q ].activeGoals[ g ] );
                        }

                        for( int cb = 0; cb < m_saveTriggerCallbacks.Count; cb++ )
                        {
                        	m_saveTriggerCallbacks[cb]();
                        }
                        return;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Time until the quest fails, or uint.MaxValue for a null quest, a failTime of 0, or a quest
    /// with all goals complete. With absoluteTime, failTime is a clock value; otherwise it is an
    /// offset from startTime. Example: startTime 1000, failTime 300 and now 1200 give 100; from
    /// 1300 on the result is 0.
    /// </summary>
    public uint GetQuestTimeRemaining( ActiveQuest quest )
    {
        if( quest == null ) return uint.MaxValue;

        int goalsCompleted = 0;
        for( int g = 0; g < quest.activeGoals.Count; g++ )
        {
            if( quest.activeGoals[ g ].currentStatus == GoalStatus.Complete ) goalsCompleted += 1;
        }
        if( quest.linkedQuest.failTime == 0 || goalsCompleted >= quest.activeGoals.Count) return uint.MaxValue;

        uint curTime = gtHelpers.GetCurrentTimeSeconds();
        if( quest.linkedQuest.absoluteTime )
        {
            // Compared before subtracting so the unsigned result can't wrap below zero; the
            // relative branch does the same.
            if( curTime >= (uint)quest.linkedQuest.failTime ) return 0;
            return (uint)quest.linkedQuest.failTime - curTime;
        }
        else
        {
            if( curTime >= quest.startTime + (uint)quest.linkedQuest.failTime ) return 0;
            return quest.startTime + (uint)quest.linkedQuest.failTime - curTime;
        }
    }

    /// <summary>
    /// Fails every active quest with no time left. FailQuest removes the quest from the list, so
    /// the index is stepped back to visit the entry that slid into its slot.
    /// </summary>
    public void CheckQuestExpiries()
    {
        for( int q = 0; q < m_activeQuests.Count; q++ )
        {
            ActiveQuest quest = m_activeQuests[ q ];
            if( GetQuestTimeRemaining( quest ) == 0 )
            {
                FailQuest( quest );
                q--;
            }
        }
    }

    /// <summary>
    /// Runs the fail outcome, then fail listeners, then removes the quest and calls save listeners.
    /// </summary>
    private void FailQuest( ActiveQuest quest )
    {
        HandleOutcome( quest.linkedQuest.failOutcome, quest );
        for( int i = 0; i < m_questFailedCallbacks.Count; i++ )
        {
            m_saveData.markForSave = true;
        	m_questFailedCallbacks[i]( quest );
        }
        m_activeQuests.Remove( quest );

        for( int i = 0; i < m_saveTriggerCallbacks.Count; i++ )
        {
        	m_saveTriggerCallbacks[i]();
        }
    }

    /// <summary>
    /// Reads goalHashValue1 as an unsigned duration and returns what is left of it, or 0 once
    /// elapsed time reaches it. Null, Complete and non-time goals give uint.MaxValue. A value that
    /// doesn't parse gives 0, the same as expired. Example: a value of 600 with 200 elapsed gives
    /// 400.
    /// </summary>
    public uint GetGoalTimeRemaining( ActiveGoal goal, uint StartTime )
    {
        if( goal == null ) return uint.MaxValue;
        if( goal.currentStatus == GoalStatus.Complete || !goal.linkedGoal.goalTypeName.Equals( "time" ) ) return uint.MaxValue;
        // Time is measured from StartTime, which callers pass as the quest's start time. A clock
        // that reads earlier than StartTime (put back) counts as no time passed.
        uint curTime = ( gtHelpers.GetCurrentTimeSeconds() > StartTime ) ? gtHelpers.GetCurrentTimeSeconds() - StartTime : 0;

        uint t1 = 0;
        if( uint.TryParse( goal.linkedGoal.goalHashValue1, out t1 ) )
        {
            if( curTime >= t1 ) return 0;
            return t1 - curTime;
        }
        return 0;
    }

    /// <summary>
    /// Looks only at the first Incomplete goal of each active quest; Hidden goals are skipped over
    /// and don't stop the scan. Non-time goals get uint.MaxValue, so only an expired time goal
    /// advances through CheckGoalTimeProgress. Before that, a goal whose goalHashValue2 hashes like
    /// "phone_call" sets the file-name-plus-"_call" variable to 1, unless it already exists.
    /// </summary>
    public void CheckTimeGoals()
    {
        for( int q = 0; q < m_activeQuests.Count; q++ )
        {
            ActiveQuest quest = m_activeQuests[ q ];
            for( int g = 0; g < quest.activeGoals.Count; g++ )
            {
                if( quest.activeGoals[ g ].currentStatus == GoalStatus.Incomplete )
                {
                    uint t = GetGoalTimeRemaining( quest.activeGoals[ g ], quest.startTime );
                    if( t == 0 )
                    {
                        if( quest.activeGoals[ g ].linkedGoal.goalTypeName.Equals( "time" ) &&
                            gtHelpers.Hash( quest.activeGoals[ g ].linkedGoal.goalHashValue2 ) == gtHelpers.Hash( "phone_call" ) &&
                            !gtVariableTable.ValueExists( quest.linkedQuest.fileName + "_call" ) )
                        {
                            // finishTimer removes this variable again, keyed by the same file
                            // name.
                            gtVariableTable.SetValue( quest.linkedQuest.fileName + "_call", 1 );
                        }
                        gtUnity.Objects.gtSingleton< QuestDataManager >.Instance.CheckGoalTimeProgress( quest, quest.activeGoals[ g ] );
                    }
                    // Stops after the first Incomplete goal of each quest, expired or not.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Calls quest-complete listeners for every active quest whose goals are all Complete. Nothing
    /// is removed, so each call repeats the notification for quests that have not been collected.
    /// </summary>
    public void CheckCompletedQuests()
    {
        for( int qindex = 0; qindex < m_activeQuests.Count; qindex++ )
        {
            ActiveQuest checkQuest = m_activeQuests[ qindex ];
            if( GetNumGoalsCompleted( checkQuest.idHash ) >= checkQuest.activeGoals.Count )
            {
                for( int i = 0; i < m_questCompleteCallbacks.Count; i++ )
                {
                	m_questCompleteCallbacks[i]( checkQuest );
                }
            }

        }
    }

    /// <summary>
    /// Static, because it uses only the static save object and other singletons; StartQuest,
    /// reStartQuest and Initialize call it after goals are linked. Example: for goals [time
    /// "project_time", project X], X is visited first and sets timeValue to its role's time. The
    /// time goal then receives that number as its goalHashValue1.
    /// </summary>
    public static void SetGoalInfo( ActiveQuest p_Quest )
    {
        m_saveData.markForSave = true;
        
        string timeValue = string.Empty;

        for( int i = p_Quest.activeGoals.Count - 1; i >= 0; i-- )
        {
            // Each active quest fills in its own copy of the goal, so the shared QuestData goal
            // keeps its "project_time" marker and its variables for later quests built from it.
            p_Quest.activeGoals[ i ].linkedGoal = p_Quest.activeGoals[ i ].linkedGoal.Copy();
            if( p_Quest.activeGoals[ i ].linkedGoal.goalTypeName.Equals( "time" ) && p_Quest.activeGoals[ i ].linkedGoal.goalHashValue1.Equals( "project_time" ) )
            {
                // Goals are walked from last to first, so a "project_time" time goal takes the
                // role time of the nearest project goal after it. If no project goal follows it,
                // it is set to the empty string.
                p_Quest.activeGoals[i].linkedGoal.goalHashValue1 = timeValue;
            }
            if( p_Quest.activeGoals[ i ].linkedGoal.goalTypeName.Equals( "project" ) )
            {
                // Fills variables into the project name; GetProjectDefByName and GetRoleById are
                // expected to find an entry here, since def and role are used without a check.
                p_Quest.activeGoals[ i ].linkedGoal.goalHashValue1 = gtVariableTable.FillInString( p_Quest.activeGoals[ i ].linkedGoal.goalHashValue1 );
                SProjectDef def = gtUnity.Objects.gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName( gtHelpers.Hash( p_Quest.activeGoals[ i ].linkedGoal.goalHashValue1 ) );
                SProjectRole role = gtUnity.Objects.gtStaticComponent<ProjectManager>.Instance.GetRoleById( def.roleName );
                timeValue = role.timeSeconds.ToString();
            }
        }
    }

    /// <summary>
    /// Fails every active quest that has a project-type goal whose goalHashValue1 equals
    /// projectName exactly. The comparison is against the name as SetGoalInfo filled it in. The
    /// index is stepped back after each failure because FailQuest removes the quest.
    /// </summary>
    public void FailQuestAssociatedWithProject( string projectName )
    {
        for( int qindex = 0; qindex < m_activeQuests.Count; qindex++ )
        {
            ActiveQuest checkQuest = m_activeQuests[ qindex ];
            bool containsProjectGoal = false;
            for( int g = 0; g < checkQuest.activeGoals.Count; g++ )
            {
                ActiveGoal goalCheck = checkQuest.activeGoals[ g ];
                if( goalCheck.linkedGoal.goalTypeName != "project" )
                    continue;
                
                if( goalCheck.linkedGoal.goalHashValue1 == projectName ) 
                {
                    containsProjectGoal = true;
                    break;
                }
            }

            if( containsProjectGoal )
            {
                FailQuest( checkQuest );
                qindex--;
            }
        }
    }

    #endregion

    #region Events

    /// <summary>
    /// Static event handler that reports eventParams[0] as chat_task progress, then asks the game
    /// manager to save. eventData and its first parameter are read without a check. Nothing happens
    /// if the manager doesn't exist.
    /// </summary>
    public static void finishTask( QuestEventData eventData = null )
    {
        if( gtSingleton< QuestDataManager >.Exists() )
        {
            gtSingleton< QuestDataManager >.Instance.GoalProgressCheck( gtHelpers.Hash( "chat_task" ), gtHelpers.Hash( eventData.eventParams[ 0 ] ), 0, 0 );

            StarGameManager.Instance.DemandSave( false );
        }
    }

    /// <summary>
    /// Static event handler. It clears the "_call" variable set by CheckTimeGoals, then, for each
    /// UI goal entry whose quest file equals eventParams[0], completes that quest's first time goal
    /// that isn't Complete. It works through the UI list, so a quest with no UI entry is untouched.
    /// A quest listed twice is handled once per entry, the second pass finding the next time goal.
    /// </summary>
    public static void finishTimer( QuestEventData eventData )
    {
        gtVariableTable.RemoveValue( eventData.eventParams[ 0 ] + "_call" );
        for( int i = 0; i < gtSingleton< QuestUIManager >.Instance.m_goals.Count; i++ )
        {
            if( gtSingleton< QuestUIManager >.Instance.m_goals[ i ].goalData.linkedQuest.fileName == eventData.eventParams[ 0 ] )
            {
                for( int l = 0; l < gtSingleton< QuestUIManager >.Instance.m_goals[ i ].goalData.activeGoals.Count; l++ )
                {
                    if( gtSingleton< QuestUIManager >.Instance.m_goals[ i ].goalData.activeGoals[ l ].linkedGoal.goalTypeName.Equals( "time" ) &&
                        gtSingleton< QuestUIManager >.Instance.m_goals[ i ].goalData.activeGoals[ l ].currentStatus != gtUnity.GameSystems.GoalStatus.Complete )
                    {
                        gtSingleton< QuestDataManager >.Instance.CompleteGoal( gtSingleton< QuestUIManager >.Instance.m_goals[ i ].goalData, gtSingleton< QuestUIManager >.Instance.m_goals[ i ].goalData.activeGoals[ l ] );
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Static event handler that starts the quest named in eventParams[0]; StartQuest accepts the
    /// hash of either a questName or a fileName.
    /// </summary>
    public static void TODOEvent( QuestEventData eventData )
    {
        if( gtSingleton< QuestDataManager >.Exists() )
        {
            gtSingleton< QuestDataManager >.Instance.StartQuest( gtHelpers.Hash( eventData.eventParams[ 0 ] ) );
        }
    }

    #endregion Events

    #endregion gtSingleton

}
}
