using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace gtUnity.Manager {

/// <summary>
/// The quest catalogue: every text file under the Resources folder "Quests" is one quest, whose
/// fileName is the file's name. Cells are separated by tabs. A line "field value" sets that field of
/// the quest, or of the current goal after a line "[goal]", which starts the quest's next goal.
/// "[success]" and "[fail]" start the quest's outcomes; the lines "var name value type",
/// "reward id amount" and "event type param…" add to the outcome of the latest section (a goal's
/// completion outcome after "[goal]"). "\n" in a cell is a line break; empty lines and lines
/// starting with "//" are skipped.
/// </summary>
public static class QuestDataLoader
{
    public const string kQuestsPath = "Quests";

    /// <summary> Adds every quest file to the manager's list, which checks each (AddQuestDataToList). </summary>
    public static void LoadQuests( QuestDataManager manager )
    {
        foreach( TextAsset file in Resources.LoadAll< TextAsset >( kQuestsPath ) )
            manager.AddQuestDataToList( Parse( file.name, file.text ) );
    }

    private static QuestData Parse( string fileName, string text )
    {
        QuestData quest = new QuestData();
        quest.fileName = fileName;
        object target = quest;
        QuestOutcome outcome = null;

        foreach( string rawLine in text.Split( '\n' ) )
        {
            string line = rawLine.TrimEnd( '\r' );
            if( line.Length == 0 || line.StartsWith( "//" ) ) continue;

            string[] cells = line.Split( '\t' );
            for( int c = 0; c < cells.Length; c++ ) cells[ c ] = cells[ c ].Replace( "\\n", "\n" );

            switch( cells[ 0 ] )
            {
            case "[success]":
                outcome = quest.successOutcome;
                break;
            case "[fail]":
                outcome = quest.failOutcome;
                break;
            case "[goal]":
                QuestGoalData goal = new QuestGoalData();
                quest.questGoals.Add( goal );
                target = goal;
                outcome = goal.goalCompletionOutcome;
                break;
            case "var":
                outcome.outcomeVarChanges.Add( new QuestVarChangeData( cells[ 1 ], int.Parse( cells[ 2 ], CultureInfo.InvariantCulture ), (VarChangeType)Enum.Parse( typeof( VarChangeType ), cells[ 3 ] ) ) );
                break;
            case "reward":
                PlayerSave.QuestRewardData reward = new PlayerSave.QuestRewardData();
                reward.rewardId = cells[ 1 ];
                reward.rewardAmount = int.Parse( cells[ 2 ], CultureInfo.InvariantCulture );
                outcome.outcomeRewards.Add( reward );
                break;
            case "event":
                QuestEventData qEvent = new QuestEventData();
                qEvent.eventType = cells[ 1 ];
                for( int p = 2; p < cells.Length; p++ ) qEvent.eventParams.Add( cells[ p ] );
                outcome.outcomeEvents.Add( qEvent );
                break;
            default:
                FieldInfo field = target.GetType().GetField( cells[ 0 ] );
                if( field == null )
                {
                    gtLogger.LogWarning( "managers", string.Format( "Warning: Quest file {0} sets an unknown field {1}.", fileName, cells[ 0 ] ) );
                    break;
                }
                field.SetValue( target, Convert.ChangeType( ( cells.Length > 1 ) ? cells[ 1 ] : string.Empty, field.FieldType, CultureInfo.InvariantCulture ) );
                break;
            }
        }
        return quest;
    }
}
}
