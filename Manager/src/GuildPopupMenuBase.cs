/*
 * Base for guild popups; OnStartPopup takes an optional parameter and does nothing here.
 */
using UnityEngine;

public class GuildPopupMenuBase : MonoBehaviour {

	public virtual void OnStartPopup(object prm) {}
}
