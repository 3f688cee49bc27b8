using System.Collections.Generic;
using UnityEngine;

namespace gtUnity {

/// <summary> Calls a function after a delay in milliseconds of game time. </summary>
public static class gtTimer
{
    private class Delay
    {
        public int id;
        public object owner;
        public gtEventHandler.CallbackFunction callback;
        public object userData;
        public double minDelay;
        public double maxDelay;
        public bool repeat;
        public double remaining;
    }

    private static List< Delay > s_delays = new List< Delay >();
    // Its own generator, so timers do not use up numbers of Unity's seeded one.
    private static System.Random s_random = new System.Random();

    /// <summary>
    /// The delay is picked between minDelay and maxDelay. A pending delay with the same id is
    /// replaced. A repeating delay starts again with a new pick each time it fires. Delays whose
    /// owner (a Unity object) was destroyed are dropped. The callback gets userData in its event.
    /// </summary>
    public static void AddDelay( double minDelay, int id, object owner, gtEventHandler.CallbackFunction callback, object userData, double maxDelay, bool repeat )
    {
        s_delays.RemoveAll( d => d.id == id );

        Delay delay = new Delay { id = id, owner = owner, callback = callback, userData = userData, minDelay = minDelay, maxDelay = maxDelay, repeat = repeat };
        delay.remaining = PickDelay( delay );
        s_delays.Add( delay );
        gtUpdater.Run( Update );
    }

    private static double PickDelay( Delay delay )
    {
        return delay.minDelay + ( delay.maxDelay - delay.minDelay ) * s_random.NextDouble();
    }

    private static void Update()
    {
        double elapsed = Time.deltaTime * 1000.0;
        foreach( Delay delay in s_delays.ToArray() )
        {
            if( !s_delays.Contains( delay ) ) continue;

            if( delay.owner is Object && (Object)delay.owner == null )
            {
                s_delays.Remove( delay );
                continue;
            }

            delay.remaining -= elapsed;
            if( delay.remaining > 0 ) continue;

            if( delay.repeat )
                delay.remaining = PickDelay( delay );
            else
                s_delays.Remove( delay );

            delay.callback( new gtEvent( null, delay.userData ) );
        }
    }
}
}
