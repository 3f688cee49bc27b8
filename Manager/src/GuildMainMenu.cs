/*
 * Runs a guild screen with Members, Gigs and Applicants tabs. The tabs are filled from
 * "/api/guildutility" replies, with user records from "/api/finduserbase". Button handlers and
 * other callers mostly set request flags. Update turns each flag into one server call at a time,
 * guarded by busy flags, and builds one member panel and one applicant panel per frame from the
 * cached lists. A members refresh has two stages, the guild fetch and then the user-info query,
 * and its busy flag stays set across both, so the applicant rebuild waits until both are done.
 * Applicants kept in the player save are merged with server applications, dropped once they become
 * members, and expired by age.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Text;
using System.Collections.Generic;

using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;
using AppProtos;

public class GuildMainMenu : MonoBehaviour
{
    public Text GuildNameText;
    public Text GuildDescText;
    public Text NumMembersText;
    public Button EditButton;
    public GameObject ChatButton;
	public GameObject NewApplicantsIcon;
    public Image MembersButton;
    public Image GigsButton;
    public Image ApplicantsButton;
    private Color selectedButtonColor;		// color of selected tab button
    private Color notSelectedButtonColor;   // color of unselected tab buttons

    public GameObject MembersGroup;
    public GameObject FirstMemberPanel;
    public GameObject LoadingSpinner;

    public GameObject GigsGroup;
    public GameObject FirstGigPanel;
    public GameObject LoadingSpinner_Gigs;

    public GameObject ApplicantsGroup;
    public GameObject FirstMemberPanel_applicants;

    const double serverUpdatePeriod_seconds = 30f;

    public class Member
    {
        /// <summary>
        /// Ranks are declared from lowest to highest. The code compares them by integer order, as
        /// in OurLevel &gt;= Officer for applicant panels and OurLevel &gt;= CEO for the Edit
        /// button, so reordering them would change who gets those features.
        /// </summary>
        public enum ELevel
        {
            Member,
            Officer,
            CEO
        }
        /// <summary>
        /// Zero-based index into guildMembers. It is set when Update binds the member's panel and
        /// set again after the fan sort in DoUserInfoQuery.
        /// </summary>
        public int positionInList;
        public ELevel level;
        /// <summary>
        /// member is the server record. userInfo stays null until the user-info query returns a
        /// record with the same zenmetorId.
        /// </summary>
        public AppProtos.Member member;
        public AppProtos.UserBaseInfo userInfo;
        /// <summary>
        /// True only for the row whose zenmetorId equals the local player's. It picks the
        /// member-options popup over the officer-options popup, and makes the fan count use local
        /// fame.
        /// </summary>
        public bool IsMyEntry;
    }
    public class Applicant
    {
        public AppProtos.Member applicant;
        public AppProtos.UserBaseInfo userBaseInfo;
    }
    /// <summary>
    /// Gig entries persist across gig refreshes and are matched to server projects by project id,
    /// so their panels can be reused.
    /// </summary>
    public class Gig
    {
        public int runTimeHours;
        public string rewardsString;
        public AppProtos.Project project;
        /// <summary>
        /// A gig with no project or an empty member list counts as unclaimed.
        /// OnGigActionButtonPress then shows the "claimed" dialog instead of the "joined" one.
        /// </summary>
        public bool IsUnclaimed { get { return project == null || project.members.Count == 0; } }
        /// <summary>
        /// Full once the member count reaches maxMembers. For example, 4 members with maxMembers 4
        /// is full and 3 is not. With no project it is never full.
        /// </summary>
        public bool IsFull { get { return project != null && project.members.Count >= project.maxMembers; } }
    }

    /// <summary>
    /// Starts at Member, the enum's first value. Only a successful members reply recomputes it: CEO
    /// when we are the founder, Officer when we are in the officers list, otherwise Member.
    /// </summary>
    public Member.ELevel OurLevel { get; private set; }

	/// <summary>
	/// Guild from the last successful CHECK_UPDATE reply. While it is null, the Applicants tab
	/// stays hidden and Update builds no member panels.
	/// </summary>
	private Guild guild = null;
	/// <summary>
	/// Shared by the members and gigs refreshes. Both loading spinners time their two-second delay
	/// from whichever of the two refreshes started last.
	/// </summary>
	private DateTime startRefreshTime = DateTime.MinValue;
	private DateTime lastCheckForNotificationsTime = DateTime.MinValue;
	/// <summary>
	/// Request flag that Update consumes; it is also set when a refresh is asked for while one is
	/// already running.
	/// </summary>
	private bool doMembersRefresh = false;
	/// <summary>
	/// Stays true from the guild fetch until the user-info reply arrives or DoUserInfoQuery returns
	/// early, so only one members refresh runs at a time.
	/// </summary>
	private bool doingRefreshMembers = false;

    private bool doApplicantsRefresh = false;

    private bool doGigsRefresh = false;
    /// <summary>
    /// Covers both the project-list fetch and a join request, so each blocks the other until its
    /// reply clears the flag.
    /// </summary>
    private bool doingGigsAction = false;
    private StarMPChatWindow starMPChatWindow;

    // members
    List<Member> guildMembers = null;
    public int NumGuildMembers { get { return guildMembers != null ? guildMembers.Count : 0; } }
    bool guildMembersIsDirty = false;
    public bool HasBeenDestroyed { get; private set; }

    /// <summary>
    /// Next guildMembers index to get a panel in Update. Each successful members reply resets it to
    /// 0, so every row is rebound again, one per frame.
    /// </summary>
    int updatingPanels_currentGuildMemberIndex = 0;
	List<GuildMainMenu_MemberPanel> memberPanels = new List<GuildMainMenu_MemberPanel>();

    // applications
    List<Applicant> applicants = null;
    List<GuildMainMenu_ApplicantPanel> applicantPanels = new List<GuildMainMenu_ApplicantPanel>();
    /// <summary>
    /// TimeSpan.MinValue marks the expiry as not loaded yet. The first Update replaces it with the
    /// design-variable value.
    /// </summary>
    TimeSpan applicantsExpireTime = TimeSpan.MinValue;

    // Gigs
    List<Gig> gigs = null;
    List<GuildMainMenu_GigPanel> gigPanels = new List<GuildMainMenu_GigPanel>();

    private string[] tempRewardStrings = { "guilds_gigs_reward_bonus_song_sales", "guilds_gigs_reward_lots_of_cash", "guilds_gigs_reward_lots_of_fans" };

    /// <summary>
    /// Cleared while an approve or ignore request is pending, so repeated clicks send only one
    /// request. The reply sets it back.
    /// </summary>
    private bool allowAcceptJoinButtonClicks = true;

    #region core

    public int MemberCount
    {
        get { return guildMembers != null ? guildMembers.Count : 0; }
    }

    /// <summary>
    /// Returns null for an out-of-range index or before the first refresh. For example,
    /// GetMember(5) with 5 members returns null.
    /// </summary>
    public Member GetMember(int i)
    {
        if (guildMembers != null && (i >= 0) && (i < guildMembers.Count))
        {
            return guildMembers[i];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Every enable resets the screen to the Members tab with only the Members button visible, then
    /// starts a fresh guild fetch.
    /// </summary>
    public void OnEnable()
    {
        HasBeenDestroyed = false;
        string guildId = StarPlayerInfo.Instance.m_GuildId;
        if (string.IsNullOrEmpty(guildId))
        {
        }

        GuildNameText.text = StarPlayerInfo.Instance.m_GuildName;
        GuildDescText.text = StarPlayerInfo.Instance.m_GuildDesc;

		// Colors are read from the buttons as they stand: the Members button's current color
		// becomes the selected color and the Applicants button's becomes the unselected one. This
		// has to run before OnMembersClick repaints them.
		if (null != MembersButton)
		{
			selectedButtonColor = MembersButton.color;
		}
        if (null != ApplicantsButton)
        {
        	notSelectedButtonColor = ApplicantsButton.color;
		}

        // hide the panels
        MembersGroup.SetActive(true);
        FirstMemberPanel.SetActive(false);
        GigsGroup.SetActive(false);
        FirstGigPanel.SetActive(false);
        ApplicantsGroup.SetActive(false);
        FirstMemberPanel_applicants.SetActive( false );
		NewApplicantsIcon.SetActive( false );
        // guild may still be null here, so only the Members button is placed. The refresh reply
        // calls this again with the real guild and level.
        RefreshTabButtons();
        // Edit stays hidden until a reply shows we are the CEO.
        Safe.SetActive( EditButton, false );
        OnMembersClick();
        RefreshMembers();

        // Registers OnCloseClick for the back key. OnDisable removes the entry, which keeps the
        // stack balanced over each enable and disable.
        BackKeyManager.Instance.AddToStack(base.gameObject, OnCloseClick);

        // The chat button shows only if a chat window exists at this scene path. Its component is
        // cached for OnChatButtonClick.
        GameObject chatWindow = GameObject.Find("SceneHudCanvas/ChatWindow");
        if (chatWindow == null)
        {
            Safe.SetActive(ChatButton, false);
        }
        else
        {
            Safe.SetActive(ChatButton, true);
            starMPChatWindow = chatWindow.GetComponent<StarMPChatWindow>();
        }
    }

    public void OnDisable()
    {
        // Every server callback checks this flag and returns without touching the UI. This covers
        // replies that arrive while the screen is disabled; OnEnable clears it.
        HasBeenDestroyed = true;

        BackKeyManager.Instance.RemoveFromStack(base.gameObject);
    }
    #endregion core
    /// <summary>
    /// The Gigs button is always hidden here. The Applicants button appears only for a guild that
    /// is not public, and only when our level is Officer or CEO.
    /// </summary>
    void RefreshTabButtons()
    {
        bool gigsVisible = false;
        bool applicationsVisible = guild != null && !guild.isPublic && OurLevel != Member.ELevel.Member;

        List<GameObject> buttons = new List<GameObject>();
		buttons.Add(MembersButton.gameObject);

		// gigs
		GigsButton.gameObject.SetActive(gigsVisible);
        if (gigsVisible)
        {
            buttons.Add( GigsButton.gameObject );
        }

		// applicants
		ApplicantsButton.gameObject.SetActive(applicationsVisible);
        if (applicationsVisible)
        {
            buttons.Add( ApplicantsButton.gameObject );
        }

        // position the visible buttons
        Vector3 pos = MembersButton.transform.localPosition;
        if (buttons.Count == 1)
        {
            pos.x = 0f;
            buttons[0].transform.localPosition = pos;
        }
        else if (buttons.Count == 2)
        {
            pos.x = -300f;
            buttons[0].transform.localPosition = pos;
            pos.x = 300f;
            buttons[1].transform.localPosition = pos;
        }
        else
        {
            pos.x = -375f;
            buttons[0].transform.localPosition = pos;
            pos.x = 0f;
            buttons[1].transform.localPosition = pos;
            pos.x = 375f;
            buttons[2].transform.localPosition = pos;
        }
    }


    public void OnCloseClick()
    {
        StarGuildsMenu.Instance.CloseGuildsMenu();
    }


    /// <summary>
    /// Each tab handler shows one group and paints its button with the selected color and the other
    /// buttons with the unselected color. Null buttons are skipped.
    /// </summary>
    public void OnMembersClick()
    {
        MembersGroup.SetActive(true);
		if (null != MembersButton)
		{
			MembersButton.color = selectedButtonColor;
		}
        GigsGroup.SetActive(false);
        if (null != GigsButton)
        {
			GigsButton.color = notSelectedButtonColor;
		}

        ApplicantsGroup.SetActive(false);
        if (null != ApplicantsButton)
        {
        	ApplicantsButton.color = notSelectedButtonColor;
		}
	}

	public void OnApplicationsClick()
	{
        MembersGroup.SetActive(false);
        if (null != MembersButton)
        {
            MembersButton.color = notSelectedButtonColor;
        }

		GigsGroup.SetActive(false);
        if (null != GigsButton)
        {
			GigsButton.color = notSelectedButtonColor;
		}

		ApplicantsGroup.SetActive(true);
		if (null != ApplicantsButton)
		{
			ApplicantsButton.color = selectedButtonColor;
		}

		// Calls the rebuild directly instead of setting the flag, so it can run while a members
		// refresh is still in flight.
		RefreshApplicants();
	}

	public void OnGigsClick()
	{
        MembersGroup.SetActive(false);
        if (null != MembersButton)
        {
            MembersButton.color = notSelectedButtonColor;
        }

		GigsGroup.SetActive(true);
        if (null != GigsButton)
        {
			GigsButton.color = selectedButtonColor;
		}

		ApplicantsGroup.SetActive(false);
        if (null != ApplicantsButton)
        {
			ApplicantsButton.color = notSelectedButtonColor;
		}

		TriggerGigsRefresh();
    }


    /// <summary>
    /// Without a cached chat window the button is hidden and nothing opens. Under a guild chat ban,
    /// a dialog is shown instead of the chat.
    /// </summary>
    public void OnChatButtonClick() {
        if (starMPChatWindow == null) {
            Safe.SetActive(ChatButton, false);
            return;
        } else if (StarGameManager.Instance.guildBan) {
            gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty, string.Format(gtVariableTable.FillInString("%temporary_ban_string%"), "record labels chat"),
                gtVariableTable.FillInString("%general_okay%"), null, null, null, -1, -1);
            gtStaticComponent<StarDialogManager>.Instance.Show();
            return;
        }
        // Opens the chat on its label tab and then closes the guild menu.
        starMPChatWindow.ToggleOn();
        starMPChatWindow.ChangeTabs_Label();
        StarGuildsMenu.Instance.CloseGuildsMenu();
    }

    /// <summary>
    /// Only the label changes. StarPlayerInfo keeps its stored description until the next
    /// successful members reply overwrites it.
    /// </summary>
    public void OnDescriptionChanged( string desc )
    {
        GuildDescText.text = desc;
    }

	/// <summary>
	/// The Trigger methods only set flags. Update starts the work on a later frame once no
	/// conflicting call is in flight, so several triggers in one frame lead to a single call.
	/// </summary>
	public void TriggerMembersRefresh()
	{
		doMembersRefresh = true;
	}

    public void TriggerApplicantsRefresh()
    {
        doApplicantsRefresh = true;
    }

    public void TriggerGigsRefresh()
    {
        doGigsRefresh = true;
    }

    void RefreshMembers()
    {
        // With no guild id nothing is sent and the busy flag is left unchanged.
        string id = StarPlayerInfo.Instance.m_GuildId;
        if (string.IsNullOrEmpty(id))
        {
            return;
        }

		// A call made while a refresh is running becomes a pending request, which Update replays
		// once the current refresh, including its user-info stage, ends.
		if (doingRefreshMembers)
		{
			doMembersRefresh = true;
            return;
        }

        startRefreshTime = gtHelpers.GetCurrentTimeDateTime();
        doingRefreshMembers = true;

        GuildUtilityRequest request = new GuildUtilityRequest();
        // CHECK_UPDATE with the guild id in guildName returns the full guild: members, founder,
        // officers, applications and details.
        request.type = OperateType.CHECK_UPDATE;
        request.guildName = id;

		GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>.OnDone callback =
		( GuildUtilityResponse response, bool success, Error error ) =>
		{
			if( fdebug.guilds )
		{
			}

			// If the screen was disabled meanwhile, only the busy flag is cleared and the UI is
			// left alone.
			if( HasBeenDestroyed )
			{
                doingRefreshMembers = false;
                return;
            }

			// SUCCESS, CAN_NOT_FIND_TARGET_USER and TARGET_USER_NOT_IN_GUILD all take the success
			// path. Any other code, a failed call or a missing response clears the panels and the
			// member list and shows "0/0".
			if (!success || response == null ||
				(response.retVal != GuildCode.SUCCESS &&
				response.retVal != GuildCode.CAN_NOT_FIND_TARGET_USER &&
				response.retVal != GuildCode.TARGET_USER_NOT_IN_GUILD))
			{
                doingRefreshMembers = false;

                DestroyMemberPanels();
                if( guildMembers != null )
                {
                    guildMembers.Clear();
                }

                if( NumMembersText != null )
                {
                    NumMembersText.text = "0/0";
                }

                // When the guild no longer exists or we are not in it, the stored guild id is
                // cleared, this screen is hidden and the join-or-create popup opens. Every other
                // failure only shows an error dialog.
                if( response != null &&
                    (response.retVal == GuildCode.GUILD_NOT_EXIST || response.retVal == GuildCode.NOT_IN_GUILD) )
                {
					NetworkUserProxy.Instance.GuildId = null;
					base.gameObject.SetActive(false);
					StarGuildsMenu.Instance.ShowPopup("MenuJoinOrCreate", null);
                }
                else
                {
					// The message is chosen in this order: the transport error text if the call
					// failed, else the localized text for the return code, else a fixed fallback.
					string msg = "Unknown Error 1";
					if (!success) {
						if (error != null) {
							msg = error.message.ToString();
						}
					} else if (response != null) {
						// The error text is looked up from a key built out of the return code. For
						// example, IS_BANNED becomes "guilds_is_banned". If no
						// text exists for that key, the raw enum name is shown instead.
						msg = gtVariableTable.GetString("guilds_" + response.retVal.ToString().ToLowerInvariant());
						if (string.IsNullOrEmpty(msg)) {
							msg = response.retVal.ToString();
						}
					} else {
						msg = "Unknown Error 2";
					}
					PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString("guilds_error"),
						gtUnity.gtVariableTable.GetString("guilds_errorgettingguildinfo") + ": " + msg,
						null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
				}
            }
			else
			{
                PlayerSave.GuildData guildData = StarPlayerInfo.Instance.GuildData;

                // A first reply or a different guild id destroys all member panels. The same guild
                // keeps its panels so they can be reused.
                string oldGuildId = guild != null ? guild.guildId : null;
                guild = response.guild;
                if( guild.guildId != oldGuildId )
                {
                    // completely new guild
                    DestroyMemberPanels();
                }

                if (guildMembers == null)
                {
                    guildMembers = new List<Member>();
                }
                else
                {
                    guildMembers.Clear();
                }

                OurLevel = Member.ELevel.Member;
                if (guild != null && guild.members != null)
                {
                    // guildMembers is rebuilt in server order. The fan sort only happens later, in
                    // the user-info stage.
                    foreach (AppProtos.Member serverMember in guild.members)
                    {
                        Member member = new Member ();
                        guildMembers.Add( member );
                        member.member = serverMember;
                        member.IsMyEntry = (serverMember.zenmetorId == NetworkUserProxy.Instance.ZenmetorId);

                        // remove from applicants
                        if( fdebug.guilds )
                        {
						}
						// Anyone now in the member list is removed from the saved applicants, with
						// a save after each removal. j advances only when nothing is removed, so
						// the entry that shifts into slot j is still checked.
						if (guildData != null && guildData.applicants != null) {
							for (int j = 0; j < guildData.applicants.Count; ) {
								PlayerSave.GuildApplicant a = guildData.applicants [j];
								if (a.zenmetorId == serverMember.zenmetorId) {
                                    if( fdebug.guilds )
                                    {
									}
									guildData.applicants.RemoveAt (j);
									StarGameManager.Instance.DemandSave (false);
								} else {
									++j;
								}
							}
						}
					}

					// The founder check comes first, so a founder who is also listed as an officer
					// counts as CEO.
					if( guild.founder.zenmetorId == NetworkUserProxy.Instance.ZenmetorId )
					{
                        OurLevel = Member.ELevel.CEO;
					}
					else
					{
						if( guild.officers != null && guild.officers.Find(m => m.zenmetorId == NetworkUserProxy.Instance.ZenmetorId) != null )
						{
                            OurLevel = Member.ELevel.Officer;
						}
					}
				}

                updatingPanels_currentGuildMemberIndex = 0;
                // Panels whose member is no longer in the guild are destroyed. The remaining
                // panels are rebound one per frame by Update, starting from index 0.
                if( memberPanels != null )
                {
                    for( int i = 0; i < memberPanels.Count; )
                    {
                        GuildMainMenu_MemberPanel panel = memberPanels[i];
                        if( panel != null && guildMembers.Find( m => m.member.zenmetorId == panel.Member.member.zenmetorId ) == null )
                        {
                            GameObject.Destroy( panel.gameObject );
                            memberPanels.RemoveAt( i );
                            continue;
                        }

                        ++i;
                    }
                }

				// For example, 12 members show as "12/50" when the MaxNumGuildMembers design
				// variable falls back to its default of 50.
				int maxMembers = DesignVariables.GetValue<int>("MaxNumGuildMembers", 50);
                if (NumMembersText != null)
                {
                    NumMembersText.text = string.Format("{0}/{1}", guildMembers.Count, maxMembers);
				}

				if( fdebug.guilds )
				{
				}

				if( fdebug.guilds )
				{
				}

				// Server applications missing from the save are added, with ":" replaced by a
				// space in the name and the current time as the add time. That time starts the
				// expiry countdown in Update.
				if (guild.applications != null) {
					for (int i = 0; i < guild.applications.Count; ++i) {
						AppProtos.Member applicant = guild.applications [i].member;
						PlayerSave.GuildApplicant saveApplicant = guildData.applicants.Find(a => a.zenmetorId == applicant.zenmetorId);
						if (saveApplicant == null) {
							PlayerSave.GuildApplicant newA = new PlayerSave.GuildApplicant ();
							newA.userName = applicant.name.Replace (":", " ");
							newA.zenmetorId = applicant.zenmetorId;
							newA.addTimeUtc = gtHelpers.GetCurrentTimeDateTime ().Ticks;
							guildData.applicants.Add (newA);
							StarGameManager.Instance.DemandSave (false);
							if( fdebug.guilds )
							{
							}
						} else {
							if( fdebug.guilds )
							{
							}
						}
					}
				}
                // Only sets the flag. Update runs the rebuild after the user-info stage clears
                // doingRefreshMembers, by which point the saved list has been updated.
                TriggerApplicantsRefresh();

                if (fdebug.guilds && guild.notifications != null)
                {
                    for (int i = 0; i < guild.notifications.Count; ++i)
                    {
                    }
                }

                // Only the CEO level shows the Edit button. Tab buttons are laid out again now
                // that guild and OurLevel are known.
                Safe.SetActive( EditButton, OurLevel >= Member.ELevel.CEO );
                RefreshTabButtons();

				// cache out to player save and set variables
				StarPlayerInfo.Instance.m_GuildDesc = response.guild.desc;
                StarPlayerInfo.Instance.m_GuildName = response.guild.name;

				GuildNameText.text = response.guild.name;
				GuildDescText.text = response.guild.desc;

                // Second stage of the refresh. doingRefreshMembers stays true until this query
                // replies or returns early.
                DoUserInfoQuery();
           }
		};

		GenericRestCall<GuildUtilityRequest, GuildUtilityResponse> restCall = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(request, "/api/guildutility", callback);
		StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
	}

	/// <summary>
	/// Destroys every applicant panel and rebuilds applicants from the saved list. Update then
	/// recreates the panels one per frame, because applicantPanels.Count starts below
	/// applicants.Count.
	/// </summary>
	void RefreshApplicants()
	{
		if (applicantPanels != null) {
			for (int i = 0; i < applicantPanels.Count; ++i) {
				GameObject.Destroy( applicantPanels[i].gameObject );
			}
			applicantPanels.Clear();
		}

        // The previous list is kept so entries that already have user info are reused instead of
        // being replaced by blank ones.
        var oldApplicants = applicants;

		applicants = new List<Applicant>();
		PlayerSave.GuildData gd = StarPlayerInfo.Instance.GuildData;
		// Without a guild or any saved applicants, applicants stays an empty list and no info
		// query is sent.
		if (guild == null || gd == null || gd.applicants == null || gd.applicants.Count == 0)
		{
			return;
		}

		for (int i = 0; i < gd.applicants.Count; ) {
			PlayerSave.GuildApplicant a = gd.applicants[i];

			// Saved applicants who are already members are removed, with a save. i does not
			// advance after RemoveAt.
			if( guildMembers != null && guildMembers.Find(m => m.member.zenmetorId == a.zenmetorId) != null )
			{
                if( fdebug.guilds )
				{
				}
				gd.applicants.RemoveAt (i);
				StarGameManager.Instance.DemandSave (false);
				continue;
			}
			// Duplicate ids in the save produce only one entry.
			if (applicants.Find (aa => aa.applicant.zenmetorId == a.zenmetorId) != null) {
				++i;
				continue;
			}

		    Applicant appl = oldApplicants != null ? oldApplicants.Find(aa => aa.applicant.zenmetorId == a.zenmetorId) : null;
			if (appl == null) {
				appl = new Applicant ();
				AppProtos.Member newMemberA = new AppProtos.Member ();
				newMemberA.zenmetorId = a.zenmetorId;
				newMemberA.name = a.userName.Replace (":", " ");
				appl.applicant = newMemberA;
			}
			applicants.Add (appl);
			++i;
		}

		if (applicants.Count > 0) {
			DoApplicantInfoQuery ();
        }
	}

    /// <summary>
    /// Fetches the guild's project list with GET_PROJECT_LIST, merges it into gigs by project id,
    /// then creates, removes and renumbers the gig panels to match.
    /// </summary>
    void RefreshGigs()
    {
        string id = StarPlayerInfo.Instance.m_GuildId;
        if (string.IsNullOrEmpty(id))
        {
            return;
        }

        // While a gig call is in flight, the refresh is queued for Update instead of being sent.
        if (doingGigsAction)
        {
            doGigsRefresh = true;
            return;
        }

        startRefreshTime = gtHelpers.GetCurrentTimeDateTime();
        doingGigsAction = true;

        GuildUtilityRequest request = new GuildUtilityRequest();
        request.type = OperateType.GET_PROJECT_LIST;
        request.guildName = id;

        GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>.OnDone callback =
        (GuildUtilityResponse response, bool success, Error error) =>
        {
            if (fdebug.guilds)
            {
            }

            // Cleared before the disabled check, so a reply that arrives after the screen closes
            // still lets later gig calls run.
            doingGigsAction = false;

            if (HasBeenDestroyed)
            {
                return;
            }

            if (!success || response == null || response.retVal != GuildCode.SUCCESS)
            {
                // On failure all gig panels are destroyed, but the gigs list itself is kept.
                DestroyGigsPanels();
                string msg = "Unknown Error 1";
                if (!success)
                {
                    if (error != null)
                    {
                        msg = error.message.ToString();
                    }
                }
                else if (response != null)
                {
                    msg = gtVariableTable.GetString("guilds_" + response.retVal.ToString().ToLowerInvariant());
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = response.retVal.ToString();
                    }
                }
                else
                {
                    msg = "Unknown Error 2";
                }
                PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString("guilds_error"),
                    gtUnity.gtVariableTable.GetString("guilds_errorgettinggigsinfo") + ": " + msg,
                    null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
            }
            else
            {
                if( fdebug.guilds )
                {
				}

                // The list is not cleared between replies. An entry from an earlier reply stays
                // unless its type fails to resolve below.
                if (gigs == null)
                {
                    gigs = new List<Gig>();
                }

				foreach (AppProtos.Project proj in response.guild.projects)
				{
					if (proj == null)
					{
						continue;
					}

					switch (proj.type)
					{
					case "test0":	proj.type = "gig_duet_3hr_axis_TODO";		break;
					case "test1":	proj.type = "gig_duet_8hr_paperclip_TODO";	break;
					case "test2":	proj.type = "gig_group_8hr_axis_TODO";		break;
					case "test3":	proj.type = "gig_solo_3hr_axis_TODO";		break;
					}

					QuestData questData;
					StarGigsManager.EGigType gigType;
					int runtimeHours;
					string projectFilename;
					// When the type does not resolve to gig quest parameters, every gig with that
					// type is removed and the project is skipped.
					if (!StarGigsManager.GetGigQuestParamsFromFilename(proj.type, out questData, out gigType, out runtimeHours, out projectFilename))
					{
						if( fdebug.guilds )
					{
						}
						gigs.RemoveAll( g => g.project.type == proj.type );
						continue;
					}

					// A project is used only if its quest's first goal has type "project" and
					// names a known project definition. Otherwise it is skipped and any earlier
					// entry is left unchanged.
					if (questData.questGoals == null || questData.questGoals.Count == 0)
					{
						continue;
					}

					QuestGoalData goalData = questData.questGoals[0];
					if (goalData.goalTypeName != "project")
					{
						continue;
					}

					SProjectDef projDef = ProjectManager.Instance.GetProjectDefByName(gtHelpers.Hash(goalData.goalHashValue1));
					if (projDef == null)
					{
						continue;
					}

                    // An existing entry with the same project id is updated in place. Otherwise a
                    // new entry is appended.
                    Gig gig = gigs.Find(g => g.project.id == proj.id);
					if (gig == null)
					{
						gig = new Gig();
						gigs.Add(gig);
					}
					gig.project = proj;
					gig.runTimeHours = runtimeHours;
					// One of the three reward keys in tempRewardStrings is picked at random on
					// every refresh, so a gig's reward text can change between refreshes.
					gig.rewardsString = "(random) " + gtVariableTable.GetString(tempRewardStrings[UnityEngine.Random.Range(0, 3)]);

					if( fdebug.guilds )
					{
					}
				}
				// Panels whose gig id is no longer in gigs are destroyed. The index advances only
				// when nothing is removed.
				if (gigPanels != null)
				{
					for (int i = 0; i < gigPanels.Count; )
					{
						GuildMainMenu_GigPanel panel = gigPanels[i];
						if (panel != null && gigs.Find(r => r.project.id == panel.Gig.project.id) == null)
						{
							GameObject.Destroy(panel.gameObject);
							gigPanels.RemoveAt(i);
							continue;
						}

						++i;
					}
				}

				// Panels follow the order of gigs. PositionInList is one-based here, so the third
				// gig gets 3, unlike the zero-based member positions.
				for (int i = 0; i < gigs.Count; ++i)
				{
					Gig gig = gigs[i];
					GuildMainMenu_GigPanel panel = gigPanels.Find(gp => gp.Gig.project.id == gig.project.id);
                    if( panel == null )
                    {
						panel = GameObject.Instantiate (FirstGigPanel.gameObject).GetComponent<GuildMainMenu_GigPanel> ();
						panel.transform.SetParent (FirstGigPanel.transform.parent);
						panel.transform.localScale = Vector3.one;
						panel.gameObject.SetActive (true);
                        panel.Owner = this;
						panel.Gig = gig;
                        gigPanels.Add( panel );
                    }

					if( fdebug.guilds )
					{
					}

					panel.PositionInList = i + 1;
                    panel.UpdateVisuals();
                }
            }
        };

        GenericRestCall<GuildUtilityRequest, GuildUtilityResponse> restCall = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(request, "/api/guildutility", callback);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

    /// <summary>
    /// Destroys every member panel object and empties the list. guildMembers is left as it is.
    /// </summary>
    void DestroyMemberPanels()
	{
        if( memberPanels != null )
        {
            for( int i = 0; i < memberPanels.Count; ++i )
            {
                GameObject.Destroy( memberPanels[i].gameObject );
            }
            memberPanels.Clear();
        }
	}

    /// <summary>
    /// Destroys every gig panel object and empties the list. gigs is left as it is.
    /// </summary>
    void DestroyGigsPanels()
    {
        for (int i = 0; i < gigPanels.Count; ++i)
        {
			GameObject.Destroy(gigPanels[i].gameObject);
        }
        gigPanels.Clear();
    }

    /// <summary>
    /// Sends JOIN_PROJECT with the gig's project id in arg0. Clicks made while any gig call is in
    /// flight are ignored, not queued.
    /// </summary>
    public void OnGigActionButtonPress( Gig gig ) // open or join gig
    {
        string guildId = StarPlayerInfo.Instance.m_GuildId;
        if (string.IsNullOrEmpty(guildId))
        {
            return;
        }

        if (doingGigsAction)
        {
            return;
        }

        doingGigsAction = true;

        GuildUtilityRequest request = new GuildUtilityRequest();
        request.type = OperateType.JOIN_PROJECT;
        request.arg0 = gig.project.id.ToString();
        request.guildName = guildId;

        GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>.OnDone callback =
        (GuildUtilityResponse response, bool success, Error error) =>
        {
            if (fdebug.guilds)
            {
            }

            doingGigsAction = false;

            if (HasBeenDestroyed)
            {
                return;
            }

            // On failure the gig list is refreshed and an error is shown from the
            // "guilds_gigs_error_" key for the lowercased return code, falling back to the enum
            // name.
            if (!success || response == null || response.retVal != GuildCode.SUCCESS)
            {
                TriggerGigsRefresh();
                string msg = "Unknown Error 1";
                if (!success)
                {
                    if (error != null)
                    {
                        msg = error.message.ToString();
                    }
                }
                else if (response != null)
                {
                    msg = gtVariableTable.GetString("guilds_gigs_error_" + response.retVal.ToString().ToLowerInvariant());
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = response.retVal.ToString();
                    }
                }
                else
                {
                    msg = "Unknown Error 2";
                }
                PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString("guilds_error"), msg, null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
            }
            else
            {
                // On success the saved gig progress is reset first. If the quest lookup or project
                // name below fails, the method returns with gigId still 0.
                PlayerSave.GuildData guildData = StarPlayerInfo.Instance.GuildData;
                guildData.gigId = 0;
                guildData.gigQuestFilename = null;
                guildData.gigProjectFilename = null;
                guildData.gigPointsFromOtherPlayers = 0;
                guildData.addToGigProgress.Clear();
                guildData.gigPointsWeAdded = 0;
                TriggerGigsRefresh();

                string questFilename = gig.project.type;
                QuestData questData;
                StarGigsManager.EGigType gigType;
                int runtimeHours;
                string fileName;
                if (!StarGigsManager.GetGigQuestParamsFromFilename(questFilename, out questData,
                    out gigType, out runtimeHours, out fileName))
                {
                    return;
                }

                // set guild data
                if (questData.questGoals != null && questData.questGoals.Count > 0)
                {
                    QuestGoalData goalData = questData.questGoals[0];
                    if (goalData.goalTypeName == "project")
                    {
                        // The first goal's goalHashValue1 is stored as the gig's project file
                        // name. If it stays empty, no quest is started.
                        guildData.gigProjectFilename = goalData.goalHashValue1;
                    }
                }
                if (string.IsNullOrEmpty(guildData.gigProjectFilename))
                {
                    return;
                }
                guildData.gigId = gig.project.id;
                guildData.gigQuestFilename = questFilename;

                // start quest
                QuestDataManager.Instance.StartQuest(gtHelpers.Hash(questData.questName));

                // disble all gigs panel buttons
                foreach( GuildMainMenu_GigPanel panel in gigPanels )
                {
                    if( panel != null )
                    {
                        panel.ButtonMain.interactable = false;
                    }
                }

                // show dialog
                string titleKey, bodyKey;
                // IsUnclaimed reads the project as it was last fetched. For example, if it had
                // zero members, we claimed it rather than joined it.
                if( gig.IsUnclaimed )
                {
                    titleKey = "guilds_gigs_claimed_gig_title";
                    bodyKey = "guilds_gigs_claimed_gig_body";
                }
                else
                {
                    titleKey = "guilds_gigs_joined_gig_title";
                    bodyKey = "guilds_gigs_joined_gig_body";
                }
                PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString(titleKey), gtUnity.gtVariableTable.GetString(bodyKey), null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
            }
        };

        GenericRestCall<GuildUtilityRequest, GuildUtilityResponse> restCall = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(request, "/api/guildutility", callback);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

	void Update()
    {
        // The applicant rebuild also waits on the members busy flag, so it runs only after a
        // members reply has updated the saved applicant list.
        if (doMembersRefresh && !doingRefreshMembers)
        {
            doMembersRefresh = false;
            RefreshMembers();
        }
        if (doApplicantsRefresh && !doingRefreshMembers)
        {
            doApplicantsRefresh = false;
            RefreshApplicants ();
        }
        if (doGigsRefresh && !doingGigsAction)
        {
            doGigsRefresh = false;
            RefreshGigs();
        }

        // loading spinner
        Safe.SetActive(LoadingSpinner, (doingRefreshMembers || NumGuildMembers == 0) && (gtHelpers.GetCurrentTimeDateTime() - startRefreshTime).TotalSeconds > 2);
        Safe.SetActive(LoadingSpinner_Gigs, (doingGigsAction || gigs == null || gigs.Count == 0) && (gtHelpers.GetCurrentTimeDateTime() - startRefreshTime).TotalSeconds > 2);

        // update member panels
        if (!doingRefreshMembers && guild != null && guildMembers != null && guildMembers.Count > 0)
        {
            if( memberPanels == null )
            {
                memberPanels = new List<GuildMainMenu_MemberPanel>();
            }

            if( updatingPanels_currentGuildMemberIndex < guildMembers.Count )
            {
                Member member = guildMembers[updatingPanels_currentGuildMemberIndex];
                // Panels are matched to members by zenmetorId, so existing panels are reused
                // instead of being recreated.
                GuildMainMenu_MemberPanel panel = memberPanels.Find(p => p.Member.member.zenmetorId == member.member.zenmetorId);
                if( panel == null )
                {
                    // This return ends the whole Update, so applicant panels and expiry are
                    // skipped for this frame.
                    if( FirstMemberPanel == null || FirstMemberPanel.gameObject == null ) return;
                    panel = GameObject.Instantiate (FirstMemberPanel.gameObject).GetComponent<GuildMainMenu_MemberPanel> ();
                    panel.transform.SetParent (FirstMemberPanel.transform.parent);
                    panel.transform.localScale = Vector3.one;
                    panel.gameObject.SetActive (true);
                    panel.Owner = this;
                    memberPanels.Add( panel );
                }

                // info
                member.level = Member.ELevel.Member;
                if (guild.founder != null && guild.founder.zenmetorId == member.member.zenmetorId)
                {
                    member.level = Member.ELevel.CEO;
                }
                else if (guild.officers != null && guild.officers.Find(m => m.zenmetorId == member.member.zenmetorId) != null)
                {
                    member.level = Member.ELevel.Officer;
                }

                if( fdebug.guilds )
                {
				}                

                member.positionInList = updatingPanels_currentGuildMemberIndex;
                panel.Member = member;
                panel.UpdateVisuals();

                ++updatingPanels_currentGuildMemberIndex;
            }
        }

        // update applicant panels
        if (OurLevel >= Member.ELevel.Officer)
        {
            if (applicants != null && applicantPanels.Count < applicants.Count)
            {
                Applicant app = applicants[applicantPanels.Count];
                GuildMainMenu_ApplicantPanel panel = GameObject.Instantiate(FirstMemberPanel_applicants.gameObject).GetComponent<GuildMainMenu_ApplicantPanel>();
                panel.transform.SetParent(FirstMemberPanel_applicants.transform.parent);
                panel.transform.localScale = Vector3.one;
                panel.gameObject.SetActive(true);
                panel.Owner = this;
                panel.Applicant = app;
                panel.ZenmetorId = app.applicant.zenmetorId;
                panel.UpdateVisuals();
                applicantPanels.Add( panel );
            }
			// The new-applicants icon shows whenever the current list has any entry.
			Safe.SetActive( NewApplicantsIcon, applicants != null && applicants.Count > 0 );
		}

        // remove outdated applicants from resume
        if (applicantsExpireTime == TimeSpan.MinValue)
        {
            // Falls back to 60 minutes when the design variable is missing.
            applicantsExpireTime = TimeSpan.FromMinutes(DesignVariables.GetValue<float>("GuildApplicantExpireTime_Minutes", 60));
        }
        DateTime now = gtHelpers.GetCurrentTimeDateTime();
        PlayerSave.GuildData guildData = StarPlayerInfo.Instance.GuildData;
        if (guildData != null && guildData.applicants != null)
        {
            for (int i = 0; i < guildData.applicants.Count; )
            {
                PlayerSave.GuildApplicant app = guildData.applicants[i];
                // A saved applicant whose add time is older than the expiry is removed, at most
                // one per frame. With the 60-minute default, an entry added more than an hour ago
                // is dropped.
                if (now - System.DateTime.FromBinary(app.addTimeUtc) > applicantsExpireTime)
                {
                    guildData.applicants.RemoveAt(i);
                    StarGameManager.Instance.DemandSave(false);
                    break; // just remove 1 per frame
                }

                ++i;
            }
        }
    }

    public void OnUpdatedGigProgress()
    {
        // Only refreshes while the Gigs tab is visible.
        if( GigsGroup.activeSelf )
        {
            TriggerGigsRefresh();
		}
	}

    /// <summary>
    /// Requests user records for every member id in one call, then fills userInfo, sorts the
    /// members by fans and rebinds the existing panels.
    /// </summary>
    private void DoUserInfoQuery()
	{
        // With nothing to query, the members refresh ends here by clearing the busy flag.
        if (guild == null || guildMembers == null || guildMembers.Count == 0)
        {
            doingRefreshMembers = false;
            return;
        }

        FindUserBaseInfoRequest request = new FindUserBaseInfoRequest();
		foreach (Member member in guildMembers)
		{
            request.zenmetorIds.Add(member.member.zenmetorId);
        }

        GenericRestCall<FindUserBaseInfoRequest, FindUserBaseInfoResponse>.OnDone callback =
            (FindUserBaseInfoResponse response, bool success, Error error) =>
            {
                if (fdebug.guilds)
                {
                }
                // Cleared before the disabled check, which ends the members refresh even when the
                // reply arrives late.
                doingRefreshMembers = false;
                if (HasBeenDestroyed)
                {
                    return;
                }
                if (!success || response == null)
                {
                    string msg = error != null ? error.message.ToString() : "no-error";
                    PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString("guilds_error"),
                        gtUnity.gtVariableTable.GetString("guilds_errorgettingguildmemberinfo") + ": " + msg,
                        null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
                }
                else
                {
                    // Records whose id is not in guildMembers are ignored.
                    foreach (UserBaseInfo userInfo in response.userBaseInfos)
                    {
                        Member member = guildMembers.Find(m => m.member.zenmetorId == userInfo.zenmetorId);
                        if (member == null)
                        {
                        }
                        else
                        {
                            // Fans are derived from fame divided by 100. For example, fame 2500
                            // calls GetNumFans(25). The player's own row counts the local fame,
                            // as its panel shows it.
                            userInfo.fans = member.IsMyEntry ? StarUtilities.GetNumFans(StarPlayerInfo.Instance.m_CurFame) : StarUtilities.GetNumFans(userInfo.fame / 100f);
                            member.userInfo = userInfo;
                            if (fdebug.guilds)
                            {
							}
						}
					}

                    // Sorted by fans, highest first.
                    guildMembers.Sort((a, b) => { return b.userInfo.fans.CompareTo(a.userInfo.fans); });

                    // Existing panels are rebound in sorted order, so panel i shows the i-th
                    // member by fans. Panels for any extra members come from Update.
                    for( int i = 0; i < memberPanels.Count; ++i )
                    {
                        guildMembers[i].positionInList = i;
                        GuildMainMenu_MemberPanel p = memberPanels[i];
                        p.Member = guildMembers[i];
                        p.UpdateVisuals();
                    }
                }
            };

        GenericRestCall<FindUserBaseInfoRequest, FindUserBaseInfoResponse> restCall = new GenericRestCall<FindUserBaseInfoRequest, FindUserBaseInfoResponse>(request, "/api/finduserbase", callback);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

    /// <summary>
    /// Fetches user records for all current applicants in one call. On failure the entries keep no
    /// info and no dialog is shown.
    /// </summary>
    private void DoApplicantInfoQuery()
    {
        if (guild == null || applicants == null || applicants.Count == 0)
        {
            return;
        }

        FindUserBaseInfoRequest request = new FindUserBaseInfoRequest();
        foreach (Applicant applicant in applicants)
        {
            request.zenmetorIds.Add(applicant.applicant.zenmetorId);
        }

        GenericRestCall<FindUserBaseInfoRequest, FindUserBaseInfoResponse>.OnDone callback =
        (FindUserBaseInfoResponse response, bool success, Error error) =>
        {
            if( fdebug.guilds )
            {
			}
			if (HasBeenDestroyed)
			{
				return;
			}
			if (!success || response == null)
			{
				string msg = error != null ? error.message.ToString() :  "no-error" ;
			}
			else
			{
				foreach (UserBaseInfo userInfo in response.userBaseInfos)
				{
					Applicant applicant = applicants.Find(a => a.applicant.zenmetorId == userInfo.zenmetorId);
                    if (applicant == null)
                    {
                    }
                    else
                    {
                        applicant.userBaseInfo = userInfo;
                    }
                }

                // Once the applicant info arrives, the applicant panels are redrawn.
                foreach( GuildMainMenu_ApplicantPanel panel in applicantPanels )
                {
                    panel.UpdateVisuals();
                }
            }
        };

        GenericRestCall<FindUserBaseInfoRequest, FindUserBaseInfoResponse> restCall = new GenericRestCall<FindUserBaseInfoRequest, FindUserBaseInfoResponse>(request, "/api/finduserbase", callback);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

    public void OnEditButtonClick()
    {
        // Opens the create-guild menu in settings mode with the current guild, which may still be
        // null before the first reply.
        GuildMenuCreateGuild.Init init = new GuildMenuCreateGuild.Init();
        init.isSettingsMenu = true;
        init.guild = guild;
        StarGuildsMenu.Instance.ShowPopup("MenuCreateGuild", init);
    }

    public void OnInfoButtonClick()
    {
        PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString("guilds_info_text_popup_title"), gtUnity.gtVariableTable.GetString("guilds_info_text"),
		    null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild" );
    }

    public void OnEditMemberButtonClick( GuildMainMenu.Member member )
    {
        // Our own row opens the member options. Any other row opens the officer options for that
        // member.
        if( member.IsMyEntry )
        {
            StarGuildsMenu.Instance.ShowPopup( "MenuMemberOptions", null );
        }
        else
        {
            StarGuildsMenu.Instance.ShowPopup("MenuOfficerOptions", member);
        }
    }


    public void OnMemberProfileButtonClick(GuildMainMenu.Member member)
    {
        StarGuildsMenu.Instance.ShowPopup("MenuProfilePopup", member);
    }

    public long GetCurrentGigId()
    {
        // The saved gig id: a join resets it to 0, and it is set to the project id once the join
        // succeeds.
        return StarPlayerInfo.Instance.GuildData.gigId;
    }

    /// <summary>
    /// Approves or ignores one application identified by its id string.
    /// </summary>
    public void OnAcceptRejectApplicationClick_(string applicantGluid, bool isAccept)
    {
        if (string.IsNullOrEmpty(applicantGluid))
        {
            return;
        }

        if (!allowAcceptJoinButtonClicks)
        {
            return;
        }
        allowAcceptJoinButtonClicks = false;

        GuildUtilityRequest request = new GuildUtilityRequest();
        // The guild id here comes from NetworkUserProxy, while the other requests read
        // StarPlayerInfo.
        request.guildName = NetworkUserProxy.Instance.GuildId;
        request.type = isAccept ? OperateType.APPROVE_APPLICATION : OperateType.IGNORE_APPLICATION;
        request.arg0 = applicantGluid;

        if (fdebug.guilds)
        {
        }

        GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>.OnDone callback =
            (GuildUtilityResponse response, bool success, Error error) =>
            {
                if (fdebug.guilds)
                {
                }

                // Re-enabled before any other check, so even a reply that arrives after the screen
                // is disabled unlocks the buttons.
                allowAcceptJoinButtonClicks = true;

                if (!success || response == null || response.retVal != GuildCode.SUCCESS)
                {
                    string msg = "Unknown Error 1";
                    if (!success)
                    {
                        if (error != null)
                        {
                            msg = error.message.ToString();
                        }
                    }
                    else if (response != null)
                    {
                        msg = gtVariableTable.GetString("guilds_" + response.retVal.ToString().ToLowerInvariant());
                        if (string.IsNullOrEmpty(msg))
                        {
                            msg = response.retVal.ToString();
                        }
                    }
                    else
                    {
                        msg = "Unknown Error 2";
                    }
                    // Dialogs are shown only while the screen is still enabled.
                    if (!HasBeenDestroyed)
                    {
                        string titleKey = request.type == OperateType.APPROVE_APPLICATION ? "guilds_erroracceptingapplicant" : "guilds_errorrejectingapplicant";
                        PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString("guilds_error"), gtUnity.gtVariableTable.GetString(titleKey) + ": " + msg, null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
                    }
                }
                else
                {
                    // remove applicant from resume
                    PlayerSave.GuildData guildData = StarPlayerInfo.Instance.GuildData;
                    // Every saved entry with that id is removed, with a save after each. The index
                    // is not advanced after a removal.
                    if (guildData != null && guildData.applicants != null)
                    {
                        for (int i = 0; i < guildData.applicants.Count; )
                        {
                            PlayerSave.GuildApplicant app = guildData.applicants[i];
                            if (app.zenmetorId == applicantGluid)
                            {
                                if (fdebug.guilds)
                                {
                                }
                                guildData.applicants.RemoveAt(i);
                                StarGameManager.Instance.DemandSave(false);
                                continue;
                            }

                            ++i;
                        }
                    }

                    // display dialog
                    if (!HasBeenDestroyed)
                    {
                        string titleKey = request.type == OperateType.APPROVE_APPLICATION ? "guilds_applicantaccepted" : "guilds_applicantrejected";
                        string bodyKey = request.type == OperateType.APPROVE_APPLICATION ? "guilds_applicantaccepted_message" : "guilds_applicantrejected_message";
                        // The callback given to the dialog switches to the Members tab if no saved
                        // applicants remain at that moment.
                        PopupDialog.DoDialog(gtUnity.gtVariableTable.GetString(titleKey), gtUnity.gtVariableTable.GetString(bodyKey), null,
                            () =>
                            {
                                if (guildData != null && guildData.applicants != null && guildData.applicants.Count == 0)
                                {
                                    OnMembersClick();
                                }
                            },
                            null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");

                        // Both refreshes are queued so the members list and the applicants list
                        // reflect the handled application.
                        TriggerMembersRefresh();
                        TriggerApplicantsRefresh();
                    }
                }
            };

        GenericRestCall<GuildUtilityRequest, GuildUtilityResponse> restCall = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(request, "/api/guildutility", callback);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }
}
