using UnityEngine;
using UnityEngine.EventSystems;

// A handle of the selection widget (StarWidgetController): pressed and dragged, it changes
// targetRect, the decoration the widget holds. OnSave keeps the current state as the one OnUndo
// goes back to.
public abstract class StarRectTransformWidget : MonoBehaviour, IPointerDownHandler
{
	public RectTransform targetRect;
	public float minSize = 50.0f;
	public float maxSize = 1000.0f;

	// Set once a state to undo to is kept.
	protected bool saved = false;

	private static StarRectTransformWidget s_Dragged;

	// True while a handle is being dragged.
	public static bool isDragging
	{
		get { return s_Dragged != null; }
	}

	// A handle with nothing to hold stays hidden until the widget controller gives it a target.
	protected virtual void Start()
	{
		if (targetRect == null)
			gameObject.SetActive(false);
	}

	// A drag lasts while a finger is down.
	protected virtual void Update()
	{
		if (s_Dragged != this)
			return;

		if (Input.touchCount > 0)
		{
			OnDragging();
		}
		else
		{
			s_Dragged = null;
			OnDragComplete();
		}
	}

	void OnDisable()
	{
		if (s_Dragged == this)
			s_Dragged = null;
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		if (targetRect == null)
			return;

		s_Dragged = this;
		OnDragStart();
	}

	public abstract void OnDragStart();
	public abstract void OnDragging();
	public abstract void OnDragComplete();
	public abstract void OnSave();
	public abstract void OnUndo();
}
