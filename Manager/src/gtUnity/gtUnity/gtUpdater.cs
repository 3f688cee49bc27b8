using System;
using UnityEngine;

namespace gtUnity {

/// <summary> Hidden object that runs the framework's per-frame work (timers, tweens). </summary>
internal class gtUpdater : MonoBehaviour
{
    private static gtUpdater s_instance;
    private static event Action s_onUpdate;

    /// <summary> Adds the per-frame function once and makes sure the object runs. </summary>
    public static void Run( Action update )
    {
        s_onUpdate -= update;
        s_onUpdate += update;
        if( s_instance == null )
        {
            GameObject go = new GameObject( "gtUpdater" );
            DontDestroyOnLoad( go );
            s_instance = go.AddComponent< gtUpdater >();
        }
    }

    void Update()
    {
        if( s_onUpdate != null ) s_onUpdate();
    }
}
}
