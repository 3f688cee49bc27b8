using System;

namespace gtUnity {

/// <summary> An event passed to callbacks: its type and the data that goes with it. </summary>
public class gtEvent
{
    public Enum Type;
    public object UserData;

    public gtEvent( Enum type, object userData = null )
    {
        Type = type;
        UserData = userData;
    }
}
}
