/*
 * A popup whose accept and deny handlers have empty bodies, so clicking either has no effect.
 */
using UnityEngine;

public class GuildMenuAcceptApplicant : GuildPopupMenuBase
{
	public void OnAcceptClick()
	{
	}
	
	public void OnDenyClick()
	{
	}
}
