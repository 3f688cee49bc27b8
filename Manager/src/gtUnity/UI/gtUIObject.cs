using UnityEngine;

namespace gtUnity.UI {

/// <summary> Base of the game's UI components: its rect transform and the touch callbacks added to it. </summary>
public class gtUIObject : MonoBehaviour
{
    private gtEventHandler m_eventHandler = new gtEventHandler();
    private RectTransform m_rectTransform;
    private bool m_initialized = false;

    public RectTransform rectTransform
    {
        get
        {
            if( m_rectTransform == null ) m_rectTransform = GetComponent< RectTransform >();
            return m_rectTransform;
        }
    }

    /// <summary>
    /// Callers may start an object by hand before Unity does, so Init runs on the first call only.
    /// </summary>
    public void Start()
    {
        if( m_initialized ) return;
        m_initialized = true;
        Init();
    }

    protected virtual void Init()
    {
        m_rectTransform = GetComponent< RectTransform >();
    }

    /// <summary> The callback gets userData in its event when given. </summary>
    public void AddCallback( ETouchEvent_Type type, gtEventHandler.CallbackFunction callback, object userData = null )
    {
        m_eventHandler.AddCallback( type, callback, userData );
    }

    public void Raise( gtTouchEvent evt )
    {
        m_eventHandler.Raise( evt );
    }
}
}
