using UnityEngine;

namespace gtUnity.Objects {

/// <summary> Finds the one component of type T in the loaded scenes and keeps it until it is destroyed. </summary>
public static class gtStaticComponent<T> where T : Component
{
    private static T s_instance;

    /// <summary> The component, or null when no object holds one. </summary>
    public static T Instance
    {
        get
        {
            if( s_instance == null ) s_instance = Object.FindObjectOfType< T >();
            return s_instance;
        }
    }

    public static bool Exists()
    {
        return Instance != null;
    }
}
}
