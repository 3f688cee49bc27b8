using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using gtUnity;
using gtUnity.Collections;

// The game's NPCs, who become the player's contacts. They are the rows of the "npcs" table of the
// game data, an NPC's index being its row: firstName, lastName, gender ("male" or "female"),
// profession (a name of "npc_professions"), fame, style, personality and clothing (items
// "slot:item:colour" separated by ';'). NPCs changed in play are saved in the group "NPC_DATA" as
// three lists of the same order: their definitions (NPDF), details (NPDT) and clothing (NPCC).
public class StarNPCManager : MonoBehaviour
{
	public const string kSaveGroup = "NPC_DATA";

	#region Nested types

	public class NPCDefinition
	{
		public enum GenderType
		{
			Male,
			Female
		}

		public PlayerSave.NPCDefinition npcDef;
		public PlayerSave.NPCDetails details;
		// Worn items by the hash of the slot name.
		public gtHashTable<StarPlayerInfo.Customization> customizations = new gtHashTable<StarPlayerInfo.Customization>();

		public NPCDefinition(PlayerSave.NPCDefinition definition, PlayerSave.NPCDetails npcDetails)
		{
			npcDef = definition;
			details = npcDetails;
		}

		public int index { get { return npcDef.index; } }
		public string firstName { get { return npcDef.firstName; } }
		public string lastName { get { return npcDef.lastName; } }

		public GenderType gender
		{
			get
			{
				return npcDef.isMale ? GenderType.Male : GenderType.Female;
			}
		}

		// Fame and style change in play, which makes the NPC one to save.
		public float fame
		{
			get
			{
				return npcDef.fame;
			}
			set
			{
				npcDef.fame = value;
				npcDef.modifiedDefinition = true;
			}
		}

		public int style
		{
			get
			{
				return npcDef.style;
			}
			set
			{
				npcDef.style = value;
				npcDef.modifiedDefinition = true;
			}
		}

		public string GetFullName()
		{
			return firstName + " " + lastName;
		}

		public string GetProfession()
		{
			return gtVariableTable.ListManager.GetItemAtIndex("npc_professions:name", npcDef.profession);
		}

		public int GetFans()
		{
			return StarUtilities.GetNumFans(fame);
		}

		public string GetFansString()
		{
			return StarUtilities.FormatNumber(GetFans());
		}

		// An NPC collects fame, which never drops below zero, and style; other rewards are the
		// player's only.
		public void Reward(string type, int amount)
		{
			if (type == "fame")
			{
				fame = Mathf.Max(0f, fame + amount);
			}
			else if (type == "style")
			{
				style += amount;
			}
			else
			{
				gtLogger.LogWarning("StarNPCManager", "An NPC gets no " + type);
			}
		}
	}

	// A section of the NPC save; onSave puts the NPCs to save into saveData before it is written.
	private class SSaveData<T> : StarSaveManager.ProtoSave where T : class, new()
	{
		public T saveData = new T();
		private Action<T> m_OnSave;

		public SSaveData(Action<T> onSave)
		{
			m_OnSave = onSave;
		}

		public override void Save(ref MemoryStream m)
		{
			m_OnSave(saveData);
			StarProtoBufSerialization.PlayerSerializer.Serialize(m, saveData);
			base.Save(ref m);
		}

		public override void Load(MemoryStream m)
		{
			saveData = (T)StarProtoBufSerialization.PlayerSerializer.Deserialize(m, saveData, typeof(T));
		}
	}

	#endregion

	public List<NPCDefinition> npcList = new List<NPCDefinition>();

	private SSaveData<PlayerSave.NPCDefinitionList> m_DefinitionSave;
	private SSaveData<PlayerSave.NPCDetailsList> m_DetailsSave;
	private SSaveData<PlayerSave.NPCCustomizationsList> m_CustomizationSave;

