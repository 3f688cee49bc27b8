using System.Collections.Generic;

namespace gtUnity.Manager {

/// <summary> One game data list: its name ("table:column") and its items in order. </summary>
public class SList
{
    public string name;
    public List< string > items = new List< string >();

    public SList( string listName )
    {
        name = listName;
    }

    public int numItems
    {
        get { return items.Count; }
    }

    public string this[ int index ]
    {
        get { return items[ index ]; }
    }
}
}
