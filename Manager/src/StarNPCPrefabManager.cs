using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The character prefabs of the NPCs, on the game manager: for each NPC type ("npc_boy",
/// "npc_girl", the named characters) its prefab, display name and fame, set in the editor.
/// </summary>
public class StarNPCPrefabManager : MonoBehaviour
{
	[System.Serializable]
	public class NPCPrefab
	{
		public string npcId;
		public string name;
		public float fameRank;
		public GameObject prefab;
	}

	public List<NPCPrefab> npcPrefabs = new List<NPCPrefab>();

	// Null when no prefab is listed under the id.
	public NPCPrefab GetNPCPrefab(string npcId)
	{
		return npcPrefabs.Find(item => item.npcId == npcId);
	}
}
