/*
 * Shows a contact row for a friend whose player profile has to be fetched. One of the two Init
 * methods fills the starting fields and shows the downloading group. After that, each Update polls
 * an id lookup, keyed by facebookID while no Zenmetor id is set, and a profile lookup, and moves
 * the row through three states. SetState changes the UI only when the state changes, so frames
 * with the same result do nothing. The final state shows the hidden widgets and fills fans, style,
 * guild and name from the profile.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using gtUnity;
using gtUnity.UI;

public class StarHudContactsFacebookListEntry : StarHudContactsListEntry
{
    public Text guildNameText;

    public GameObject guildGroup;
    public GameObject facebookGroup;
    public GameObject downloadingPlayerInfoGroup;
    /// <summary>
    /// Both Init methods turn these objects off, and only the state that has a profile turns them
    /// back on.
    /// </summary>
    public List<GameObject> hideDuringDownloadingInfo = new List<GameObject>();

    [HideInInspector] public string facebookID;

    #region State
    enum State
    {
        NoZenmetorIDNoUserBaseInfo,
        ValidZenmetorIDNoUserBaseInfo,
        ValidZenmetorIDValidUserBaseInfo,
    }

    AppProtos.UserBaseInfo userBaseInfo;
    /// <summary>
    /// Starts in the first state, so a SetState call with that same state does nothing on the first
    /// frame.
    /// </summary>
    State currentState = State.NoZenmetorIDNoUserBaseInfo;
    #endregion

    public bool HasUserBaseInfo
    {
        get { return userBaseInfo != null; }
    }

    public string ZenmetorID
    {
        get;
        private set;
    }

    /// <summary>
    /// A local friend already has a Zenmetor id, so the Facebook group and profession line stay
    /// hidden, and the row shows the downloading group until the profile arrives.
    /// </summary>
    public void InitLocalFriend(string zenmetorID, int entryNumber)
    {
        Safe.SetActive(professionText, false);
        Safe.SetActive(facebookGroup, false);
        this.ZenmetorID = zenmetorID;
        this.entryNumber = entryNumber;
        foreach (GameObject hidden in hideDuringDownloadingInfo)
        {
            Safe.SetActive(hidden, false);
        }
        Safe.SetActive(downloadingPlayerInfoGroup, true);
    }

    /// <summary>
    /// A Facebook friend starts with only a Facebook id and real name; the Zenmetor id is looked up
    /// from facebookID in Update.
    /// </summary>
    public void InitFacebookFriend( string facebookUserID, string realName, int entryNumber)
    {
        Safe.SetActive(facebookGroup, true);
        Safe.SetText(professionText, string.Format("{0}", realName));
        this.facebookID = facebookUserID;
        this.entryNumber = entryNumber;
        foreach (GameObject hidden in hideDuringDownloadingInfo)
        {
            Safe.SetActive(hidden, false);
        }
        Safe.SetActive(downloadingPlayerInfoGroup, true);
    }

    private void SetState(State state)
    {
        if (currentState == state)
        {
            return;
        }

        currentState = state;

        switch (currentState)
        {
            case State.NoZenmetorIDNoUserBaseInfo:
                break;

            case State.ValidZenmetorIDNoUserBaseInfo:
                Safe.SetActive(nameText, true);
                Safe.SetText(nameText, ZenmetorID);
                break;

            case State.ValidZenmetorIDValidUserBaseInfo:
                foreach (GameObject returnActive in hideDuringDownloadingInfo)
                {
                    Safe.SetActive(returnActive, true);
                }
                Safe.SetActive(nameText, true);
                Safe.SetActive(downloadingPlayerInfoGroup, false);
                // Fame is divided by 100 before the fan count is worked out; for example, fame
                // 2500 becomes 25.0 when passed to GetNumFans.
                float fPlayerFame = userBaseInfo.fame / 100.0f;
                Safe.SetText(fansText, StarUtilities.FormatNumber(StarUtilities.GetNumFans(fPlayerFame)));
                Safe.SetText(styleText, userBaseInfo.style.ToString());
                Safe.SetText(guildNameText, userBaseInfo.guildName);
                Safe.SetText(nameText, userBaseInfo.username);
                // The guild group shows only when guildName is non-null and non-empty.
                Safe.SetActive(guildGroup, userBaseInfo.guildName != null && userBaseInfo.guildName.Length  > 0);

                break;
        }
    }

    protected override void Update()
    {
        base.Update();

        // A local friend already has an id from InitLocalFriend, so only Facebook rows query here,
        // and they do so every frame until ZenmetorID is non-empty.
        if (string.IsNullOrEmpty(ZenmetorID))
        {
            ZenmetorID = StarFindIDProcess.GetZenmetorID(facebookID);
        }

        // Once a profile is returned it is kept, and the lookup does not run again.
        if (userBaseInfo == null)
        {
            // This can run with an empty ZenmetorID before the id lookup succeeds.
            userBaseInfo = StarFindUserBaseInfoProcess.GetUserBaseInfo(ZenmetorID);
        }

        // An empty id wins even if a profile was returned, so that case picks the first state.
        if (string.IsNullOrEmpty(ZenmetorID))
        {
            SetState(State.NoZenmetorIDNoUserBaseInfo);
        }
        else if (!string.IsNullOrEmpty(ZenmetorID) && userBaseInfo == null)
        {
            SetState(State.ValidZenmetorIDNoUserBaseInfo);
        }
        else if (!string.IsNullOrEmpty(ZenmetorID) && userBaseInfo != null)
        {
            SetState(State.ValidZenmetorIDValidUserBaseInfo);
        }
    }
}
