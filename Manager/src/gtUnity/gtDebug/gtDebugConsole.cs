using UnityEngine;
using UnityEngine.UI;

namespace gtUnity.gtDebug {

/// <summary> On-screen console showing the latest lines of the game log. </summary>
public static class gtDebugConsole
{
    private static Text s_logText;

    /// <summary> Shows the console, made on the first call, with the log lines as they are now. </summary>
    public static void Display()
    {
        if( s_logText == null )
        {
            GameObject console = new GameObject( "gtDebugConsole" );
            console.AddComponent< Canvas >();
            Object.DontDestroyOnLoad( console );

            GameObject log = new GameObject( "Log" );
            log.transform.SetParent( console.transform, false );
            s_logText = log.AddComponent< Text >();
        }

        s_logText.text = string.Join( "\n", gtLogger.recentLines.ToArray() );
        s_logText.transform.parent.gameObject.SetActive( true );
    }
}
}
