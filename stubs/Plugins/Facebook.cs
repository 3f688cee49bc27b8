// Stands in for the Facebook Unity SDK (FB, FBResult): no one is logged in unless a test logs a user in.
public static class FB
{
    public static bool IsLoggedIn { get; private set; }
    public static string UserId { get; private set; } = string.Empty;
    public static string AccessToken { get; private set; } = string.Empty;

    public static void Logout()
    {
        IsLoggedIn = false;
        UserId = string.Empty;
        AccessToken = string.Empty;
    }

    // Test hook: a user who logged in to Facebook.
    public static void SetLoggedIn(string userId, string accessToken)
    {
        IsLoggedIn = true;
        UserId = userId;
        AccessToken = accessToken;
    }
}

public class FBResult
{
}
