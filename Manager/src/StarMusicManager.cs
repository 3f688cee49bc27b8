using System;
using System.Collections.Generic;
using gtUnity;
using gtUnity.Manager;
using UnityEngine;

// Music of the locations. The "location_music" list gives each scene its tracks (columns scene,
// tracks; tracks separated by commas), clips under Resources/Audio/Music. Each scene that loads
// plays one of its tracks, picked at random, in a loop; a scene without tracks is silent.
public class StarMusicManager : MonoBehaviour
{
	public const string kClipFolder = "Audio/Music/";

	private AudioSource m_Source;

	private bool m_Muted;

	private static Dictionary<string, string[]> s_LocationTracks = new Dictionary<string, string[]>();

	// Muting stops the track; unmuting plays the current scene's music again.
	public bool muted
	{
		get
		{
			return m_Muted;
		}
		set
		{
			m_Muted = value;
			if (m_Muted)
			{
				m_Source.Stop();
			}
			else if (gtGameManager.currentLocation != null)
			{
				PlayLocationMusic(gtGameManager.currentLocation.SceneName);
			}
		}
	}

	public void Init()
	{
		m_Source = GetComponent<AudioSource>();
		if (m_Source == null)
		{
			m_Source = gameObject.AddComponent<AudioSource>();
		}
		m_Source.loop = true;

		s_LocationTracks.Clear();
		SList scenes = gtVariableTable.ListManager.GetList(gtHelpers.Hash("location_music:scene"));
		for (int i = 0; scenes != null && i < scenes.numItems; i++)
		{
			s_LocationTracks[scenes[i]] = gtVariableTable.ListManager.GetItemAtIndex("location_music:tracks", i).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		}

		StarGameManager.Instance.EventHandler.AddCallback(ESceneTransition_Type.PostSceneChange, OnPostSceneChange, null, true);
		if (gtGameManager.currentLocation != null)
		{
			PlayLocationMusic(gtGameManager.currentLocation.SceneName);
		}
	}

	// The scene's first track, or null when it has none.
	public static string getFirstLocationTrack(string sceneName)
	{
		string[] tracks;
		if (s_LocationTracks.TryGetValue(sceneName, out tracks) && tracks.Length > 0)
		{
			return tracks[0];
		}
		return null;
	}

	private void OnPostSceneChange(gtEvent evnt)
	{
		PlayLocationMusic((string)evnt.UserData);
	}

	private void PlayLocationMusic(string sceneName)
	{
		if (m_Muted)
		{
			return;
		}
		AudioClip clip = null;
		string[] tracks;
		if (s_LocationTracks.TryGetValue(sceneName, out tracks) && tracks.Length > 0)
		{
			clip = Resources.Load<AudioClip>(kClipFolder + tracks[UnityEngine.Random.Range(0, tracks.Length)]);
		}
		// The same track going on from one scene to the next is not restarted.
		if (clip != null && clip == m_Source.clip && m_Source.isPlaying)
		{
			return;
		}
		m_Source.Stop();
		m_Source.clip = clip;
		if (clip != null)
		{
			m_Source.Play();
		}
	}
}
