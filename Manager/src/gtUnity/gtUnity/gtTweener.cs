using System.Collections.Generic;
using UnityEngine;
using gtUnity.Managers;
using gtUnity.UI;

namespace gtUnity {

/// <summary> Runs tweens on UI images, advancing them every frame. </summary>
public static class gtTweener
{
    public enum EProgressStyle
    {
        Linear,
        EaseOut,
        EaseInOut
    }

    private static List< gtTweenObject > s_tweens = new List< gtTweenObject >();
    private static float s_lastRealTime;

    /// <summary>
    /// Starts a tween of duration milliseconds on target; the Tween* calls on the result say what
    /// moves. A realTime tween runs on real time rather than game time. With replaceTweens the
    /// tweens already running on the target stop where they are.
    /// </summary>
    public static gtTweenObject AddTween( gtImage target, int duration, EProgressStyle style, bool realTime = false, bool replaceTweens = false )
    {
        // Tweens of images destroyed since (a scene change) are dropped.
        s_tweens.RemoveAll( t => t.target == null || ( replaceTweens && t.target == target ) );

        gtTweenObject tween = new gtTweenObject( target, duration / 1000f, style, realTime );
        s_tweens.Add( tween );
        if( s_tweens.Count == 1 ) s_lastRealTime = Time.realtimeSinceStartup;
        gtUpdater.Run( Update );
        return tween;
    }

    private static void Update()
    {
        float realDelta = Time.realtimeSinceStartup - s_lastRealTime;
        s_lastRealTime = Time.realtimeSinceStartup;

        foreach( gtTweenObject tween in s_tweens.ToArray() )
        {
            if( !s_tweens.Contains( tween ) ) continue;

            if( tween.Advance( tween.realTime ? realDelta : Time.deltaTime ) )
            {
                s_tweens.Remove( tween );
                tween.Finish();
            }
        }
    }
}
}
