using System.Collections.Generic;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;

// Sound effects. The "sfx" list maps a game moment and key (columns event, key, clip) to a clip
// under Resources/Audio/SFX; a key with no row of its own takes the moment's row with no key.
public class StarSFXManager : MonoBehaviour
{
	public const string kClipFolder = "Audio/SFX/";

	private AudioSource m_Source;

	private Dictionary<string, string> m_Clips = new Dictionary<string, string>();

	public void Setup()
	{
		m_Source = GetComponent<AudioSource>();
		if (m_Source == null)
		{
			m_Source = gameObject.AddComponent<AudioSource>();
		}
		m_Clips.Clear();
		SList events = gtVariableTable.ListManager.GetList(gtHelpers.Hash("sfx:event"));
		for (int i = 0; events != null && i < events.numItems; i++)
		{
			m_Clips[events[i] + ":" + gtVariableTable.ListManager.GetItemAtIndex("sfx:key", i)] = gtVariableTable.ListManager.GetItemAtIndex("sfx:clip", i);
		}
	}

	public static void TriggerSFX(sfxTriggerEvent trigger, string key = null)
	{
		StarSFXManager manager = gtStaticComponent<StarSFXManager>.Instance;
		if (manager == null)
		{
			return;
		}
		string clip;
		if (manager.m_Clips.TryGetValue(trigger + ":" + key, out clip) || manager.m_Clips.TryGetValue(trigger + ":", out clip))
		{
			PlaySFX(clip);
		}
	}

	// Quest event "play_sfx": the first parameter names the clip.
	public static void playSfx(QuestEventData eventData)
	{
		if (eventData.eventParams.Count > 0)
		{
			PlaySFX(eventData.eventParams[0]);
		}
	}

	public static void PlaySFX(string clipName)
	{
		StarSFXManager manager = gtStaticComponent<StarSFXManager>.Instance;
		if (manager == null || manager.m_Source == null || string.IsNullOrEmpty(clipName))
		{
			return;
		}
		AudioClip clip = Resources.Load<AudioClip>(kClipFolder + clipName);
		if (clip != null)
		{
			manager.m_Source.PlayOneShot(clip);
		}
	}
}
