// Stands in for the Facebook Unity SDK (FB, FBResult): no one is logged in unless a test logs a user in; a login
// signs in the user a test has set for it and is otherwise cancelled.
public delegate void FacebookDelegate(FBResult result);

public static class FB
{
    public static bool IsLoggedIn { get; private set; }
    public static string UserId { get; private set; } = string.Empty;
    public static string AccessToken { get; private set; } = string.Empty;

    static string signInUserId;
    static string signInAccessToken;

    // A session already signed in answers at once; else the user set for the login signs in (once), and with
    // none the login is cancelled: the callback finds no one logged in.
    public static void Login(string scope, FacebookDelegate callback)
    {
        if (!IsLoggedIn && signInUserId != null)
        {
            SetLoggedIn(signInUserId, signInAccessToken);
            signInUserId = null;
        }
        callback(new FBResult());
    }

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

    // Test hook: the user who signs in at the next login.
    public static void SetSignInUser(string userId, string accessToken)
    {
        signInUserId = userId;
        signInAccessToken = accessToken;
    }
}

public class FBResult
{
}
