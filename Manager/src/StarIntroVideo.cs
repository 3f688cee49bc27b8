/*
 * Plays intro videos from the parallel video_feed lists, where the name, date and URL of one video
 * share an index. PlayIntroVideo takes the first unwatched, already-dated entry, plays it by name
 * when its URL is empty or contains "NONE" and from the URL otherwise, then marks it watched in
 * gtVariableTable under its lowercased name and advances the load stage even when nothing played.
 * ReplayLastIntroVideo finds the last watched entry in the leading run of dated ones and replays
 * it, or shows a dialog when there is none.
 */
using gtUnity;
using gtUnity.Objects;
using System;
using System.Collections;
using UnityEngine;

public class StarIntroVideo : MonoBehaviour
{
	public class IntroVideoObject
	{
		public string videoName = string.Empty;

		public string videoUrl = string.Empty;
	}

	public static IEnumerator PlayIntroVideo()
	{
		StarIntroVideo.IntroVideoObject currentVideo = StarIntroVideo.GetCurrentVideo();
		// An empty name means GetCurrentVideo found nothing eligible, so neither branch plays.
		if (currentVideo.videoName != string.Empty && (currentVideo.videoUrl.Contains("NONE") || string.IsNullOrEmpty(currentVideo.videoUrl)))
		{
			yield return StarGameManager.Instance.StartCoroutine(StarVideoTools.PlayVideo(currentVideo.videoName, false, string.Empty));
		}
		else if (currentVideo.videoName != string.Empty)
		{
			yield return StarGameManager.Instance.StartCoroutine(StarVideoTools.PlayVideo(currentVideo.videoName, true, currentVideo.videoUrl));
		}
		// Setting the flag to 1 makes GetCurrentVideo skip this video on later runs and lets
		// GetLastVideo return it.
		gtVariableTable.SetValue(currentVideo.videoName.ToLower(), 1);
		// Called after playback finishes because the yield waits for the video coroutine.
		StarProjectLoadScene.NextLoadStage(null);
		yield break;
	}

	public static IEnumerator ReplayLastIntroVideo()
	{
		StarIntroVideo.IntroVideoObject lastVideo = StarIntroVideo.GetLastVideo();
		string videoName = lastVideo.videoName;
		if (videoName == string.Empty)
		{
			// The empty name comes from GetLastVideo finding no watched, past-dated entry at the
			// start of the list.
			gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(string.Empty, "Sorry, no videos were found.", -1, -1f, null);
			gtStaticComponent<StarDialogManager>.Instance.Show();
			yield break;
		}
		if (lastVideo.videoName != string.Empty)
		{
			// "NONE" or an empty URL means play by name with the flag false and no URL.
			if (lastVideo.videoUrl.Contains("NONE") || string.IsNullOrEmpty(lastVideo.videoUrl))
			{
				yield return StarGameManager.Instance.StartCoroutine(StarVideoTools.PlayVideo(lastVideo.videoName, false, string.Empty));
				yield break;
			}
		}
		if (lastVideo.videoName != string.Empty)
		{
			// Reached only when the URL is usable, since the branch above exits otherwise.
			yield return StarGameManager.Instance.StartCoroutine(StarVideoTools.PlayVideo(lastVideo.videoName, true, lastVideo.videoUrl));
		}
		yield break;
	}

	/// <summary>
	/// Scans in list order, skipping watched entries; the first unwatched one is returned when its
	/// date is empty or past, otherwise the scan stops empty-handed. Example: A watched, B
	/// future-dated, C unwatched gives an empty result, because C is never reached.
	/// </summary>
	private static StarIntroVideo.IntroVideoObject GetCurrentVideo()
	{
		StarIntroVideo.IntroVideoObject introVideoObject = new StarIntroVideo.IntroVideoObject();
		string videoName = string.Empty;
		string videoDate = string.Empty;
		string videoUrl = string.Empty;
		// The date and URL lists are indexed with the same i, so they need at least as many items
		// as the name list.
		int listSize = gtVariableTable.ListManager.GetListSize("video_feed:video_name");
		for (int i = 0; i < listSize; i++)
		{
			videoName = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash("video_feed:video_name"), i);
			videoDate = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash("video_feed:video_date"), i);
			videoUrl = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash("video_feed:video_url"), i);
			// Watched flags are kept under the lowercased name.
			if (gtVariableTable.GetValue(videoName.ToLower()) == 1)
			{
				videoName = string.Empty;
			}
			else
			{
				// A future date halts the whole scan rather than moving on to the next entry.
				if (!string.IsNullOrEmpty(videoDate) && !gtHelpers.IsPastStringDate(videoDate))
				{
					break;
				}
				introVideoObject.videoName = videoName;
				introVideoObject.videoUrl = videoUrl;
				break;
			}
		}
		return introVideoObject;
	}

	/// <summary>
	/// Keeps the last entry of the leading run that is watched and has a non-empty past date; the
	/// first entry failing any test ends the scan. Example: A and B watched and past, C unwatched
	/// gives B; if A is unwatched, the result is empty.
	/// </summary>
	private static StarIntroVideo.IntroVideoObject GetLastVideo()
	{
		StarIntroVideo.IntroVideoObject introVideoObject = new StarIntroVideo.IntroVideoObject();
		string videoName = string.Empty;
		string videoDate = string.Empty;
		string videoUrl = string.Empty;
		int listSize = gtVariableTable.ListManager.GetListSize("video_feed:video_name");
		for (int i = 0; i < listSize; i++)
		{
			videoName = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash("video_feed:video_name"), i);
			videoDate = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash("video_feed:video_date"), i);
			videoUrl = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash("video_feed:video_url"), i);
			if (gtVariableTable.GetValue(videoName.ToLower()) == 1 && !string.IsNullOrEmpty(videoDate) && gtHelpers.IsPastStringDate(videoDate))
			{
				introVideoObject.videoName = videoName;
				introVideoObject.videoUrl = videoUrl;
			}
			else
			{
				break;
			}
		}
		return introVideoObject;
	}
}
