using AppProtos;

/// <summary>
/// Fetches what waits on the server for the user (/api/sync): notifications for the inbox and
/// the album feed, and the friends list; a web save carries the player's profile up in it. The
/// game does not save while a sync runs.
/// </summary>
public class StarSyncProcess
{
    public static bool InProgress = false;

    public static void Sync(User user = null)
    {
        if (InProgress)
            return;

        InProgress = true;

        GenericRestCall<SyncRequest, SyncResponse> restCall = new GenericRestCall<SyncRequest, SyncResponse>(new SyncRequest { user = user }, "/api/sync", SyncDone);
        NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

    static void SyncDone(SyncResponse response, bool success, Error error)
    {
        InProgress = false;

        if (success)
            NetworkManager.Instance.userInfo.AddNotifications(response);
    }
}
