using System.Collections.Generic;
using gtUnity;

// Song sales: the player's base sales come from the fans (SalesPerFan of the designer variables);
// a guest adds the share of that base that the guest's fans make of the player's and guest's fans.
public static class StarSongSales
{
	public static float GetPlayerBaseSales()
	{
		return StarPlayerInfo.Instance.m_CurFans * DesignVariables.GetValue("SalesPerFan", 1f);
	}

	/// <summary>
	/// The guest's sales on baseSales; contact is the guest's contact entry (a new one when the
	/// guest is no contact), null when no NPC has that full name.
	/// </summary>
	public static float GetNPCSales(string npcFullName, float baseSales, out StarContactManager.ContactDefinition contact)
	{
		contact = null;
		StarNPCManager.NPCDefinition npc = StarGameManager.Instance.GetComponent<StarNPCManager>().npcList.Find(n => n.GetFullName() == npcFullName);
		if (npc == null)
		{
			return 0f;
		}
		contact = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(npc.index);
		if (contact == null)
		{
			PlayerSave.ContactDefinition data = new PlayerSave.ContactDefinition();
			data.npcIndex = npc.index;
			contact = new StarContactManager.ContactDefinition(data);
		}
		float npcFans = npc.GetFans();
		float allFans = npcFans + StarPlayerInfo.Instance.m_CurFans;
		return (allFans > 0f) ? baseSales * npcFans / allFans : 0f;
	}

	public static int GetNpcSalesForProject(long projectSales, List<string> guestNames)
	{
		float sales = 0f;
		foreach (string guestName in guestNames)
		{
			StarContactManager.ContactDefinition contact;
			sales += GetNPCSales(guestName, projectSales, out contact);
		}
		return (int)(sales + 0.5f);
	}
}
