using System.Collections.Generic;
using UnityEngine;
using gtUnity;
using gtUnity.Collections;
using gtUnity.Manager;

/// <summary>
/// A Spine character (the player or an NPC) on its SkeletonRenderer: the outfit it wears, one
/// customization per slot, and the looping animation it plays. Quests make a character play an
/// animation by the name it was initialized with ("play_animation").
/// </summary>
[RequireComponent(typeof(SkeletonRenderer))]
public class StarSpineComponent : MonoBehaviour
{
	public string defaultAnimationName = "Idle";
	// Start sets the character up; a caller that names the character clears this and calls Initialize.
	public bool immediateInitialize = true;

	// The characters that have been initialized and not destroyed.
	private static List<StarSpineComponent> s_Spines = new List<StarSpineComponent>();

	private bool m_Initialized = false;
	private string m_EntityName = string.Empty;
	private string m_AnimationName = string.Empty;
	private gtHashTable<StarPlayerInfo.Customization> m_Outfit = new gtHashTable<StarPlayerInfo.Customization>();

	// Callers that make a character call Start themselves to have it at once; Unity's own call
	// afterwards finds it set up.
	public void Start()
	{
		if (immediateInitialize && !m_Initialized)
		{
			Initialize(string.Empty);
		}
	}

	void OnDestroy()
	{
		s_Spines.Remove(this);
	}

	/// <summary>
	/// Sets the character up. entityName is the name the quests know it by ("npc_specific_3"); an
	/// empty one leaves the name it has. An animation asked for before this keeps playing, else the
	/// default one starts.
	/// </summary>
	public void Initialize(string entityName)
	{
		if (!string.IsNullOrEmpty(entityName))
		{
			m_EntityName = entityName;
		}
		if (!s_Spines.Contains(this))
		{
			s_Spines.Add(this);
		}
		m_Initialized = true;

		SetAnimationType(string.IsNullOrEmpty(m_AnimationName) ? defaultAnimationName : m_AnimationName);
	}

	// The animation loops until another is set.
	public void SetAnimationType(string animationName)
	{
		m_AnimationName = animationName;
	}

	public void UpdateCustomizations(gtHashTable<StarPlayerInfo.Customization> customizations)
	{
		UpdateCustomizations(customizations, string.Empty);
	}

	/// <summary>
	/// Dresses the character: each customization goes into its slot, an empty one (index -1) leaves
	/// the slot bare. With slotName only that slot changes. Slots the table leaves out keep what they wear.
	/// </summary>
	public void UpdateCustomizations(gtHashTable<StarPlayerInfo.Customization> customizations, string slotName)
	{
		if (customizations == null)
		{
			return;
		}

		foreach (StarPlayerInfo.Customization customization in customizations.Values)
		{
			if (string.IsNullOrEmpty(slotName) || customization.slotName == slotName)
			{
				m_Outfit[gtHelpers.Hash(customization.slotName)] = customization;
			}
		}
	}

	/// <summary>
	/// Quest event "play_animation": the first parameter names the character (see Initialize), the
	/// second the animation it plays from then on.
	/// </summary>
	public static void playAnimation(QuestEventData eventData)
	{
		if (eventData.eventParams.Count < 2)
		{
			gtLogger.LogWarning("objects", "play_animation needs a character and an animation");
			return;
		}

		foreach (StarSpineComponent spine in s_Spines)
		{
			if (spine != null && spine.m_EntityName == eventData.eventParams[0])
			{
				spine.SetAnimationType(eventData.eventParams[1]);
			}
		}
	}
}
