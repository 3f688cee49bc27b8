/*
 * A popup that creates a guild. When opened with an Init whose isSettingsMenu is set, it edits an
 * existing guild's description and visibility instead. OnStartPopup prefills fields in settings
 * mode, and Update animates the progress text and gates the submit button every frame.
 * OnCreateClick validates and posts to /api/createguild, or hands off to
 * OnUpdateGuildSettingsClick, which posts to /api/guildutility. Each callback clears the busy
 * state, reports failures in a dialog, and on success updates StarPlayerInfo, saves and moves on.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using AppProtos;

public class GuildMenuCreateGuild : GuildPopupMenuBase
{
    /// <summary>
    /// Popup parameter. The guild is read only when isSettingsMenu is true.
    /// </summary>
    public class Init { public bool isSettingsMenu; public AppProtos.Guild guild; }
    /// <summary>
    /// Null means create mode, including when the popup parameter is not an Init.
    /// </summary>
    private Init init = null;

	public Text titleText;
	public InputField guildNameText;
	public InputField guildDescText;
	public Toggle publicToggle;
	public Toggle privateToggle;
	public Button createGuildButton;
	public Text createGuildButtonText;
	public Text creatingGuildText;
	/// <summary>
	/// Drives the dot animation and is reset to zero on each submit.
	/// </summary>
	public float timer;

    /// <summary>
    /// Set by OnDisable. Callbacks check it so that no dialog or popup opens after this window has
    /// closed.
    /// </summary>
    private bool dialogIsGone = false;

	/// <summary>
	/// False while a request is in flight, which keeps the submit button disabled until the
	/// callback runs.
	/// </summary>
	private bool allowButtonClick = true;

    private int guildNameMaxLen = 0, guildDescMaxLen = 0;

    private void Awake()
    {
        // Limits come from design variables, with defaults of 31 and 60 characters.
        guildNameMaxLen = DesignVariables.GetValue<int>("GuildNameMaxLen", 31);
        guildDescMaxLen = DesignVariables.GetValue<int>("GuildDescMaxLen", 60);
    }

    public override void OnStartPopup(object prm)
    {
        init = prm as Init;

        if (init != null && init.isSettingsMenu)
        {
            if (titleText != null)
                titleText.text = gtVariableTable.GetString("guilds_settings_title");

            if (createGuildButtonText != null)
                createGuildButtonText.text = gtVariableTable.GetString("guilds_settings_update");

            if (guildNameText != null)
            {
                guildNameText.text = init.guild.name;
                // The name is locked in settings mode because the update request identifies the
                // guild by it.
                guildNameText.interactable = false;
            }

            if (guildDescText != null)
                guildDescText.text = init.guild.desc;

            if (publicToggle != null)
                publicToggle.isOn = init.guild.isPublic;

            if (privateToggle != null)
                privateToggle.isOn = !init.guild.isPublic;
        }
    }

    private void OnEnable()
    {
        Safe.SetActive(creatingGuildText, false);
    }

    private void OnDisable()
    {
        dialogIsGone = true;
    }

    private void Update()
    {       
        if (creatingGuildText != null && creatingGuildText.gameObject.activeSelf)
        {
            // The timer advances five steps per second, and numDots cycles 0–3. For example, a
            // timer of 2.6 shows two dots.
            timer += Time.deltaTime * 5.0f;
            int numDots = (int)timer % 4;           

            string key = (init != null && init.isSettingsMenu) ? "guilds_settings_updatingsettings" : "guilds_creatingguild";
            creatingGuildText.text = string.Format("{0}{1}{2}{3}", gtVariableTable.GetString(key), numDots >= 1 ? "." : string.Empty, numDots >= 2 ? "." : string.Empty, numDots >= 3 ? "." : string.Empty);
        }

        // Submit is enabled only when no request is pending and both fields are non-empty. In
        // settings mode, the description or the public toggle must also differ from the stored
        // guild.
        bool canClick = allowButtonClick;

        if (string.IsNullOrEmpty(guildNameText.text))
            canClick = false;
        if (string.IsNullOrEmpty(guildDescText.text))
            canClick = false;
        // Only publicToggle is compared, and privateToggle is not consulted.
        if (init != null && init.isSettingsMenu && guildDescText.text == init.guild.desc && publicToggle.isOn == init.guild.isPublic)
            canClick = false;
        createGuildButton.interactable = canClick;
    }

	public void OnNameValueChanged(string str)
	{
		// Text past the limit is cut off, so 40 typed characters keep the first 31 at the default
		// limit.
		if (guildNameText.text.Length > guildNameMaxLen)
			guildNameText.text = guildNameText.text.Substring(0, guildNameMaxLen);
	}
    
    public void OnDescValueChanged(string str)
    {
        if (guildDescText.text.Length > guildDescMaxLen)
            guildDescText.text = guildDescText.text.Substring(0, guildDescMaxLen);
    }

	public void OnCreateClick()
	{
        if (init != null && init.isSettingsMenu)
        {
            OnUpdateGuildSettingsClick();
            return;
        }

        // An empty name and a name caught by the text filter get the same message.
        if (string.IsNullOrEmpty(guildNameText.text) || StarTextFilter.containsFilterText(guildNameText.text))
        {
            PopupDialog.DoDialog(gtVariableTable.GetString("guilds_error"), gtVariableTable.GetString("guilds_needtoprovideguildname"),
                null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
            return;
        }
        if (string.IsNullOrEmpty(guildDescText.text) || StarTextFilter.containsFilterText(guildDescText.text))
        {
            PopupDialog.DoDialog(gtVariableTable.GetString("guilds_error"), gtVariableTable.GetString("guilds_needtoprovideguilddesc"),
                null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
            return;
        }

		// The button is locked before sending so repeated taps cannot submit twice.
		createGuildButton.interactable = false;
		allowButtonClick = false;
        Safe.SetActive(creatingGuildText, true);
        if (creatingGuildText != null)
        {
            creatingGuildText.text = gtVariableTable.GetString("guilds_creatingguild");
        }
		timer = 0.0f;

		CreateGuildRequest request = new CreateGuildRequest();
		request.name = guildNameText.text;
        request.desc = guildDescText.text;
        request.isPublic = publicToggle.isOn;

        var call = new GenericRestCall<CreateGuildRequest, CreateGuildResponse>(request, "/api/createguild", (response, success, error) =>
            {
                Safe.SetActive(creatingGuildText, false);
                // Runs on every outcome so the user can retry after a failure.
                allowButtonClick = true;

                if (!success || response == null || response.retVal != GuildCode.SUCCESS)
                {
                    if (!dialogIsGone)
                    {
                        // "Unknown Error 1" covers a failed call with no error object. "Unknown
                        // Error 2" covers a successful call that returned no response.
                        string message = "Unknown Error 1";
                        if (!success)
                        {
                            if (error != null)
                                message = error.message.ToString();
                        }
                        else
                        {
                            if (response != null)
                            {
                                // The key is built from the result code, so a code named X looks
                                // up "guilds_x". If that string is missing, the raw enum name is
                                // shown.
                                message = gtVariableTable.GetString("guilds_" + response.retVal.ToString().ToLowerInvariant());
                                if (string.IsNullOrEmpty(message))
                                    message = response.retVal.ToString();
                            }
                            else
                                message = "Unknown Error 2";
                        }

                        PopupDialog.DoDialog(gtVariableTable.GetString("guilds_error"), gtVariableTable.GetString("guilds_errorcreatingguild") + ": " + message,
                            null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
                    }
                }
                else
                {
                    StarAnalyticsEvents.GuildCreateEvent();

                    // On success the guild identity is stored locally, saved, and flagged through
                    // the in_guild variable.
                    StarPlayerInfo.Instance.m_GuildId = response.guild.guildId;
                    StarPlayerInfo.Instance.m_GuildName = response.guild.name;
                    StarPlayerInfo.Instance.m_GuildDesc = response.guild.desc;
                    StarGameManager.Instance.DemandSave();
                    gtVariableTable.SetValue(gtHelpers.Hash("in_guild"), 1);

                    // The created popup appears only if this window is still open. Joining the
                    // guild chat room happens either way.
                    if (!dialogIsGone)
                        StarGuildsMenu.Instance.ShowPopup("MenuGuildCreated");

                    StarChatManager.Instance.JoinNewGuildRoom();
                }
            });

        // The coroutine runs on StarGameManager, so disabling this popup does not stop the
        // request.
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
    }

    public void OnUpdateGuildSettingsClick()
    {
        createGuildButton.interactable = false;
        allowButtonClick = false;
        Safe.SetActive(creatingGuildText, true);
        if (creatingGuildText != null)
        {
            creatingGuildText.text = gtVariableTable.GetString("guilds_settings_updatingsettings");
        }
        timer = 0.0f;

        GuildUtilityRequest request = new GuildUtilityRequest();
        // Public maps to SET_TO_PUBLIC and private to SET_TO_PRIVATE; the new description travels
        // in arg0 either way.
        request.type = publicToggle.isOn ? OperateType.SET_TO_PUBLIC : OperateType.SET_TO_PRIVATE;
        // Requires init to be set. The guild is addressed by the name captured when the popup
        // opened.
        request.guildName = init.guild.name;
        // arg0 carries the description whichever visibility type is sent.
        request.arg0 = guildDescText.text;

        var call = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(request, "/api/guildutility", (response, success, error) =>
            {
                Safe.SetActive(creatingGuildText, false);
                allowButtonClick = true;

                if (!success || response == null || response.retVal != GuildCode.SUCCESS)
                {
                    if (!dialogIsGone)
                    {
                        string message = "Unknown Error 1";
                        if (!success)
                        {
                            if (error != null)
                                message = error.message.ToString();
                        }
                        else
                        {
                            if (response != null)
                            {
                                message = gtVariableTable.GetString("guilds_" + response.retVal.ToString().ToLowerInvariant());
                                if (string.IsNullOrEmpty(message))
                                    message = response.retVal.ToString();
                            }
                            else
                                message = "Unknown Error 2";
                        }

                        PopupDialog.DoDialog(gtVariableTable.GetString("guilds_error"), gtVariableTable.GetString("guilds_errorcreatingguild") + ": " + message,
                            null, null, null, null, null, null, "HudPrefab/Guilds/PopupDialog_Guild");
                    }
                }
                else
                {
                    StarPlayerInfo.Instance.m_GuildDesc = response.guild.desc;
                    StarGameManager.Instance.DemandSave();

                    // The main menu learns the new description even if this popup has already
                    // closed.
                    if (StarGuildsMenu.Instance != null && StarGuildsMenu.Instance.MainMenu != null)
                        StarGuildsMenu.Instance.MainMenu.OnDescriptionChanged(response.guild.desc);

                    if (!dialogIsGone)
                    {
                        // Closes the popups and refreshes the member list so the main menu shows
                        // the updated guild.
                        StarGuildsMenu.Instance.HidePopups(false);
                        StarGuildsMenu.Instance.MainMenu.TriggerMembersRefresh();
                    }
                }
            });

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
    }
}
