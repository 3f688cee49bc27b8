using System.Collections;
using UnityEngine;

// Plays a video full screen: a streamed one from its url, else the one shipped under its name.
public static class StarVideoTools
{
	public static IEnumerator PlayVideo(string videoName, bool streamed, string url)
	{
		Handheld.PlayFullScreenMovie(streamed ? url : videoName + ".mp4");
		// The player comes back to the game on the next frame.
		yield return null;
	}
}
