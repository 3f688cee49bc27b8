using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using gtUnity;
using UnityEngine;

// The save files. Every registered StarSaveManager.ProtoSave is a section of a save group; a group
// is one PlayerSave.SaveGroup in the file "<group name>.sav" under Application.persistentDataPath,
// its sections tagged with the hash of their keys. While the game manager holds its TripleDES key
// the files are encrypted with it.
public class StarProtoBufSerialization : MonoBehaviour
{
	public const string kFileExtension = ".sav";

	public static readonly MyPlayerSerializer PlayerSerializer = new MyPlayerSerializer();

	private static StarProtoBufSerialization s_Instance;

	// The registered parts by group name, then by the hash of their key.
	private Dictionary<string, Dictionary<int, StarSaveManager.ProtoSave>> m_Saves = new Dictionary<string, Dictionary<int, StarSaveManager.ProtoSave>>();

	// Each group as last read or written, so that sections nobody registered yet are written back unchanged.
	private Dictionary<string, PlayerSave.SaveGroup> m_Groups = new Dictionary<string, PlayerSave.SaveGroup>();

	public static StarProtoBufSerialization Instance
	{
		get
		{
			return s_Instance;
		}
	}

	public static bool Exists()
	{
		return s_Instance != null;
	}

	void Awake()
	{
		s_Instance = this;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
		{
			s_Instance = null;
		}
	}

	// Registers saveData as the section key of the group and loads the section into it when the
	// group holds one. A second registration under the same key replaces the first.
	public void RegisterAndLoadSaveData(string key, string groupName, StarSaveManager.ProtoSave saveData)
	{
		Dictionary<int, StarSaveManager.ProtoSave> saves;
		if (!m_Saves.TryGetValue(groupName, out saves))
		{
			saves = new Dictionary<int, StarSaveManager.ProtoSave>();
			m_Saves[groupName] = saves;
		}
		int typeId = gtHelpers.Hash(key);
		saves[typeId] = saveData;

		PlayerSave.SaveSection section = GetGroup(groupName).sections.Find(s => s.typeId == typeId);
		if (section != null && section.componentData != null)
		{
			saveData.Load(new MemoryStream(section.componentData));
		}
	}

	// Writes every group holding a part marked for save; a web save writes all groups and then,
	// when the game is online, syncs with the server unless a sync is already running, carrying
	// the player up once the player is loaded.
	public void SaveAll(bool webSave = false)
	{
		foreach (KeyValuePair<string, Dictionary<int, StarSaveManager.ProtoSave>> group in m_Saves)
		{
			bool marked = false;
			foreach (StarSaveManager.ProtoSave save in group.Value.Values)
			{
				marked |= save.markForSave;
			}
			if (webSave || marked)
			{
				WriteGroup(group.Key, group.Value);
			}
		}

		if (webSave && !StarSyncProcess.InProgress && StarGameManager.Instance != null && !StarGameManager.Instance.disableNetwork)
		{
			StarSyncProcess.Sync(StarPlayerInfo.Instance.m_PlayerDataExists ? WebUser() : null);
		}
	}

	// What the server keeps of the player for the others' lookups: name, body, fame, style, the
	// outfit worn and the clothing record (a group of the clothing section alone, as files hold it).
	private AppProtos.User WebUser()
	{
		StarPlayerInfo player = StarPlayerInfo.Instance;
		AppProtos.User user = new AppProtos.User();
		user.username = player.m_CharacterFirstName + " " + player.m_CharacterLastName;
		user.isBoy = player.m_isBoy;
		// Fame goes up in hundredths, as the lookups of the others read it.
		user.fame = (int)(player.m_CurFame * 100f);
		user.style = player.m_CurStyle;

		PlayerSave.PlayerCurrentClothing outfit = new PlayerSave.PlayerCurrentClothing();
		foreach (KeyValuePair<int, StarPlayerInfo.Customization> worn in player.m_PlayerCustomizations)
		{
			PlayerSave.IntCustomizationPair pair = new PlayerSave.IntCustomizationPair();
			pair.key = worn.Key;
			pair.value = worn.Value.ToProtoForm();
			outfit.playerCustomizations.Add(pair);
		}
		MemoryStream m = new MemoryStream();
		PlayerSerializer.Serialize(m, outfit);
		user.currentClothing = m.ToArray();

		PlayerSave.SaveGroup record = new PlayerSave.SaveGroup();
		record.groupName = StarPlayerInfo.kSaveGroup;
		record.sections.AddRange(GetGroup(StarPlayerInfo.kSaveGroup).sections.FindAll(s => s.typeId == gtHelpers.Hash("PCID")));
		m = new MemoryStream();
		PlayerSerializer.Serialize(m, record);
		user.clothingInfo = Crypt(m.ToArray(), true);
		return user;
	}

	// Reads save bytes as written by SaveAll: data is replaced by its decrypted form, which is then
	// read as a type. No data gives an empty object.
	public static object LoadDataArray(ref byte[] data, Type type)
	{
		data = Crypt(data ?? new byte[0], false);
		return PlayerSerializer.Deserialize(new MemoryStream(data), null, type);
	}

	private PlayerSave.SaveGroup GetGroup(string groupName)
	{
		PlayerSave.SaveGroup group;
		if (m_Groups.TryGetValue(groupName, out group))
		{
			return group;
		}

		group = null;
		string path = GetFilePath(groupName);
		if (File.Exists(path))
		{
			try
			{
				byte[] data = File.ReadAllBytes(path);
				group = (PlayerSave.SaveGroup)LoadDataArray(ref data, typeof(PlayerSave.SaveGroup));
			}
			catch (Exception e)
			{
				// An unreadable file counts as no save; it is overwritten by the next save.
				Debug.LogException(e);
			}
		}
		if (group == null)
		{
			group = new PlayerSave.SaveGroup();
			group.groupName = groupName;
		}
		m_Groups[groupName] = group;
		return group;
	}

	private void WriteGroup(string groupName, Dictionary<int, StarSaveManager.ProtoSave> saves)
	{
		PlayerSave.SaveGroup group = GetGroup(groupName);
		foreach (KeyValuePair<int, StarSaveManager.ProtoSave> save in saves)
		{
			MemoryStream m = new MemoryStream();
			save.Value.Save(ref m);

			PlayerSave.SaveSection section = group.sections.Find(s => s.typeId == save.Key);
			if (section == null)
			{
				section = new PlayerSave.SaveSection();
				section.typeId = save.Key;
				group.sections.Add(section);
			}
			section.componentData = m.ToArray();
		}

		MemoryStream file = new MemoryStream();
		PlayerSerializer.Serialize(file, group);
		File.WriteAllBytes(GetFilePath(groupName), Crypt(file.ToArray(), true));
	}

	private static string GetFilePath(string groupName)
	{
		return Path.Combine(Application.persistentDataPath, groupName + kFileExtension);
	}

	private static byte[] Crypt(byte[] data, bool encrypt)
	{
		TripleDESCryptoServiceProvider tdes = (StarGameManager.Instance != null) ? StarGameManager.Instance.tdes : null;
		if (tdes == null || data.Length == 0)
		{
			return data;
		}
		using (ICryptoTransform transform = encrypt ? tdes.CreateEncryptor() : tdes.CreateDecryptor())
		{
			return transform.TransformFinalBlock(data, 0, data.Length);
		}
	}
}