	// Reads the NPCs of the game data and puts the saved ones over them.
	public void PopulateNPCList()
	{
		ReadGameData();
		m_DefinitionSave = new SSaveData<PlayerSave.NPCDefinitionList>(WriteDefinitions);
		m_DetailsSave = new SSaveData<PlayerSave.NPCDetailsList>(WriteDetails);
		m_CustomizationSave = new SSaveData<PlayerSave.NPCCustomizationsList>(WriteCustomizations);
		if (StarProtoBufSerialization.Exists())
		{
			StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("NPDF", kSaveGroup, m_DefinitionSave);
			StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("NPDT", kSaveGroup, m_DetailsSave);
			StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("NPCC", kSaveGroup, m_CustomizationSave);
		}

		List<PlayerSave.NPCDefinition> definitions = m_DefinitionSave.saveData.npcList;
		List<PlayerSave.NPCDetails> details = m_DetailsSave.saveData.npcList;
		List<PlayerSave.ListCustomizations> clothing = m_CustomizationSave.saveData.npcList;
		for (int i = 0; i < definitions.Count; i++)
		{
			// An NPC that has left the game data is dropped.
			int index = definitions[i].index;
			if (index < 0 || index >= npcList.Count)
			{
				continue;
			}
			NPCDefinition npc = npcList[index];
			npc.npcDef = definitions[i];
			if (i < details.Count)
			{
				npc.details = details[i];
			}
			if (definitions[i].modifiedClothes && i < clothing.Count)
			{
				npc.customizations.Clear();
				foreach (PlayerSave.Customization item in clothing[i].customizations)
				{
					npc.customizations[gtHelpers.Hash(item.slotName)] = new StarPlayerInfo.Customization(item);
				}
			}
		}
	}

	public gtHashTable<StarPlayerInfo.Customization> GetNPCCustomizations(int npcIndex)
	{
		return npcList[npcIndex].customizations;
	}

	// The NPCs changed in play are written with the next save.
	public void SaveDetails()
	{
		m_DefinitionSave.markForSave = true;
		m_DetailsSave.markForSave = true;
		m_CustomizationSave.markForSave = true;
	}

	// Forgets what play changed: the NPCs are again those of the game data, and the next save
	// writes no NPC.
	public void WipeSaves()
	{
		ReadGameData();
		SaveDetails();
	}

	private void ReadGameData()
	{
		npcList.Clear();
		int count = gtVariableTable.ListManager.GetListSize("npcs:firstName");
		for (int i = 0; i < count; i++)
		{
			PlayerSave.NPCDefinition definition = new PlayerSave.NPCDefinition();
			definition.index = i;
			definition.firstName = GetItem("firstName", i);
			definition.lastName = GetItem("lastName", i);
			definition.isMale = GetItem("gender", i) == "male";
			definition.profession = gtVariableTable.ListManager.Find("npc_professions:name", GetItem("profession", i));
			float fame;
			float.TryParse(GetItem("fame", i), NumberStyles.Float, CultureInfo.InvariantCulture, out fame);
			definition.fame = fame;
			int style;
			int.TryParse(GetItem("style", i), out style);
			definition.style = style;

			PlayerSave.NPCDetails npcDetails = new PlayerSave.NPCDetails();
			npcDetails.personality = GetItem("personality", i);

			NPCDefinition npc = new NPCDefinition(definition, npcDetails);
			string gender = definition.isMale ? "boy" : "girl";
			foreach (string item in GetItem("clothing", i).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] keys = item.Split(':');
				StarPlayerInfo.Customization customization = StarSpineInfo.ConvertCustomizationNameToPlayerInfo(gender, keys[0], keys[1], (keys.Length > 2) ? keys[2] : string.Empty);
				npc.customizations[gtHelpers.Hash(customization.slotName)] = customization;
			}
			npcList.Add(npc);
		}
	}

	private static string GetItem(string column, int index)
	{
		return gtVariableTable.ListManager.GetItemAtIndex("npcs:" + column, index);
	}

	private List<NPCDefinition> GetChangedNPCs()
	{
		return npcList.FindAll(n => n.npcDef.modifiedDefinition || n.npcDef.modifiedClothes);
	}

	private void WriteDefinitions(PlayerSave.NPCDefinitionList data)
	{
		data.npcList.Clear();
		data.npcList.AddRange(GetChangedNPCs().ConvertAll(n => n.npcDef));
	}

	private void WriteDetails(PlayerSave.NPCDetailsList data)
	{
		data.npcList.Clear();
		data.npcList.AddRange(GetChangedNPCs().ConvertAll(n => n.details));
	}

	private void WriteCustomizations(PlayerSave.NPCCustomizationsList data)
	{
		data.npcList.Clear();
		foreach (NPCDefinition npc in GetChangedNPCs())
		{
			PlayerSave.ListCustomizations clothing = new PlayerSave.ListCustomizations();
			foreach (StarPlayerInfo.Customization item in npc.customizations.Values)
			{
				clothing.customizations.Add(item.ToProtoForm());
			}
			data.npcList.Add(clothing);
		}
	}
}
