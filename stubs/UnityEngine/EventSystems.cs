// Engine stand-in: UnityEngine.EventSystems (event system, pointer events, EventTrigger).
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour { }

	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }

		void OnEnable() { current = this; }
		void OnDisable()
		{
			if (current == this) current = null;
		}
	}

	public class BaseEventData
	{
		/// <summary>
		/// The event system passed in is dropped here, while Unity's event data keeps it.
		/// </summary>
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		/// <summary>
		/// Only the dragging flag is carried here; Unity's pointer data also holds the position,
		/// the button and more.
		/// </summary>
		public bool dragging { get; set; }
	}

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get; } = (h, e) => h.OnPointerEnter((PointerEventData)e);
		public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, e) => h.OnPointerDown((PointerEventData)e);
		public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, e) => h.OnPointerClick((PointerEventData)e);

		// Calls the handlers of T on the target's active and enabled components.
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			bool handled = false;
			foreach (Component c in target.GetComponents<Component>())
			{
				if (c is T handler && (!(c is Behaviour b) || b.isActiveAndEnabled))
				{
					// An exception from a handler escapes here, while Unity logs it and goes on to
					// the next handler.
					functor(handler, eventData);
					handled = true;
				}
			}
			return handled;
		}
	}

	/// <summary>
	/// Only three of Unity's trigger types exist here, each with Unity's number.
	/// </summary>
	public enum EventTriggerType { PointerEnter = 0, PointerDown = 2, PointerClick = 4 }

	public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerDownHandler, IPointerClickHandler
	{
		public class TriggerEvent : UnityEvent<BaseEventData> { }
		[System.Serializable]
		public class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerClick;
			public TriggerEvent callback = new TriggerEvent();
		}

		public List<Entry> triggers { get; set; } = new List<Entry>();

		void Execute(EventTriggerType id, BaseEventData eventData)
		{
			foreach (Entry entry in triggers.ToArray())
			{
				if (entry.eventID == id) entry.callback.Invoke(eventData);
			}
		}
		public virtual void OnPointerEnter(PointerEventData eventData) { Execute(EventTriggerType.PointerEnter, eventData); }
		public virtual void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
		public virtual void OnPointerClick(PointerEventData eventData) { Execute(EventTriggerType.PointerClick, eventData); }
	}
}
