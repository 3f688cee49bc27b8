using System.Collections.Generic;
using UnityEngine;
using gtUnity.UI;

namespace gtUnity.Managers {

/// <summary> One running tween: the values it moves, its progress and the callback at its end. </summary>
public class gtTweenObject
{
    public delegate void TweenCallbackFunction( gtEvent evt );

    private enum ETweenValue
    {
        XRect,
        YRect,
        ScaleX,
        ScaleY,
        ZRotate
    }

    private class Track
    {
        public ETweenValue value;
        public float from;
        public float to;
    }

    public gtImage target;
    public bool realTime;

    private float m_duration;
    private gtTweener.EProgressStyle m_style;
    private float m_elapsed = 0f;
    private List< Track > m_tracks = new List< Track >();
    private TweenCallbackFunction m_callback;
    private object m_callbackData;

    public gtTweenObject( gtImage tweenTarget, float duration, gtTweener.EProgressStyle style, bool useRealTime )
    {
        target = tweenTarget;
        m_duration = duration;
        m_style = style;
        realTime = useRealTime;
    }

    /// <summary> Moves the anchored x position to x. </summary>
    public gtTweenObject TweenXRect( float x )      { return AddTrack( ETweenValue.XRect, x ); }
    /// <summary> Moves the anchored y position to y. </summary>
    public gtTweenObject TweenYRect( float y )      { return AddTrack( ETweenValue.YRect, y ); }
    public gtTweenObject TweenScaleX( float x )     { return AddTrack( ETweenValue.ScaleX, x ); }
    public gtTweenObject TweenScaleY( float y )     { return AddTrack( ETweenValue.ScaleY, y ); }
    /// <summary> Turns the local z angle to degrees. </summary>
    public gtTweenObject TweenZRotate( float degrees ) { return AddTrack( ETweenValue.ZRotate, degrees ); }

    /// <summary> The callback runs once the tween has reached its end, with userData in its event. </summary>
    public gtTweenObject WithCallback( TweenCallbackFunction callback, object userData = null )
    {
        m_callback = callback;
        m_callbackData = userData;
        return this;
    }

    /// <summary> Moves every value on by deltaTime seconds; true once the end is reached or the target is gone. </summary>
    public bool Advance( float deltaTime )
    {
        if( target == null ) return true;

        m_elapsed += deltaTime;
        float t = ( m_duration <= 0f ) ? 1f : Mathf.Clamp01( m_elapsed / m_duration );
        float progress = Progress( t );
        for( int i = 0; i < m_tracks.Count; i++ )
        {
            Set( m_tracks[ i ].value, m_tracks[ i ].from + ( m_tracks[ i ].to - m_tracks[ i ].from ) * progress );
        }
        return t >= 1f;
    }

    /// <summary> Calls the callback, unless the target was destroyed before the end. </summary>
    public void Finish()
    {
        if( target != null && m_callback != null ) m_callback( new gtEvent( null, m_callbackData ) );
    }

    private gtTweenObject AddTrack( ETweenValue value, float to )
    {
        m_tracks.Add( new Track { value = value, from = Get( value ), to = to } );
        return this;
    }

    private float Progress( float t )
    {
        switch( m_style )
        {
            case gtTweener.EProgressStyle.EaseOut:   return 1f - ( 1f - t ) * ( 1f - t );
            case gtTweener.EProgressStyle.EaseInOut: return t * t * ( 3f - 2f * t );
            default:                                 return t;
        }
    }

    private float Get( ETweenValue value )
    {
        switch( value )
        {
            case ETweenValue.XRect:  return target.rectTransform.anchoredPosition.x;
            case ETweenValue.YRect:  return target.rectTransform.anchoredPosition.y;
            case ETweenValue.ScaleX: return target.transform.localScale.x;
            case ETweenValue.ScaleY: return target.transform.localScale.y;
            default:                 return target.transform.localEulerAngles.z;
        }
    }

    private void Set( ETweenValue value, float v )
    {
        RectTransform rect = target.rectTransform;
        Transform tf = target.transform;
        switch( value )
        {
            case ETweenValue.XRect:  rect.anchoredPosition = new Vector2( v, rect.anchoredPosition.y ); break;
            case ETweenValue.YRect:  rect.anchoredPosition = new Vector2( rect.anchoredPosition.x, v ); break;
            case ETweenValue.ScaleX: tf.localScale = new Vector3( v, tf.localScale.y, tf.localScale.z ); break;
            case ETweenValue.ScaleY: tf.localScale = new Vector3( tf.localScale.x, v, tf.localScale.z ); break;
            default:                 tf.localEulerAngles = new Vector3( tf.localEulerAngles.x, tf.localEulerAngles.y, v ); break;
        }
    }
}
}
