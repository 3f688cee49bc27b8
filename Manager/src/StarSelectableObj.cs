using UnityEngine;
using UnityEngine.EventSystems;

// An object of the album maker that is selected by tapping it (StarSelectionHandler). While
// selected, an object whose context uses the widget follows a one-finger drag.
public abstract class StarSelectableObj : MonoBehaviour, IPointerClickHandler
{
	public StarSelectionContext selectionContext { get; private set; }

	private RectTransform m_Rect;

	protected virtual void Awake()
	{
		selectionContext = CreateContext();
	}

	protected virtual void Start()
	{
		m_Rect = GetComponent<RectTransform>();
	}

	protected virtual void Update()
	{
		if (m_Rect == null || selectionContext == null || !selectionContext.useWidget)
			return;

		// A drag on a widget handle is not a move.
		if (isSelected && Input.touchCount == 1 && !StarRectTransformWidget.isDragging)
		{
			m_Rect.anchoredPosition += Input.GetTouch(0).deltaPosition;
		}
	}

	public bool isSelected
	{
		get { return StarSelectionHandler.Exists() && StarSelectionHandler.Instance.selectedObj == this; }
	}

	public abstract void OnSelect();

	public abstract void OnDeselect();

	// Null when selecting the object brings up nothing but its menu.
	protected abstract StarSelectionContext CreateContext();

	// A disabled object (shown only) is not selected.
	public void OnPointerClick(PointerEventData eventData)
	{
		if (enabled && StarSelectionHandler.Exists())
		{
			StarSelectionHandler.Instance.Select(this);
		}
	}

	public void Delete()
	{
		if (isSelected)
		{
			StarSelectionHandler.Instance.DeselectAll();
		}
		Destroy(gameObject);
	}

	public virtual void OnDestroy()
	{
		if (isSelected)
		{
			StarSelectionHandler.Instance.DeselectAll();
		}
	}
}
