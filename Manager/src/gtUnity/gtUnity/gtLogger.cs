using System.Collections.Generic;
using UnityEngine;

namespace gtUnity {

/// <summary> Game log: writes to the Unity log and keeps the latest lines for the debug console. </summary>
public static class gtLogger
{
    public const int kMaxRecentLines = 100;

    public static readonly List< string > recentLines = new List< string >();

    public static void Log( string message )
    {
        Debug.Log( Keep( message ) );
    }

    public static void Log( string category, string message )
    {
        Debug.Log( Keep( "[" + category + "] " + message ) );
    }

    public static void LogWarning( string category, string message )
    {
        Debug.LogWarning( Keep( "[" + category + "] " + message ) );
    }

    private static string Keep( string line )
    {
        if( recentLines.Count >= kMaxRecentLines ) recentLines.RemoveAt( 0 );
        recentLines.Add( line );
        return line;
    }
}
}
