using UnityEngine;

namespace gtUnity.Objects {

/// <summary> The camera of a scene. Unless it is set to be a HUD camera, a one finger drag scrolls the scene sideways. </summary>
public class SceneCamera : MonoBehaviour
{
    public static SceneCamera Instance { get; private set; }

    public GameObject UnitySceneBackground;
    public bool isHudCamera = false;

    private bool m_dragging = false;
    private Vector3 m_grabPoint;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if( Instance == this ) Instance = null;
    }

    /// <summary> Where a world point lies from the view: -1 left of it, 1 right of it, 0 in view (or no camera). </summary>
    public static int screenSide( Vector3 worldPosition )
    {
        if( Instance == null ) return 0;

        Vector3 viewPoint = Instance.GetComponent< Camera >().WorldToViewportPoint( worldPosition );
        if( viewPoint.x < 0f ) return -1;
        if( viewPoint.x > 1f ) return 1;
        return 0;
    }

    /// <summary> The scene point under the finger when the drag began stays under the finger. </summary>
    void Update()
    {
        if( isHudCamera || Input.touchCount != 1 )
        {
            m_dragging = false;
            return;
        }

        Vector3 touchPoint = GetComponent< Camera >().ScreenToWorldPoint( Input.GetTouch( 0 ).position );
        if( m_dragging )
        {
            transform.position += new Vector3( m_grabPoint.x - touchPoint.x, 0f, 0f );
        }
        else
        {
            m_grabPoint = touchPoint;
            m_dragging = true;
        }
    }
}
}
