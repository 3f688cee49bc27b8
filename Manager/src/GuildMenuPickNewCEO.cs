/*
 * Lets the player choose another guild member to promote to CEO and sends the promotion request.
 * OnEnable resets the list and collects candidates from the main guild menu. Update then turns
 * those candidates into rows, one per frame, using FirstSearchResultPanel as the first row and
 * clones of it for the rest. A row's click calls OnPanelClick, which moves the selection
 * highlight, and OnSetNewCEOClick sends a PROMOTE request for the selected row's id.
 * requestGeneration changes on every enable and disable, so a reply that arrives after the popup
 * was closed or reopened neither hides popups nor shows a dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using AppProtos;
using gtUnity;

public class GuildMenuPickNewCEO : GuildPopupMenuBase 
{
	/// <summary>
	/// Row template: it is reused as row 0 and cloned for later rows, and ClearCurrentResults only
	/// hides it, never destroys it.
	/// </summary>
	public GameObject FirstSearchResultPanel;		//	used to model the second result panel and onward
	public Button CancelButton;
	public Button SetAsNewCEOButton;
	
	private int requestGeneration = 0;
	private GuildMenuPickNewCEO_Panel currentSelection = null;
	private List<GuildMainMenu.Member> members = null;
	private List<GuildMenuPickNewCEO_Panel> panels = null;
	/// <summary>
	/// Update copies this into both buttons' interactable flags every frame, so once DoSetNewCEO
	/// clears it the buttons stay locked even if something else enables them.
	/// </summary>
	private bool allowButtons = true;

	private void OnEnable()
	{
		ClearCurrentResults();
		SetAsNewCEOButton.interactable = false;
		CancelButton.interactable = true;
		allowButtons = true;
		++requestGeneration;
		
		FillWithMembers();
	}

	private void OnDisable()
	{
		++requestGeneration;
	}

	public void OnSetNewCEOClick()
	{
		if(currentSelection == null || string.IsNullOrEmpty(currentSelection.ZenmetorId))
			return;
		DoSetNewCEO(currentSelection.ZenmetorId);
	}
	
	public void OnCancelClick()
	{
		StarGuildsMenu.Instance.HidePopups(true);
	}
	
	public void OnPanelClick(GuildMenuPickNewCEO_Panel panel)
	{
		SetCurrentSelection(panel);
	}

	/// <summary>
	/// Candidates are members other than the local player whose level is at least 1; if there are
	/// none, every other member is used. Example: the local player plus two level-0 members gives
	/// an empty first pass, so the second pass adds both.
	/// </summary>
	private void FillWithMembers()
	{
		ClearCurrentResults();
		
		members = new List<GuildMainMenu.Member>();
		GuildMainMenu guildMainMenu = StarGuildsMenu.Instance.MainMenu;
		for(int i=0; i<guildMainMenu.MemberCount; ++i)
		{
			GuildMainMenu.Member member = guildMainMenu.GetMember(i);
			if(member.member.zenmetorId != NetworkUserProxy.Instance.ZenmetorId && (int)member.level >= 1)
				members.Add(guildMainMenu.GetMember(i));
		}
		if(members.Count == 0)
		{
			for(int i=0; i<guildMainMenu.MemberCount; ++i)
			{
				GuildMainMenu.Member member = guildMainMenu.GetMember(i);
				if(member.member.zenmetorId != NetworkUserProxy.Instance.ZenmetorId)
					members.Add(guildMainMenu.GetMember(i));
			}
		}
	}

	/// <summary>
	/// Destroys clones from index 1 upward only, because index 0 is the FirstSearchResultPanel
	/// template itself; the template is hidden along with its highlight instead.
	/// </summary>
	void ClearCurrentResults()
	{
		if (panels != null)
		{
			for (int panelIndex = 1; panelIndex < panels.Count; ++panelIndex)
			{
				GameObject.Destroy(panels[panelIndex].gameObject);
			}
			panels.Clear();
		}
		
		if (members != null)
		{
			members.Clear();
		}

		Safe.SetActive(FirstSearchResultPanel.GetComponent<GuildMenuPickNewCEO_Panel>().SelectedGroup, false);
		Safe.SetActive(FirstSearchResultPanel, false);
		// Drops the selection so it never points at a destroyed clone.
		SetCurrentSelection(null);
		CancelButton.interactable = true;
		SetAsNewCEOButton.interactable = false;
	}

	void SetCurrentSelection(GuildMenuPickNewCEO_Panel panel)
	{
		// Selecting the current row again does nothing; otherwise the old highlight is turned off
		// before the new one is shown.
		if (currentSelection == panel) return;

		if (currentSelection != null)
		{
			currentSelection.SelectedGroup.SetActive(false);
		}
		currentSelection = panel;
		if (currentSelection != null)
		{
			currentSelection.SelectedGroup.SetActive(true);
		}
	}
	
	void Update()
	{
		SetAsNewCEOButton.interactable = allowButtons && currentSelection != null;
		CancelButton.interactable = allowButtons;
		
		// Adds at most one row per frame and gives it members[panels.Count], so rows match members
		// by index. With three members, frame one fills the template for members[0], and frames
		// two and three clone it for members[1] and members[2].
		if (members != null && members.Count > 0)
		{
			if (panels == null) panels = new List<GuildMenuPickNewCEO_Panel>();
			if (panels.Count < members.Count)
			{
				GuildMenuPickNewCEO_Panel new_panel;
				if (panels.Count == 0)
				{
					new_panel = FirstSearchResultPanel.GetComponent<GuildMenuPickNewCEO_Panel>();
				}
				else
				{
					GameObject panel_clone = GameObject.Instantiate(FirstSearchResultPanel.gameObject);
					new_panel = panel_clone.GetComponent<GuildMenuPickNewCEO_Panel>();
					new_panel.transform.SetParent(FirstSearchResultPanel.transform.parent);
					// SetParent keeps world scale by default, which can change the clone's local
					// scale under the new parent, so it is reset to one.
					new_panel.transform.localScale = Vector3.one;
				}
				new_panel.gameObject.SetActive(true);
				new_panel.Owner = this;
				new_panel.SelectedGroup.SetActive(false);
				
				GuildMainMenu.Member member = members[panels.Count];
				new_panel.Member = member;
				new_panel.ZenmetorId = member.member.zenmetorId;
				new_panel.LabelNameText.text = member.member.name.Replace(":", " ");
				
				panels.Add(new_panel);
			}
		}
	}

	void DoSetNewCEO(string zenmetorId)
	{
		if (fdebug.guilds)
		{
		}
		
		SetAsNewCEOButton.interactable = false;
		CancelButton.interactable = false;
		// Locks both buttons until the popup is opened again (OnEnable).
		allowButtons = false;
		
		GuildUtilityRequest request = new GuildUtilityRequest();
		request.guildName = NetworkUserProxy.Instance.GuildId;
		request.type = OperateType.PROMOTE;
		request.arg0 = zenmetorId;
		
		// Captured now and compared when the reply arrives; an OnEnable or OnDisable in between
		// makes the two values differ.
		int thisRequestGeneration = requestGeneration;
		GenericRestCall<GuildUtilityRequest, GuildUtilityResponse> call = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(
			request, "/api/guildutility", 
			delegate(GuildUtilityResponse response, bool success, Error error) 
			{
				if(fdebug.guilds)
				{
				}

				bool isStillValid = (thisRequestGeneration == requestGeneration);
				if(isStillValid)
				{
					StarGuildsMenu.Instance.HidePopups(false);
				}

				// For the error text, a transport failure uses the error message, a server code
				// uses the localized 'guilds_' key for the lower-cased code (or the code name if
				// that key is empty), and a missing response uses a fixed text.
				if(!success || response == null || response.retVal != GuildCode.SUCCESS)
				{
					string text = "Unknown Error 1";
					if (!success)
					{
						if (error != null)
						{
							text = error.message.ToString();
						}
					}
					else if (response != null)
					{
						text = gtVariableTable.GetString("guilds_" + response.retVal.ToString().ToLowerInvariant());
						if (string.IsNullOrEmpty(text)) text = response.retVal.ToString();
					}
					else
					{
						text = "Unknown Error 2";
					}

					if (isStillValid)
					{
						PopupDialog.DoDialog(gtVariableTable.GetString("guilds_error"), gtVariableTable.GetString("guilds_error_promoting_to_ceo") + ": " + text, alternatePrefabToLoad: "HudPrefab/Guilds/PopupDialog_Guild");
					}
				}
				else
				{
					if(isStillValid)
					{
						PopupDialog.DoDialog(gtVariableTable.GetString("guilds_ceo_promotion_done_title"), gtVariableTable.GetString("guilds_ceo_promotion_done_body"), alternatePrefabToLoad: "HudPrefab/Guilds/PopupDialog_Guild");
						
						if(StarGuildsMenu.Instance != null && StarGuildsMenu.Instance.MainMenu != null)
							StarGuildsMenu.Instance.MainMenu.TriggerMembersRefresh();
					}
				}
			}
			);
		
		// The coroutine runs on StarGameManager rather than on this component, so it keeps running
		// if this popup is deactivated before the reply arrives.
		StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
	}
}
