// Engine stand-in: UnityEngine.UI. Nothing is drawn; the components hold their values and raise their events.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		float m_FillAmount = 1f;

		public Sprite sprite { get; set; }
		public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
		public void SetNativeSize()
		{
			if (sprite != null) rectTransform.sizeDelta = sprite.rect.size;
		}
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}

	public class Text : MaskableGraphic
	{
		string m_Text = "";

		public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
		public Font font { get; set; } = new Font { name = "Arial" };
		public int fontSize { get; set; } = 14;

		// Lines of the text wrapped at the rect width, at about half the font size per character.
		public float preferredHeight
		{
			get
			{
				float width = rectTransform.rect.width;
				int perLine = width > 0 ? Mathf.Max(1, (int)(width / (fontSize * 0.5f))) : int.MaxValue;
				int lines = 0;
				foreach (string line in m_Text.Split('\n')) lines += Mathf.Max(1, Mathf.CeilToInt(line.Length / (float)perLine));
				return lines * fontSize * 1.15f;
			}
		}
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
		/// <summary>
		/// The event's button is ignored here; Unity's Button reacts only to a left click.
		/// </summary>
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (isActiveAndEnabled && interactable) onClick.Invoke();
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : UnityEvent<bool> { }

		bool m_IsOn = true;

		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value) return;
				m_IsOn = value;
				onValueChanged.Invoke(value);
			}
		}
		/// <summary>
		/// As with Button, any pointer button toggles here, whereas Unity's Toggle reacts only to a
		/// left click.
		/// </summary>
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (isActiveAndEnabled && interactable) isOn = !isOn;
		}
	}

	public class InputField : Selectable
	{
		public class SubmitEvent : UnityEvent<string> { }
		public class OnChangeEvent : UnityEvent<string> { }

		string m_Text = "";

		public Text textComponent { get; set; }
		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
		public OnChangeEvent onValueChange { get; set; } = new OnChangeEvent();
		public bool isFocused { get; private set; }
		public string text
		{
			get { return m_Text; }
			set
			{
				value = value ?? "";
				if (m_Text == value) return;
				m_Text = value;
				if (textComponent != null) textComponent.text = value;
				onValueChange.Invoke(value);
			}
		}
		public void ActivateInputField() { isFocused = true; }
	}

	public class ScrollRect : UIBehaviour
	{
		public Vector2 velocity { get; set; }
		public float horizontalNormalizedPosition { get; set; }
	}

	public class AspectRatioFitter : UIBehaviour
	{
		public float aspectRatio { get; set; } = 1f;
	}

	public class GraphicRaycaster : UIBehaviour { }
}
