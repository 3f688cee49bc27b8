using System.Collections.Generic;
using UnityEngine;
using gtUnity.Collections;

/// <summary>
/// Clothes that a scene or menu shows on the player's character over what the player wears (the
/// prize of the daily spin, the items of a sale): one list for each gender, the player's picks one.
/// </summary>
public class StarCustomizationOverride : MonoBehaviour
{
	public List<StarPlayerInfo.Customization> boyOverrideCustomizations = new List<StarPlayerInfo.Customization>();
	public List<StarPlayerInfo.Customization> girlOverrideCustomizations = new List<StarPlayerInfo.Customization>();

	/// <summary>
	/// Dresses spine in customizations with the overrides in their slots and the slots of hideSlots
	/// bare. customizations itself is left as it is.
	/// </summary>
	public void OverrideCustomizations(StarSpineComponent spine, gtHashTable<StarPlayerInfo.Customization> customizations, string[] hideSlots)
	{
		gtHashTable<StarPlayerInfo.Customization> outfit = new gtHashTable<StarPlayerInfo.Customization>();
		foreach (KeyValuePair<int, StarPlayerInfo.Customization> worn in customizations)
		{
			outfit[worn.Key] = worn.Value;
		}

		List<StarPlayerInfo.Customization> overrides = StarPlayerInfo.Instance.m_isBoy ? boyOverrideCustomizations : girlOverrideCustomizations;
		foreach (StarPlayerInfo.Customization customization in overrides)
		{
			outfit[gtHelpers.Hash(customization.slotName)] = customization;
		}

		if (hideSlots != null)
		{
			foreach (string slot in hideSlots)
			{
				StarPlayerInfo.Customization bare = new StarPlayerInfo.Customization(string.Empty, slot.Trim());
				bare.customizationIndex = -1;
				outfit[gtHelpers.Hash(bare.slotName)] = bare;
			}
		}

		spine.UpdateCustomizations(outfit);
	}
}
