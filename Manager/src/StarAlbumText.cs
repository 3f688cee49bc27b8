/*
 * A text decoration for albums, plus a plain save record for text. AlbumTextSaveData stores
 * colour, rotation, size and position as separate floats and exposes them again as Unity types
 * through properties. StarAlbumText wraps an InputField: font and colour go to its text component,
 * and text passes through StarTextFilter both when set and when exported. ProtoExport and
 * ProtoImport convert the object to and from PlayerSave.AlbumText.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marked serializable so Unity can store it. The float fields hold the data, and the properties
/// below only convert them.
/// </summary>
[System.Serializable]
public class AlbumTextSaveData
{
	public string textString;
	public string fontName;
	public int orderInLayer;
	public float anchoredPositionX;
	public float anchoredPositionY;
	public float sizeDeltaX;
	public float sizeDeltaY;
	public float rotationZ;
	public float fontColorR;
	public float fontColorG;
	public float fontColorB;
	public float fontColorA;

	public Color fontColor {
		get {
			return new Color(fontColorR, fontColorG, fontColorB, fontColorA);
		}
		set {
			fontColorR = value.r;
			fontColorG = value.g;
			fontColorB = value.b;
			fontColorA = value.a;
		}
	}

	/// <summary>
	/// Only the z rotation is kept, so setting a rotation drops its x and y angles.
	/// </summary>
	public Quaternion rotation {
		get {
			return Quaternion.Euler(0, 0, rotationZ);
		}
		set {
			rotationZ = value.eulerAngles.z;
		}
	}

	public Vector2 sizeDelta {
		get {
			return new Vector2(sizeDeltaX, sizeDeltaY);
		}
		set {
			sizeDeltaX = value.x;
			sizeDeltaY = value.y;
		}
	}

	public Vector2 anchoredPosition {
		get {
			return new Vector2(anchoredPositionX, anchoredPositionY);
		}
		set {
			anchoredPositionX = value.x;
			anchoredPositionY = value.y;
		}
	}
}

public partial class StarAlbumText : StarAlbumDecoration
{
	public InputField inputField;
	private int i;

	public override string finalMenuKey() { return "edit_text"; }
	public override string selectedMenuKey() { return "style_text"; }

	protected override void Awake()
	{
		base.Awake();
		// Each end of an edit on the field calls OnInputSubmit; inputField must be assigned before
		// Awake.
		inputField.onEndEdit.AddListener(OnInputSubmit);
	}

	protected override void Start()
	{
		base.Start();
	}

	protected override void Update()
	{
		base.Update();
	}

	public void StartKeyboardInput()
	{
		inputField.ActivateInputField();
	}

	public void SetFont(Font font)
	{
		Text textComponent = inputField.textComponent;
		textComponent.font = font;
	}

	public void SetColor(Color color)
	{
		Text textComponent = inputField.textComponent;
		textComponent.color = color;
	}

	void SetText(string text)
	{
		inputField.text = StarTextFilter.FilterText(text);
	}

	/// <summary>
	/// The font is stored by name, and the sibling index is saved as orderInLayer.
	/// </summary>
	public PlayerSave.AlbumText ProtoExport()
	{
		RectTransform myRectTransform = gameObject.GetComponent<RectTransform>();

		return new PlayerSave.AlbumText {
			textString = StarTextFilter.FilterText(inputField.text),
			fontName = inputField.textComponent.font.name,
			orderInLayer = transform.GetSiblingIndex(),
			anchoredPositionX = myRectTransform.anchoredPosition.x,
			anchoredPositionY = myRectTransform.anchoredPosition.y,
			rotationZ = myRectTransform.rotation.eulerAngles.z,
			fontColorR = inputField.textComponent.color.r,
			fontColorG = inputField.textComponent.color.g,
			fontColorB = inputField.textComponent.color.b,
			fontColorA = inputField.textComponent.color.a,
			sizeDeltaX = myRectTransform.sizeDelta.x,
			sizeDeltaY = myRectTransform.sizeDelta.y,
			scaleX = transform.localScale.x
		};
	}

	public void ProtoImport(PlayerSave.AlbumText savedText)
	{
		RectTransform myRectTransform = gameObject.GetComponent<RectTransform>();

		// The font is loaded from Resources at "Fonts/" plus its name. If it is not found, import
		// stops, and colour, text, position and size keep their current values.
		Font newFont = Resources.Load<Font>("Fonts/" + savedText.fontName);
		if (newFont == null) {
			return;
		}

		SetFont(newFont);
		SetColor(new Color(savedText.fontColorR, savedText.fontColorG, savedText.fontColorB, savedText.fontColorA));
		SetText(savedText.textString);

		myRectTransform.anchoredPosition = new Vector2(savedText.anchoredPositionX, savedText.anchoredPositionY);
		myRectTransform.rotation = Quaternion.Euler(0, 0, savedText.rotationZ);
		myRectTransform.sizeDelta = new Vector2 (savedText.sizeDeltaX, savedText.sizeDeltaY);

		// Only the x scale is restored, which carries a horizontal flip.
		transform.localScale = new Vector3(savedText.scaleX, transform.localScale.y, transform.localScale.z);
	}
}
