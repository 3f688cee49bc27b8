using UnityEngine;

namespace gtUnity.UI {

/// <summary> A touch on a UI object: where it happened and the object touched. </summary>
public class gtTouchEvent : gtEvent
{
    public Vector3 position;
    public GameObject touchedObject;

    public gtTouchEvent( ETouchEvent_Type type, Vector3 touchPosition, GameObject obj ) : base( type )
    {
        position = touchPosition;
        touchedObject = obj;
    }
}
}
