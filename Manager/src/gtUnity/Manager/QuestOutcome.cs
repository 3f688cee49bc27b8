using System.Collections.Generic;

namespace gtUnity.Manager {

/// <summary> What a quest or goal hands out when it ends: variable changes, rewards and events. </summary>
public class QuestOutcome
{
    public List< QuestVarChangeData > outcomeVarChanges = new List< QuestVarChangeData >();
    public List< PlayerSave.QuestRewardData > outcomeRewards = new List< PlayerSave.QuestRewardData >();
    public List< QuestEventData > outcomeEvents = new List< QuestEventData >();

    public QuestOutcome()
    {
    }

    /// <summary> From the save form; a change's type is not saved, so it comes back as Set. A null outcome gives an empty one. </summary>
    public QuestOutcome( PlayerSave.QuestOutcome saved )
    {
        if( saved == null ) return;

        foreach( PlayerSave.QuestVarChangeData varChange in saved.outcomeVarChanges )
            outcomeVarChanges.Add( new QuestVarChangeData( varChange.variableName, varChange.variableValue, VarChangeType.Set ) );

        outcomeRewards.AddRange( saved.outcomeRewards );

        foreach( PlayerSave.QuestEventData savedEvent in saved.outcomeEvents )
        {
            QuestEventData qEvent = new QuestEventData();
            qEvent.eventType = savedEvent.eventType;
            qEvent.eventParams.AddRange( savedEvent.eventParams );
            outcomeEvents.Add( qEvent );
        }
    }

    public PlayerSave.QuestOutcome ToProtoForm()
    {
        PlayerSave.QuestOutcome saved = new PlayerSave.QuestOutcome();
        foreach( QuestVarChangeData varChange in outcomeVarChanges )
        {
            PlayerSave.QuestVarChangeData savedChange = new PlayerSave.QuestVarChangeData();
            savedChange.variableName = varChange.variableName;
            savedChange.variableValue = varChange.variableValue;
            saved.outcomeVarChanges.Add( savedChange );
        }

        saved.outcomeRewards.AddRange( outcomeRewards );

        foreach( QuestEventData qEvent in outcomeEvents )
        {
            PlayerSave.QuestEventData savedEvent = new PlayerSave.QuestEventData();
            savedEvent.eventType = qEvent.eventType;
            savedEvent.eventParams.AddRange( qEvent.eventParams );
            saved.outcomeEvents.Add( savedEvent );
        }
        return saved;
    }
}
}
