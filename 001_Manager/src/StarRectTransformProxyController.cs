using UnityEngine;

// Makes the decorations of an album holdable by the selection widget (StarRectTransformProxy).
public class StarRectTransformProxyController : MonoBehaviour
{
	private static StarRectTransformProxyController s_Instance;

	public static StarRectTransformProxyController Instance
	{
		get { return s_Instance; }
	}

	public static bool Exists()
	{
		return s_Instance != null;
	}

	void Awake()
	{
		s_Instance = this;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
			s_Instance = null;
	}

	// Decorations that have a proxy already keep it.
	public void AddProxyRectToAllDecorations(Transform albumTfm)
	{
		foreach (StarAlbumDecoration decoration in albumTfm.GetComponentsInChildren<StarAlbumDecoration>())
		{
			if (decoration.GetComponent<StarRectTransformProxy>() == null)
				decoration.gameObject.AddComponent<StarRectTransformProxy>();
		}
	}
}
