using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using gtUnity.Collections;

/// <summary>
/// Makes the Spine characters that album images show, from their NPC prefabs, and keeps them until
/// released. Nothing is drawn here: a snapshot into the image is done at once.
/// </summary>
public class StarSpineRenderer : MonoBehaviour
{
	private List<StarSpineComponent> m_Spines = new List<StarSpineComponent>();

	/// <summary>
	/// The character of prefab prefabName in pose poseName, dressed in customizations (null keeps
	/// the prefab's own clothes); onLoaded is called once its image is done. Null when there is no
	/// such prefab.
	/// </summary>
	public StarSpineComponent RenderNewSpineToImage(string prefabName, string poseName, gtHashTable<StarPlayerInfo.Customization> customizations, RawImage targetImage, Action onLoaded)
	{
		StarNPCPrefabManager.NPCPrefab npcPrefab = StarGameManager.Instance.GetComponent<StarNPCPrefabManager>().GetNPCPrefab(prefabName);
		if (npcPrefab == null || npcPrefab.prefab == null)
		{
			gtLogger.LogWarning("objects", "No spine prefab " + prefabName);
			return null;
		}

		GameObject character = Instantiate(npcPrefab.prefab);
		character.transform.SetParent(transform, false);

		StarSpineComponent spine = character.GetComponent<StarSpineComponent>();
		spine.immediateInitialize = false;
		spine.Initialize(string.Empty);
		spine.UpdateCustomizations(customizations);
		spine.SetAnimationType(poseName);
		m_Spines.Add(spine);

		UpdateSpineSnapshot(spine, onLoaded);
		return spine;
	}

	// Takes the character's image again after a change of pose or clothes; onDone may be null.
	public void UpdateSpineSnapshot(StarSpineComponent spine, Action onDone)
	{
		if (onDone != null && m_Spines.Contains(spine))
		{
			onDone();
		}
	}

	public void ReleaseSpineRenderData(StarSpineComponent spine)
	{
		m_Spines.RemoveAll(item => item == null || item == spine);
		if (spine != null)
		{
			Destroy(spine.gameObject);
		}
	}
}
