using UnityEngine;
using UnityEngine.UI;

namespace gtUnity.UI {

/// <summary> Wraps the Text component of its object. </summary>
public class gtUIText : MonoBehaviour
{
    public Text text;

    /// <summary> Finds the Text; callers start it by hand when they write to it before Unity's Start. </summary>
    public void Start()
    {
        if( text == null ) text = GetComponent< Text >();
    }

    public void SetText( string value )
    {
        text.text = value;
    }
}
}
