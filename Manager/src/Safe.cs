using gtUnity.UI;
using UnityEngine;
using UnityEngine.UI;

// Setters for editor-wired UI fields that a prefab may leave empty: a missing target is skipped.
public static class Safe
{
	public static void SetActive(GameObject obj, bool active)
	{
		if (obj != null)
		{
			obj.SetActive(active);
		}
	}

	public static void SetActive(Component component, bool active)
	{
		if (component != null)
		{
			component.gameObject.SetActive(active);
		}
	}

	public static void SetText(Text text, string value)
	{
		if (text != null)
		{
			text.text = value;
		}
	}

	public static void SetText(gtUIText text, string value)
	{
		if (text != null)
		{
			text.SetText(value);
		}
	}

	public static void SetColor(Image image, Color color)
	{
		if (image != null)
		{
			image.color = color;
		}
	}
}
