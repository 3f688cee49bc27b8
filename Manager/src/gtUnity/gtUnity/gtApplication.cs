using UnityEngine;

namespace gtUnity {

/// <summary> Facts about the running application. </summary>
public static class gtApplication
{
    /// <summary> The version name of the build, e.g. "1.4.2". </summary>
    public static string GetAppVersion()
    {
        return Application.version;
    }
}
}
