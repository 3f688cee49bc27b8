using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using gtUnity.Collections;
using System.Linq;
using gtUnity;
using PlayerSave;

public class StarFindIDProcess
{

    public enum Status
    {
        Idle,
        InProgress,
        Done
    }

    /// <summary>
    /// Keyed by social id. It stays null until the first successful lookup and is rebuilt on each
    /// success.
    /// </summary>
    public static Dictionary<string, SocialIdZenmetorId> FriendSocialIDs { get; private set; }

    public static Status ProcessStatus = Status.Idle;

    /// <summary>
    /// Gets the Player's zenmetorID that corresponds to the <c>facebookID</c>.
    /// This method returns a <c>string</c> value, but if no matching <c>facebookID</c> is found, <c>string.Empty</c> is returned.
    /// Use <c>string.IsNullOrEmpty()</c> or <c>x == string.Empty</c> to check if the returned value is empty.
    /// </summary>
    /// <param name="facebookID">a Facebook user ID to find a zenmetorID for</param>
    /// <returns>the associated <c>zenmetorID</c> as a <c>string</c>, or <c>string.Empty</c> if the <c>facebookID</c> is not found</returns>
    public static string GetZenmetorID(string facebookID)
    {
        // SANITY CHECK
        if (FriendSocialIDs == null)
        {
            return string.Empty;
        }

        SocialIdZenmetorId socialIdZenmetorId;

        // try to get the user info
        if (FriendSocialIDs.TryGetValue(facebookID, out socialIdZenmetorId))
        {
            return socialIdZenmetorId.zenmetorId;
        }

        // didn't match a Friend facebookID
        return string.Empty;
    }

    /// <summary>
    /// Caller callbacks replace the defaults. When custom callbacks are used, the clothing and
    /// base-info follow-ups do not run.
    /// </summary>
    public static void FindFacebookFriendsZenmetorIDs(List<AppProtos.SocialId> facebookSocialIds, RestFindID.Success findIdSuccess = null, RestFindID.Failure findIdFailure = null)
    {

        ProcessStatus = Status.InProgress;

        if(findIdSuccess == null)
            findIdSuccess = SuccessFindFacebookFriendZenmetorID;

        if (findIdFailure == null)
            findIdFailure = FailureFindID;

        RestFindID restFindID = new RestFindID(facebookSocialIds, findIdSuccess, findIdFailure);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restFindID));
    }

    static void SuccessFindFacebookFriendZenmetorID(RestFindID restFindID)
    {
        ProcessStatus = Status.Done;

        // remember the social ids to associate returned zenmetorIDs with later
        // then reconcile local cache of zenmetorIDs with this dict
        // then call any other processes with reconciled list of zenmetorIDs so it works even when the cache is empty
        FriendSocialIDs = new Dictionary<string, SocialIdZenmetorId>();
        foreach (SocialIdZenmetorId pair in restFindID.PayloadReply.socialIdZenmetorIds)
        {
            // If a social id appears twice, the last pair wins.
            FriendSocialIDs[pair.socialId.id] = pair;
            StarPlayerInfo.Instance.AddFacebookFriendPlayerId(pair.zenmetorId);
        }

        // SPECIAL: create list of gluids we found to be the Friends
        List<string> fbFriendsZenmetorIds = FriendSocialIDs.Values.Select(x => x.zenmetorId).ToList();

        // This list can contain the same id twice when a Facebook friend is also a local friend.
        List<string> friendZenmetorIds = new List<string>();
        friendZenmetorIds.AddRange(fbFriendsZenmetorIds);
        friendZenmetorIds.AddRange(StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs);

        // SPECIAL: call the process and give it the full list of FB friends
        // this fixed the problem '?', when game cache is empty and looking for FB friends
        StarClothingFindCurrentProcess.FindCurrentClothing(friendZenmetorIds);

        // SPECIAL: call the process and give it the full list of FB friends
        // this fixed the problem '?', when game cache is empty and looking for FB friends
        StarFindUserBaseInfoProcess.FindUserBaseInfo(friendZenmetorIds);
    }

    public static void FailureFindID(Error error)
    {
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();

        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                "Find ID Fail \n" + message,
                "Okay", DialogOkay, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    static void DialogOkay(object empty)
    {
        // Dismissing a failure also sets Done, so Done does not mean the lookup succeeded.
        ProcessStatus = Status.Done;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }


}
