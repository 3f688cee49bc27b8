using System.Collections.Generic;
using gtUnity;
using UnityEngine;

// The invite spot of a project in the scene, the first child of its anchor object: it shows the
// invite button while no guest stands at the anchor, the guest mark once one is invited. Pressing
// it opens the contacts to call one to this anchor.
public class StarProjectInviteButton : MonoBehaviour
{
	public GameObject inviteGroup;
	public GameObject invitedGroup;

	void Start()
	{
		Initialize();
	}

	public void OnClick()
	{
		// The window has no Instance until it opens, and opening clears its anchor.
		StarContactsWindow window = Object.FindObjectOfType<StarContactsWindow>();
		window.CreateContactsWindow(StarContactsWindow.Context.CallProject);
		window.SetAnchor(Anchor());
	}

	public void Initialize()
	{
		string anchor = Anchor();
		int location = gtHelpers.Hash(Application.loadedLevelName);
		List<StarPlayerInfo.InvitedGuest> guests = StarPlayerInfo.Instance.m_Guests;
		bool invited = guests.Exists(g => g.anchor == anchor && g.location == location);
		Safe.SetActive(inviteGroup, !invited);
		Safe.SetActive(invitedGroup, invited);
	}

	private string Anchor()
	{
		return transform.parent != null ? transform.parent.name : name;
	}
}
