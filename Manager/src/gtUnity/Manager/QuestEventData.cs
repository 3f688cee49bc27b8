using System.Collections.Generic;

namespace gtUnity.Manager {

/// <summary> A quest event at run time: its name and its string parameters. </summary>
public class QuestEventData
{
    public string eventType = "";
    public List< string > eventParams = new List< string >();
}
}
