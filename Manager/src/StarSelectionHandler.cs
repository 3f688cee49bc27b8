using gtUnity.Objects;
using UnityEngine;
using gtUnity;

// The one selection of the album maker. Selecting raises EObjectSelection_Type.Selected with the
// object as user data; deselecting raises it with none. An object whose context uses the widget
// is handed to the selection widget while selected.
public class StarSelectionHandler : MonoBehaviour
{
	public gtEventHandler eventHandler = new gtEventHandler();

	public StarSelectableObj selectedObj { get; private set; }

	public static StarSelectionHandler Instance
	{
		get { return gtStaticComponent<StarSelectionHandler>.Instance; }
	}

	public static bool Exists()
	{
		return gtStaticComponent<StarSelectionHandler>.Exists();
	}

	public void Select(StarSelectableObj obj)
	{
		if (obj == selectedObj)
			return;

		ReleaseSelection();

		selectedObj = obj;
		obj.OnSelect();

		StarRectTransformProxy proxy = obj.GetComponent<StarRectTransformProxy>();
		if (proxy != null && obj.selectionContext != null && obj.selectionContext.useWidget && StarWidgetController.Exists())
		{
			StarWidgetController.Instance.EnableWidget(proxy);
		}

		eventHandler.Raise(new gtEvent(EObjectSelection_Type.Selected, obj));
	}

	public void DeselectAll()
	{
		if (selectedObj == null)
			return;

		ReleaseSelection();
		eventHandler.Raise(new gtEvent(EObjectSelection_Type.Selected, null));
	}

	// The widget gives back what it holds before the object hears it is deselected.
	private void ReleaseSelection()
	{
		if (StarWidgetController.Exists())
			StarWidgetController.Instance.DisableWidget();

		StarSelectableObj previous = selectedObj;
		selectedObj = null;
		if (previous != null)
			previous.OnDeselect();
	}
}
