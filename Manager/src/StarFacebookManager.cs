/*
 * Links a Facebook login to the game's server profile. Start creates one gtFacebook wrapper, which
 * reports each login outcome to fbResponseCb. A successful login sends the current Facebook user
 * id to StarFindIDProcess, and the reply picks one of two paths. If the id is known, the owning
 * profile's base info is fetched and, once the player confirms, that profile is merged with the
 * current one through StarMergeProcess. If the id is unknown, the player is offered to attach
 * Facebook to the current profile and log in again. The Facebook id and token reach
 * NetworkUserProxy only in those two confirming callbacks, every step reports through the
 * StarDialogManager dialog, and each failed server lookup logs out of Facebook.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Text;
using gtUnity.Objects;
using Objects = gtUnity.Objects;
using gtUnity;
using AppProtos;
using gtUnity.Social;

public class StarFacebookManager : MonoBehaviour
{
    /// <summary>
    /// Created once in Start, so it stays null until then and LoginToFB does nothing before Start
    /// has run.
    /// </summary>
    private gtFacebook fb;
    public bool ChangeUser;

    public gtFacebook facebook
    {
        get
        {
            return fb;
        }
    }

    // Use this for initialization
    void Start()
    {
        if (fb == null)
        {
            // fbResponseCb receives every login outcome this wrapper reports.
            fb = new gtUnity.Social.gtFacebook(fbResponseCb);
            fb.Init();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnApplicationQuit()
    {
        // A Facebook session that was never confirmed into a profile has no FacebookLoginId,
        // because only LoadFacebookProfile and AddFacebookProfile set it. Such a session is logged
        // out on quit, while confirmed sessions are kept.
        if (FB.IsLoggedIn && string.IsNullOrEmpty(NetworkUserProxy.Instance.FacebookLoginId))
        {
            fb.Logout();
        }
    }

    public void LoginToFB()
    {
        if (fb != null)
        {
            // When already logged in, the button acts as logout and asks first, because confirming
            // also clears the stored identities and wipes the local save in OnLogoutClicked.
            if (FB.IsLoggedIn)
            {
                if (Objects.gtStaticComponent<StarDialogManager>.Exists())
                {
                    // Confirm logout and delete save data
                    Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(string.Empty,
                        gtUnity.gtVariableTable.GetString("social_logout"),
                        gtUnity.gtVariableTable.GetString("general_cancel"),
                        gtUnity.gtVariableTable.GetString("general_log_out"),
                        OnNoThanksClicked, OnLogoutClicked);
                    Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
                }
            }
            else
            {
                // The connecting notice is shown before Login starts, and fbResponseCb later sets
                // up the same dialog again with the outcome.
                Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                    gtUnity.gtVariableTable.GetString("social_connecting"),
                    gtUnity.gtVariableTable.GetString("general_ok"));
                Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
                fb.Login();
            }
        }
    }

    private void OnNoThanksClicked(object data)
    {
        if (gtStaticComponent<StarDialogManager>.Exists())
        {
            gtStaticComponent<StarDialogManager>.Instance.Hide();
        }
    }

    private void OnLogoutClicked(object data)
    {
        if (gtStaticComponent<StarDialogManager>.Exists())
        {
            Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
        }

        // Every identity the network layer holds is cleared before the save is wiped, so nothing
        // of the old profile remains for the next login.
        fb.Logout();

        // Now destroy the client login id from Framework
        NetworkUserProxy.Instance.FacebookLoginId = string.Empty;
        NetworkUserProxy.Instance.FacebookToken = string.Empty;
        NetworkUserProxy.Instance.ClientLoginId = string.Empty;
        NetworkUserProxy.Instance.PayloadSecurity.userId = string.Empty;
        NetworkUserProxy.Instance.PayloadSecurity.zenmetorId = string.Empty;
        NetworkUserProxy.Instance.ZenmetorId = string.Empty;

        // Reset save data
        StarGameManager.Instance.WipeSave(false);
    }

    /// <summary>
    /// LoginComplete and LoginSuccess run the same steps. LoginCancel and LoginFailure only show a
    /// message and do not call Logout.
    /// </summary>
    public void fbResponseCb(gtFacebook.EFBResponseType type, gtFacebook.SFacebookUser user, string error, FBResult result)
    {
        switch (type)
        {
            case gtFacebook.EFBResponseType.LoginCancel:
                {
                    Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                        gtUnity.gtVariableTable.GetString("social_cancel"),
                        gtUnity.gtVariableTable.GetString("general_ok"));
                    Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
                }
                break;

            case gtFacebook.EFBResponseType.LoginComplete:
                {
                    Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                        gtUnity.gtVariableTable.GetString("social_success"),
                        gtUnity.gtVariableTable.GetString("general_ok"));
                    Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
                }

                // Asks the server which zenmetorId, if any, belongs to this Facebook user. The
                // list holds only the current FB.UserId, so at most that one mapping is expected
                // back.
                List<SocialId> socialIdList = new List<SocialId>();
                SocialId socialId = new SocialId();
                socialId.id = FB.UserId;
                socialId.type = SocialId.SocialIdTypeEnum.FACEBOOK;
                socialIdList.Add(socialId);
                // The success callback receives the reply. The failure callback logs out and
                // reports the error.
                StarFindIDProcess.FindFacebookFriendsZenmetorIDs(socialIdList, SuccessFindFacebookZenmetorID, FailureFindID);
                break;

            case gtFacebook.EFBResponseType.LoginFailure:
                {
                    Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                        gtUnity.gtVariableTable.GetString("social_failed"),
                        gtUnity.gtVariableTable.GetString("general_ok"));
                    Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
                }
                break;

            case gtFacebook.EFBResponseType.LoginSuccess:
                {
                    gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                        gtVariableTable.GetString("social_success"),
                        gtVariableTable.GetString("general_ok"));
                    Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
                }
                List<SocialId> socialIdList2 = new List<SocialId>();
                SocialId socialId2 = new SocialId();
                socialId2.id = FB.UserId;
                socialId2.type = SocialId.SocialIdTypeEnum.FACEBOOK;
                socialIdList2.Add(socialId2);
                // Same lookup as in the LoginComplete case.
                StarFindIDProcess.FindFacebookFriendsZenmetorIDs(socialIdList2, SuccessFindFacebookZenmetorID, FailureFindID);

                break;
        }
    }

    // fb login succeeded callback
    private static void SuccessFindFacebookZenmetorID(RestFindID restFindID)
    {
        // fb id is from app side's fb login, which is the current fb login id, not what we saved locally.
        // the reply result socialId is from what we passed in, using FB.UserID, which is the same as above fb id.
        if (restFindID.PayloadReply.socialIdZenmetorIds.Count > 0 && restFindID.PayloadReply.socialIdZenmetorIds[0].socialId.id == FB.UserId)
        {
            // A first entry matching the current user means this Facebook account already owns a
            // profile. Its base info is fetched so the confirm dialog can name that profile.
            StarFindUserBaseInfoProcess.FindUserBaseInfo(new System.Collections.Generic.List<string>() { restFindID.PayloadReply.socialIdZenmetorIds[0].zenmetorId },
                                                         SuccessFindUserInfo, FailureFindUserInfo);
        }
        else
        {
            // An empty reply, or a first entry for another id, is treated as first use. Yes
            // attaches Facebook to the current profile via AddFacebookProfile, and Cancel logs out
            // via CancelFacebookLogin.
            Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(string.Empty,
                   gtUnity.gtVariableTable.GetString("social_firsttime"),
                   gtUnity.gtVariableTable.GetString("general_cancel"),
                   gtUnity.gtVariableTable.GetString("general_yes"),
                   CancelFacebookLogin, AddFacebookProfile);
            Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    public static void FailureFindID(AppProtos.Error error)
    {
        Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                gtUnity.gtVariableTable.GetString("social_failed_zenmetor"),
                gtUnity.gtVariableTable.GetString("general_ok"));
        // The Facebook session is dropped because it could not be tied to a profile.
        FB.Logout();
        Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
    }

    public static void SuccessFindUserInfo(RestFindUserBaseInfo restFindUserBaseInfo)
    {
        if (restFindUserBaseInfo.PayloadReply.userBaseInfos.Count > 0)
        {
            // Colons in the stored username are shown as spaces, so "Star:Kid" becomes "Star Kid".
            // An empty name falls back to the boy or girl label chosen by isBoy.
            var username = restFindUserBaseInfo.PayloadReply.userBaseInfos[0].username.Replace(":", " ");

            if (string.IsNullOrEmpty(username))
            {
                username = restFindUserBaseInfo.PayloadReply.userBaseInfos[0].isBoy ? gtUnity.gtVariableTable.GetString("social_early_boy") : gtUnity.gtVariableTable.GetString("social_early_girl");
            }

            // The found profile's zenmetorId is the dialog data and reaches LoadFacebookProfile as
            // its argument.
            Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(string.Empty,
                string.Format(gtUnity.gtVariableTable.GetString("social_reconnect"), username),
                gtUnity.gtVariableTable.GetString("general_cancel"),
                gtUnity.gtVariableTable.GetString("general_ok"),
                CancelFacebookLogin, LoadFacebookProfile,
                restFindUserBaseInfo.PayloadReply.userBaseInfos[0].zenmetorId);
            Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
        else
        {
            Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                gtUnity.gtVariableTable.GetString("social_failed_user"),
                gtUnity.gtVariableTable.GetString("general_ok"));
            // An empty base-info reply is handled like a failed lookup: message, then logout.
            FB.Logout();
            Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    public static void FailureFindUserInfo(AppProtos.Error error)
    {
        Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                gtUnity.gtVariableTable.GetString("social_failed_user"),
                gtUnity.gtVariableTable.GetString("general_ok"));
        FB.Logout();
        Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
    }

    // Login callback
    public static void CancelFacebookLogin(object empty)
    {
        // Cancelling either confirm dialog leaves the player logged out of Facebook and keeps the
        // current profile as it is.
        FB.Logout();
        Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }

    /// <summary>
    /// Load facebook prfile
    /// </summary>
    /// <param name="zenmetorId">data passed from close button</param>
    public static void LoadFacebookProfile(object zenmetorId)
    {
        // The value arrives as the dialog data set in SuccessFindUserInfo. The as cast gives null
        // for anything that is not a string.
        string _zenmetorId = zenmetorId as string;
        NetworkUserProxy.Instance.FacebookLoginId = FB.UserId;
        NetworkUserProxy.Instance.FacebookToken = FB.AccessToken;

        // The profile found for this Facebook account is passed first and the current profile's id
        // second.
        StarMergeProcess.Merge(_zenmetorId, NetworkUserProxy.Instance.ZenmetorId, true);
    }

    public static void AddFacebookProfile(object empty)
    {
        // Stored before StarLoginProcess.LogIn runs. Once FacebookLoginId is set,
        // OnApplicationQuit no longer logs this session out.
        NetworkUserProxy.Instance.FacebookLoginId = FB.UserId;
        NetworkUserProxy.Instance.FacebookToken = FB.AccessToken;

        Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();

        StarLoginProcess.LogIn();
    }
}
