using System;
using UnityEngine;
using gtUnity;

/// <summary>
/// A link that opened the app ("<scheme>://<scene>") takes the player to that scene instead of the
/// saved location, once per launch.
/// </summary>
public static class StarDeepLinkController
{
	private static string s_HandledLink;

	public static bool appWasOpenedFromDeepLink
	{
		get { return !string.IsNullOrEmpty(Application.absoluteURL) && Application.absoluteURL != s_HandledLink; }
	}

	/// <summary>
	/// A player not created yet, or a link naming no scene of the build, goes to the last location.
	/// </summary>
	public static void HandleDeepLink()
	{
		s_HandledLink = Application.absoluteURL;

		Uri link;
		string sceneName = Uri.TryCreate(s_HandledLink, UriKind.Absolute, out link) ? link.Host : string.Empty;
		if (!StarPlayerInfo.Instance.PlayerCreated() || !gtGameScenes.scenesInBuild.Contains(sceneName))
		{
			sceneName = StarGameManager.Instance.GetLastLocation();
		}

		StarGameManager.StartSceneTransition(sceneName);
	}
}
