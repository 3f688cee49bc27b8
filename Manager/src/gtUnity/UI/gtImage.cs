using UnityEngine;

namespace gtUnity.UI {

/// <summary> A UI image that tweens can move, scale and turn. </summary>
public class gtImage : gtUIObject
{
    /// <summary> Local rotation as euler angles in degrees. </summary>
    public Vector3 LocalRotation
    {
        get { return transform.localEulerAngles; }
    }
}
}
