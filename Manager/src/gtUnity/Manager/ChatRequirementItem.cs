namespace gtUnity.Manager {

/// <summary> A condition of a chat node: the variable must lie between the two values, both included. </summary>
public class ChatRequirementItem
{
    public string variableName = "";
    public int minValue = 0;
    public int maxValue = 0;

    public ChatRequirementItem( string name, int min, int max )
    {
        variableName = name;
        minValue = min;
        maxValue = max;
    }
}
}
