namespace gtUnity.Manager {

/// <summary> A command waiting in the command buffer: its name and its data. </summary>
public class gtCommand
{
    public string name;
    public object data;

    public gtCommand( string commandName, object commandData = null )
    {
        name = commandName;
        data = commandData;
    }
}
}
