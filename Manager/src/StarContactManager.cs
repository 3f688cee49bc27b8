using System.Collections.Generic;
using System.IO;
using UnityEngine;
using gtUnity;
using gtUnity.Manager;

// The player's contacts: NPCs met through the quests, each a professional or a romantic
// relationship. contactsList has one entry per slot the player has; free slots are contacts of
// type Empty (npcIndex -1) and follow the others. Deleted contacts are kept aside, so that a quest
// can bring them back. Saved as the section "CLID" of the group "CONTACT_DATA". Quests name an NPC
// by its full name; the designer values "StartContactSlots" (slots of a new player) and
// "ContactBusySeconds" (how long a called contact is busy) come from the game data.
public class StarContactManager : MonoBehaviour
{
	public const string kSaveGroup = "CONTACT_DATA";

	#region Nested types

	public class ContactDefinition
	{
		public enum ContactType
		{
			Empty,
			Professional,
			Romantic
		}

		public PlayerSave.ContactDefinition data;

		// A free slot.
		public ContactDefinition()
		{
			data = new PlayerSave.ContactDefinition();
			data.npcIndex = -1;
		}

		public ContactDefinition(PlayerSave.ContactDefinition contactData)
		{
			data = contactData;
		}

		public int npcIndex { get { return data.npcIndex; } }

		// A romance broken off is a professional relationship until it is restored.
		public ContactType type
		{
			get
			{
				if (data.npcIndex < 0)
				{
					return ContactType.Empty;
				}
				return (data.isRomantic && !data.broken) ? ContactType.Romantic : ContactType.Professional;
			}
		}

		public int relationshipValue
		{
			get
			{
				return data.relationshipValue;
			}
			set
			{
				data.relationshipValue = value;
				s_Instance.m_Save.markForSave = true;
			}
		}

		// Dates that went all the way.
		public int numSexyTimes
		{
			get
			{
				return (int)data.numSexyTimes;
			}
			set
			{
				data.numSexyTimes = (uint)value;
				s_Instance.m_Save.markForSave = true;
			}
		}

		// The levels reached: how many thresholds of the type's column ("professional" or
		// "romantic") of the "relationships" list the value has reached. The first threshold is 0,
		// so a new contact is at level 1.
		public int GetRelationshipLevelIndex()
		{
			if (type == ContactType.Empty)
			{
				return 0;
			}
			string list = (type == ContactType.Romantic) ? "relationships:romantic" : "relationships:professional";
			int count = gtVariableTable.ListManager.GetListSize(list);
			int level = 0;
			while (level < count && relationshipValue >= int.Parse(gtVariableTable.ListManager.GetItemAtIndex(list, level)))
			{
				level++;
			}
			return level;
		}
	}

	private class SSaveData : StarSaveManager.ProtoSave
	{
		public PlayerSave.ContactsLists saveData = new PlayerSave.ContactsLists();
		public List<ContactDefinition> contacts;

		public override void Save(ref MemoryStream m)
		{
			saveData.currentContacts.Clear();
			foreach (ContactDefinition contact in contacts)
			{
				if (contact.type != ContactDefinition.ContactType.Empty)
				{
					saveData.currentContacts.Add(contact.data);
				}
			}
			saveData.contactCount = saveData.currentContacts.Count;
			saveData.contactsListSize = contacts.Count;
			StarProtoBufSerialization.PlayerSerializer.Serialize(m, saveData);

			base.Save(ref m);
		}

		public override void Load(MemoryStream m)
		{
			saveData = (PlayerSave.ContactsLists)StarProtoBufSerialization.PlayerSerializer.Deserialize(m, new PlayerSave.ContactsLists(), typeof(PlayerSave.ContactsLists));
		}
	}

	#endregion

	private static StarContactManager s_Instance;

	public List<ContactDefinition> contactsList = new List<ContactDefinition>();

	private SSaveData m_Save = new SSaveData();

	void Awake()
	{
		s_Instance = this;
		m_Save.contacts = contactsList;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
		{
			s_Instance = null;
		}
	}

