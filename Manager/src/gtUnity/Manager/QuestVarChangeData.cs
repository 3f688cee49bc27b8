namespace gtUnity.Manager {

/// <summary> A variable change handed out by a quest outcome: the variable's name, the value and how it applies. </summary>
public class QuestVarChangeData
{
    public string variableName = "";
    public int variableValue = 0;
    public VarChangeType changeType = VarChangeType.Set;

    public QuestVarChangeData( string name, int value, VarChangeType type )
    {
        variableName = name;
        variableValue = value;
        changeType = type;
    }
}
}
