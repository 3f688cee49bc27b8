using gtUnity.Objects;
using UnityEngine;

// Makes the decorations of an album holdable by the selection widget (StarRectTransformProxy).
public class StarRectTransformProxyController : MonoBehaviour
{
	public static StarRectTransformProxyController Instance
	{
		get { return gtStaticComponent<StarRectTransformProxyController>.Instance; }
	}

	public static bool Exists()
	{
		return gtStaticComponent<StarRectTransformProxyController>.Exists();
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
