using gtUnity;
using gtUnity.Manager;
using UnityEngine;

// A guest marker of the house party. Each slot i keeps its invite in the variables partyslot<i>_friend
// (the friend's id hashed), partyslot<i>_type (the perfume asked for) and partyslot<i>_time (when);
// the string partyslot<i>_friend_id keeps the id. Pressing the marker picks the slot to invite into.
public class HousePartyInviteButton : MonoBehaviour
{
	public const int numHousePartyMarkers = 3;
	public const long secondsIn8hrs = 8 * 60 * 60;

	public int slotIndex;

	public void OnClick()
	{
		gtVariableTable.SetValue("party_invite_slot", slotIndex);
		// The window has no Instance until it opens.
		Object.FindObjectOfType<StarContactsWindow>().CreateContactsWindow(StarContactsWindow.Context.CallParty);
	}

	public static void SaveSlotInfo(int slot, string friendId, StarConsumableManager.ConsumableType type)
	{
		gtVariableTable.SetValue("partyslot" + slot + "_friend", gtHelpers.Hash(friendId));
		gtVariableTable.SetString("partyslot" + slot + "_friend_id", friendId);
		gtVariableTable.SetValue("partyslot" + slot + "_type", (int)type);
		gtVariableTable.SetValue("partyslot" + slot + "_time", (int)gtHelpers.GetCurrentTimeSeconds());
	}

	public static int NumOpenSlots()
	{
		int open = 0;
		for (int i = 0; i < numHousePartyMarkers; ++i)
		{
			if (gtVariableTable.GetValue("partyslot" + i + "_friend") == 0)
			{
				++open;
			}
		}
		return open;
	}

	public static string getInvitedPlayerIdBySlot(int slot)
	{
		return gtVariableTable.GetString("partyslot" + slot + "_friend_id");
	}

	/// <summary> Quest event: the guest of the slot in the first parameter came; the player gets the perfume asked for and the slot opens. </summary>
	public static void GiveConsumableForPartySlot(QuestEventData eventData)
	{
		int slot = int.Parse(eventData.eventParams[0]);
		StarConsumableManager.ConsumableType type = (StarConsumableManager.ConsumableType)gtVariableTable.GetValue("partyslot" + slot + "_type");
		StarPlayerInfo.Instance.Reward(StarConsumableManager.GetConsumableCurrencyName(type), 1);
		gtVariableTable.SetValue("partyslot" + slot + "_friend", 0);
		gtVariableTable.SetString("partyslot" + slot + "_friend_id", string.Empty);
		gtVariableTable.SetValue("partyslot" + slot + "_type", 0);
	}
}
