using gtUnity;
using UnityEngine;

// The clothing of the Spine characters. Each skeleton ("boy", "girl") has the table
// "spine_<gender>" in the game data, one column per slot listing the slot's attachments; an item's
// customization index is its row in the column of its slot.
public static class StarSpineInfo
{
	// -1 when the slot has no item of that name.
	public static int ConvertCustomizationNameToIndex(string gender, string slotName, string customizationName)
	{
		return gtVariableTable.ListManager.Find(GetSlotList(gender, slotName), customizationName);
	}

	// The item at the index, "" when the slot has none there (as for a colour, which has no item).
	// The colour is not part of an item's name: the same attachment is worn in every colour.
	public static string ConvertCustomizationIndexToName(string gender, string slotName, int customizationIndex, Color color)
	{
		return gtVariableTable.ListManager.GetItemAtIndex(GetSlotList(gender, slotName), customizationIndex);
	}

	// Clothing is named by slot, record (the item) and, optionally, subrecord: the name of the colour
	// it comes in.
	public static StarPlayerInfo.Customization ConvertCustomizationNameToPlayerInfo(string gender, string slotName, string record, string subrecord)
	{
		StarPlayerInfo.Customization customization = new StarPlayerInfo.Customization(record, slotName);
		customization.customizationIndex = ConvertCustomizationNameToIndex(gender, slotName, record);
		if (!string.IsNullOrEmpty(subrecord))
		{
			customization.colorName = subrecord;
			customization.SetColor(ColorUtil.ConvertColorNameToColor(subrecord));
		}
		return customization;
	}

	private static string GetSlotList(string gender, string slotName)
	{
		return "spine_" + gender + ":" + slotName;
	}
}
