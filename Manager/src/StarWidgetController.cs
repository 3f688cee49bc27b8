using gtUnity.Objects;
using UnityEngine;

// The selection widget of the album maker. EnableWidget takes a decoration under the widget and
// shows the handles (StarRectTransformWidget children) on it, keeping its state as the one to
// undo to; DisableWidget hides them and puts the decoration back.
public class StarWidgetController : MonoBehaviour
{
	private StarRectTransformProxy m_Held;

	public static StarWidgetController Instance
	{
		get { return gtStaticComponent<StarWidgetController>.Instance; }
	}

	public static bool Exists()
	{
		return gtStaticComponent<StarWidgetController>.Exists();
	}

	public void EnableWidget(StarRectTransformProxy proxy)
	{
		DisableWidget();

		m_Held = proxy;
		proxy.AttachTo(transform);

		RectTransform target = proxy.GetComponent<RectTransform>();
		foreach (StarRectTransformWidget handle in GetComponentsInChildren<StarRectTransformWidget>(true))
		{
			handle.targetRect = target;
			handle.OnSave();
			handle.gameObject.SetActive(true);
		}
	}

	public void DisableWidget()
	{
		foreach (StarRectTransformWidget handle in GetComponentsInChildren<StarRectTransformWidget>(true))
		{
			handle.gameObject.SetActive(false);
		}

		// A held decoration that was destroyed has nowhere to go back to.
		if (m_Held != null)
			m_Held.ReturnToAlbum();
		m_Held = null;
	}
}