	public void PopulateContactsList()
	{
		m_Save = new SSaveData();
		m_Save.contacts = contactsList;
		if (StarProtoBufSerialization.Exists())
		{
			StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("CLID", kSaveGroup, m_Save);
		}

		contactsList.Clear();
		foreach (PlayerSave.ContactDefinition data in m_Save.saveData.currentContacts)
		{
			contactsList.Add(new ContactDefinition(data));
		}
		int size = (m_Save.saveData.contactsListSize > 0) ? m_Save.saveData.contactsListSize : DesignVariables.GetValue<int>("StartContactSlots", 0);
		while (contactsList.Count < size)
		{
			contactsList.Add(new ContactDefinition());
		}
	}

	#region Contacts

	// The contact of the NPC, null when the NPC is none.
	public ContactDefinition FindContact(int npcIndex)
	{
		return contactsList.Find(c => c.npcIndex == npcIndex && c.type != ContactDefinition.ContactType.Empty);
	}

	// The contact's slot, -1 when the NPC is no contact.
	public int FindContactIndex(int npcIndex)
	{
		return contactsList.FindIndex(c => c.npcIndex == npcIndex && c.type != ContactDefinition.ContactType.Empty);
	}

	public int NumContactsOfType(ContactDefinition.ContactType type)
	{
		return contactsList.FindAll(c => c.type == type).Count;
	}

	// The contact is kept aside and the slots after it move up; a free slot takes its place at
	// the end.
	public void DeleteContact(int contactIndex)
	{
		ContactDefinition contact = contactsList[contactIndex];
		contactsList.RemoveAt(contactIndex);
		contactsList.Add(new ContactDefinition());
		m_Save.saveData.deletedContacts.Add(contact.data);
		m_Save.markForSave = true;
	}

	public int GetBoughtContactSlots()
	{
		return m_Save.saveData.boughtContactSlots;
	}

	// Adds free slots; bought ones raise the price of the next (see StarContactsWindow).
	public void IncreaseContactsListSize(int amount, bool bought)
	{
		for (int i = 0; i < amount; i++)
		{
			contactsList.Add(new ContactDefinition());
		}
		if (bought)
		{
			m_Save.saveData.boughtContactSlots += amount;
		}
		m_Save.markForSave = true;
	}

	// A contact called to a project is busy for the designer's "ContactBusySeconds".
	public void MakeContactUnavailable(int contactIndex)
	{
		uint now = gtHelpers.GetCurrentTimeSeconds();
		PlayerSave.ContactDefinition data = contactsList[contactIndex].data;
		data.lastInvite = now;
		data.availableTime = now + (uint)DesignVariables.GetValue<int>("ContactBusySeconds", 0);
		m_Save.markForSave = true;
	}

	public void MakeContactAvailable(int contactIndex)
	{
		contactsList[contactIndex].data.availableTime = 0;
		m_Save.markForSave = true;
	}

	// Seconds until the contact is free again, 0 when it is.
	public int TimeUntilContactIsAvailable(int contactIndex)
	{
		return Mathf.Max(0, (int)((long)contactsList[contactIndex].data.availableTime - gtHelpers.GetCurrentTimeSeconds()));
	}

	// Makes the NPC a contact in the first free slot; when there is none, forced adds a slot and
	// otherwise the NPC is not added (null). An NPC already a contact stays as it is.
	private ContactDefinition AddContact(int npcIndex, ContactDefinition.ContactType type, bool forced)
	{
		ContactDefinition contact = FindContact(npcIndex);
		if (contact != null)
		{
			return contact;
		}
		if (NumContactsOfType(ContactDefinition.ContactType.Empty) == 0)
		{
			if (!forced)
			{
				return null;
			}
			IncreaseContactsListSize(1, false);
		}

		PlayerSave.ContactDefinition data = new PlayerSave.ContactDefinition();
		data.npcIndex = npcIndex;
		data.isRomantic = (type == ContactDefinition.ContactType.Romantic);
		return PutInFreeSlot(data);
	}

	private ContactDefinition PutInFreeSlot(PlayerSave.ContactDefinition data)
	{
		ContactDefinition contact = new ContactDefinition(data);
		contactsList[contactsList.FindIndex(c => c.type == ContactDefinition.ContactType.Empty)] = contact;
		m_Save.saveData.deletedContacts.RemoveAll(d => d.npcIndex == data.npcIndex);
		m_Save.markForSave = true;
		return contact;
	}

