// Stands in for the PZAndroid analytics plug-in: the app key is kept, nothing is sent.
public static class PZAndroid
{
    public static string AppKey { get; private set; }

    public static void Init(string appKey, string appSecret)
    {
        AppKey = appKey;
    }
}
