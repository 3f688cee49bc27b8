namespace gtUnity.Objects {

/// <summary> Base of plain (non-component) objects that exist once: created and destroyed by hand. </summary>
public class gtSingleton<T> where T : gtSingleton<T>, new()
{
    private static T s_instance;

    /// <summary> The one instance, or null before Create and after Destroy. </summary>
    public static T Instance
    {
        get { return s_instance; }
    }

    public static bool Exists()
    {
        return s_instance != null;
    }

    /// <summary> Makes the instance unless there is one already. </summary>
    public static void Create()
    {
        if( s_instance == null ) s_instance = new T();
    }

    public static void Destroy()
    {
        if( s_instance != null ) s_instance.Cleanup();
    }

    /// <summary> Overrides release what they hold and then call this, which lets the instance go. </summary>
    protected virtual void Cleanup()
    {
        if( s_instance == this ) s_instance = null;
    }
}
}