	#endregion

	#region Quest events

	// Parameters: the NPC's full name and "romantic" or "professional" (the default).
	public static void addContact(QuestEventData eventData)
	{
		AddContactByName(eventData, false, true);
	}

	public static void addContactSilent(QuestEventData eventData)
	{
		AddContactByName(eventData, false, false);
	}

	public static void addContactForced(QuestEventData eventData)
	{
		AddContactByName(eventData, true, true);
	}

	// Parameters: the NPC's index and the relationship as for add_contact.
	public static void addContactByIndexForced(QuestEventData eventData)
	{
		AddContactAndTell(int.Parse(eventData.eventParams[0]), GetContactType(eventData), true, true);
	}

	public static void manageContacts(QuestEventData eventData)
	{
		StarContactsWindow window = Object.FindObjectOfType<StarContactsWindow>();
		if (window != null)
		{
			window.CreateContactsWindow(StarContactsWindow.Context.None);
		}
	}

	public static void breakupRelationship(QuestEventData eventData)
	{
		SetBroken(eventData, true);
	}

	public static void restoreRelationship(QuestEventData eventData)
	{
		SetBroken(eventData, false);
	}

	// A deleted contact comes back with its relationship, in a new slot when no slot is free.
	public static void restoreDeletedRelationship(QuestEventData eventData)
	{
		int npcIndex = FindNPCIndex(eventData.eventParams[0]);
		PlayerSave.ContactDefinition data = s_Instance.m_Save.saveData.deletedContacts.Find(d => d.npcIndex == npcIndex);
		if (data == null || s_Instance.FindContact(npcIndex) != null)
		{
			return;
		}
		if (s_Instance.NumContactsOfType(ContactDefinition.ContactType.Empty) == 0)
		{
			s_Instance.IncreaseContactsListSize(1, false);
		}
		s_Instance.PutInFreeSlot(data);
	}

	private static void AddContactByName(QuestEventData eventData, bool forced, bool tell)
	{
		int npcIndex = FindNPCIndex(eventData.eventParams[0]);
		if (npcIndex < 0)
		{
			gtLogger.LogWarning("StarContactManager", "No NPC " + eventData.eventParams[0]);
			return;
		}
		AddContactAndTell(npcIndex, GetContactType(eventData), forced, tell);
	}

	// The dialog tells of the new contact ("contact_added_*", the name as %contact_name%) or of
	// the list being full ("contacts_full_*").
	private static void AddContactAndTell(int npcIndex, ContactDefinition.ContactType type, bool forced, bool tell)
	{
		ContactDefinition contact = s_Instance.AddContact(npcIndex, type, forced);
		if (!tell)
		{
			return;
		}
		string dialog = (contact != null) ? "contact_added" : "contacts_full";
		gtVariableTable.SetString("contact_name", StarGameManager.Instance.GetComponent<StarNPCManager>().npcList[npcIndex].GetFullName());
		StarDialogManager.Instance.SetupOkayDialog(gtVariableTable.GetString(dialog + "_title"), gtVariableTable.FillInString("%" + dialog + "_body%"));
		StarDialogManager.Instance.Show();
	}

	private static ContactDefinition.ContactType GetContactType(QuestEventData eventData)
	{
		bool romantic = eventData.eventParams.Count > 1 && eventData.eventParams[1] == "romantic";
		return romantic ? ContactDefinition.ContactType.Romantic : ContactDefinition.ContactType.Professional;
	}

	// Parameter: the NPC's full name.
	private static void SetBroken(QuestEventData eventData, bool broken)
	{
		ContactDefinition contact = s_Instance.FindContact(FindNPCIndex(eventData.eventParams[0]));
		if (contact != null)
		{
			contact.data.broken = broken;
			s_Instance.m_Save.markForSave = true;
		}
	}

	private static int FindNPCIndex(string fullName)
	{
		return StarGameManager.Instance.GetComponent<StarNPCManager>().npcList.FindIndex(n => n.GetFullName() == fullName);
	}

	#endregion
}
