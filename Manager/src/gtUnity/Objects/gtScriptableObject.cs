using UnityEngine;

namespace gtUnity.Objects {

/// <summary> The one asset of type T: loaded from Resources under the type's name, else made empty. </summary>
public static class gtScriptableObject<T> where T : ScriptableObject
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            if( s_instance == null )
            {
                s_instance = Resources.Load< T >( typeof( T ).Name );
                if( s_instance == null ) s_instance = ScriptableObject.CreateInstance< T >();
            }
            return s_instance;
        }
    }
}
}
