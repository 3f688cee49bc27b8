/*
 * Fetches base info for a list of player ids over a REST call and caches each returned record by
 * its id for later lookups. FindUserBaseInfo sets InProgress and starts the request as a coroutine
 * on the game manager. SuccessFindUserInfo clears the flag and fills the cache, while
 * FailureFindUserInfo shows a dialog whose Okay button clears it. GetUserBaseInfo only reads the
 * cache, so it returns null until a reply holding that id has arrived.
 */
using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using gtUnity.Collections;
using gtUnity;

public class StarFindUserBaseInfoProcess
{

    public static bool InProgress = false;

    /// <summary>
    /// Every player looked up so far; a later reply updates the players it holds.
    /// </summary>
    static Dictionary<string,UserBaseInfo> userBaseInfoDictionary = new Dictionary<string, UserBaseInfo>();

    public static UserBaseInfo GetUserBaseInfo(string zenmetorID)
    {
        if (string.IsNullOrEmpty(zenmetorID))
            return null;

        if (userBaseInfoDictionary == null)
            return null;

        UserBaseInfo userBaseInfo;
        if (userBaseInfoDictionary.TryGetValue(zenmetorID, out userBaseInfo))
            return userBaseInfo;

        return null;
    }

    /// <summary>
    /// Passing a custom success callback replaces SuccessFindUserInfo, so that reply is not added
    /// to the cache and InProgress is left for the caller to clear.
    /// </summary>
    public static void FindUserBaseInfo(List<string> zenmetorIds, RestFindUserBaseInfo.Success findUserInfo = null, RestFindUserBaseInfo.Failure failedFindUserInfo = null)
    {
        InProgress = true;

        RestFindUserBaseInfo restFindUserBaseInfo = new RestFindUserBaseInfo(zenmetorIds, 
                                                                             findUserInfo == null ? SuccessFindUserInfo : findUserInfo, 
                                                                             failedFindUserInfo == null ? FailureFindUserInfo : failedFindUserInfo);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restFindUserBaseInfo));
    }

    public static void SuccessFindUserInfo(RestFindUserBaseInfo restFindUserBaseInfo)
    {
        InProgress = false;

        // remember the user base info of the friends the user has with the zenmetorIDs for later
        string msg = "SuccessFindUserInfo: ";
        foreach (UserBaseInfo userBaseInfo in restFindUserBaseInfo.PayloadReply.userBaseInfos)
        {
            // Colons in usernames are replaced with spaces before storing.
            userBaseInfo.username = userBaseInfo.username.Replace(":", " "); //fix for android bug
            // The indexer overwrites any earlier record for the same id, so a repeat within one
            // reply, or a later reply, keeps the newest data.
            userBaseInfoDictionary[userBaseInfo.zenmetorId] = userBaseInfo;
            msg += userBaseInfo.zenmetorId + ": *" + userBaseInfo.username + "*, ";
        }
    }

    public static void FailureFindUserInfo(Error error)
    {
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();

        // If no dialog manager exists, nothing is shown and InProgress is not cleared here.
        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                "Find User Base Info Fail \n" + message,
                "Okay", DialogOkay, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    static void DialogOkay(object empty)
    {
        InProgress = false;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }


}
