using System;
using System.Collections.Generic;

namespace gtUnity {

/// <summary> Calls the callbacks added for an event type when an event of that type is raised. </summary>
public class gtEventHandler
{
    public delegate void CallbackFunction( gtEvent evt );

    private class Callback
    {
        public Enum type;
        public CallbackFunction function;
        public object userData;
        public bool removed;
    }

    private List< Callback > m_callbacks = new List< Callback >();

    /// <summary>
    /// Callbacks are called in the order they were added. With unique set, a function already
    /// added for this type is not added a second time.
    /// </summary>
    public void AddCallback( Enum type, CallbackFunction function, object userData = null, bool unique = false )
    {
        if( unique && m_callbacks.Exists( c => c.type.Equals( type ) && c.function == function ) )
            return;

        m_callbacks.Add( new Callback { type = type, function = function, userData = userData } );
    }

    public void RemoveCallbacks( Enum type )
    {
        RemoveWhere( c => c.type.Equals( type ) );
    }

    public void RemoveCallbacks( Enum type, CallbackFunction function )
    {
        RemoveWhere( c => c.type.Equals( type ) && c.function == function );
    }

    /// <summary>
    /// A callback added with user data gets an event carrying that data instead of the event's
    /// own. Callbacks may add or remove callbacks while the event is raised: added ones wait for
    /// the next event, removed ones are not called any more.
    /// </summary>
    public void Raise( gtEvent evt )
    {
        foreach( Callback callback in m_callbacks.ToArray() )
        {
            if( callback.removed || !callback.type.Equals( evt.Type ) ) continue;

            callback.function( callback.userData != null ? new gtEvent( evt.Type, callback.userData ) : evt );
        }
    }

    public void RaiseEvent( Enum type )
    {
        Raise( new gtEvent( type ) );
    }

    private void RemoveWhere( Predicate< Callback > match )
    {
        foreach( Callback callback in m_callbacks )
        {
            if( match( callback ) ) callback.removed = true;
        }
        m_callbacks.RemoveAll( match );
    }
}
}
