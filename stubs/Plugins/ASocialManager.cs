// Stands in for the maker's ASocialManager plug-in (Facebook and Play Games): signed in only where a test signs in.
using System;
using System.Collections;
using System.Collections.Generic;

public class ASocialManager
{
    public static ASocialManager Instance { get; private set; }

    public IList FacebookFriends;
    public readonly List<string> PostedPhotos = new List<string>();
    string pgsPlayerId;

    public static void Init()
    {
        if (Instance == null)
            Instance = new ASocialManager();
    }

    public bool IsFacebookLoggedIn()
    {
        return FB.IsLoggedIn;
    }

    public string getFacebookId()
    {
        return FB.UserId;
    }

    public bool isSignedInPGS()
    {
        return pgsPlayerId != null;
    }

    public string getPGSPlayerId()
    {
        return pgsPlayerId;
    }

    // Test hook: a player signed in to Play Games.
    public void SignInPGS(string playerId)
    {
        pgsPlayerId = playerId;
    }

    // The callback takes a list of the game's Facebook user type: it gets FacebookFriends, or an empty list.
    public void GetFriendsWithApp(Delegate callback)
    {
        Type listType = callback.Method.GetParameters()[0].ParameterType;
        callback.DynamicInvoke(FacebookFriends ?? (IList)Activator.CreateInstance(listType));
    }

    public void PostPhotoToFacebook(string path)
    {
        if (FB.IsLoggedIn)
            PostedPhotos.Add(path);
    }

    // Achievements live on Play Games; without a player there is nothing to update.
    public void UpdateAllAchievements()
    {
    }
}

public class ASocialZenmetorAnalyticsIntegration
{
    public static ASocialZenmetorAnalyticsIntegration Integrate()
    {
        return new ASocialZenmetorAnalyticsIntegration();
    }
}
