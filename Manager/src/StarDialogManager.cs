using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's message box: one button (SetupDialog, SetupOkayDialog), two or three. Show opens it over the
/// blocked background, Hide closes it. A button calls its callback with the dialog data (the
/// callback hides the dialog) or, without one, hides it; the back key works the single or first button.
/// </summary>
public class StarDialogManager : MonoBehaviour
{
	public delegate void ButtonClicked(object data);

	public GameObject dialogWindow;
	public Text titleText;
	public Text bodyText;
	public Button singleButton;
	public Button firstButton;
	public Button secondButton;
	public Button thirdButton;
	public StarInputBlocker m_inputBlocker;
	public StarConsumableManager consumableWindow;
	public ConsumableInventoryWindow consumableInventory;

	private ButtonClicked m_SingleCallback;
	private ButtonClicked m_FirstCallback;
	private ButtonClicked m_SecondCallback;
	private ButtonClicked m_ThirdCallback;
	private object m_CallbackData;
	private string m_SfxKey;
	private int m_DefaultSortingOrder;
	private float m_AutoHideTimeLeft = -1f;

	public static StarDialogManager Instance
	{
		get
		{
			return gtStaticComponent<StarDialogManager>.Instance;
		}
	}

	public bool isOpened { get; private set; }

	public bool isDialogOpened()
	{
		return isOpened;
	}

	private void Awake()
	{
		singleButton.onClick.AddListener(OnSingleButtonClick);
		firstButton.onClick.AddListener(OnFirstButtonClick);
		secondButton.onClick.AddListener(OnSecondButtonClick);
		if (thirdButton != null)
		{
			thirdButton.onClick.AddListener(OnThirdButtonClick);
		}
		Canvas canvas = dialogWindow.GetComponent<Canvas>();
		if (canvas != null)
		{
			m_DefaultSortingOrder = canvas.sortingOrder;
		}
		dialogWindow.SetActive(false);
	}

	private void Update()
	{
		// An auto-hiding dialog closes as if its button was pressed.
		if (isOpened && m_AutoHideTimeLeft > 0f)
		{
			m_AutoHideTimeLeft -= Time.deltaTime;
			if (m_AutoHideTimeLeft <= 0f)
			{
				OnSingleButtonClick();
			}
		}
	}

	/// <summary>
	/// sortingOrder puts the dialog's canvas at that order (-1 keeps the prefab's); a positive
	/// autoHideSeconds closes the dialog after that time.
	/// </summary>
	public void SetupDialog(string title, string text, string buttonText, ButtonClicked buttonCallback = null, object callbackData = null, string sfxKey = null, int sortingOrder = -1, float autoHideSeconds = -1f)
	{
		SetTexts(title, text, callbackData, sfxKey, sortingOrder);
		m_SingleCallback = buttonCallback;
		SetButton(singleButton, buttonText);
		Safe.SetActive(firstButton, false);
		Safe.SetActive(secondButton, false);
		Safe.SetActive(thirdButton, false);
		m_AutoHideTimeLeft = autoHideSeconds;
	}

	public void SetupOkayDialog(string title, string text, int sortingOrder = -1, float autoHideSeconds = -1f, ButtonClicked okayCallback = null)
	{
		SetupDialog(title, text, gtVariableTable.GetString("general_okay"), okayCallback, null, null, sortingOrder, autoHideSeconds);
	}

	public void SetupDialogDoubleButton(string title, string text, string firstButtonText, string secondButtonText, ButtonClicked firstCallback = null, ButtonClicked secondCallback = null, object callbackData = null, string sfxKey = null)
	{
		SetTexts(title, text, callbackData, sfxKey, -1);
		m_FirstCallback = firstCallback;
		m_SecondCallback = secondCallback;
		SetButton(firstButton, firstButtonText);
		SetButton(secondButton, secondButtonText);
		Safe.SetActive(singleButton, false);
		Safe.SetActive(thirdButton, false);
		m_AutoHideTimeLeft = -1f;
	}

	public void SetupDialogTripleButton(string title, string text, string firstButtonText, string secondButtonText, string thirdButtonText, ButtonClicked firstCallback = null, ButtonClicked secondCallback = null, ButtonClicked thirdCallback = null, object callbackData = null)
	{
		SetupDialogDoubleButton(title, text, firstButtonText, secondButtonText, firstCallback, secondCallback, callbackData);
		m_ThirdCallback = thirdCallback;
		SetButton(thirdButton, thirdButtonText);
	}

	/// <summary> Quest event: a one-button dialog; its parameters are the title, the text and the button's string keys. </summary>
	public static void popupDialog(QuestEventData eventData)
	{
		Instance.SetupDialog(gtVariableTable.GetString(eventData.eventParams[0]), gtVariableTable.GetString(eventData.eventParams[1]),
			gtVariableTable.GetString(eventData.eventParams.Count > 2 ? eventData.eventParams[2] : "general_okay"));
		Instance.Show();
	}

	/// <summary> Quest event: asks for a store review; yes opens the store page (the app_review_url string). </summary>
	public static void appReviewDialog(QuestEventData eventData)
	{
		Instance.SetupDialogDoubleButton(gtVariableTable.GetString("app_review_title"), gtVariableTable.GetString("app_review_body"),
			gtVariableTable.GetString("general_yes"), gtVariableTable.GetString("general_no"), OnReviewAccepted);
		Instance.Show();
	}

	private static void OnReviewAccepted(object data)
	{
		Instance.Hide();
		Application.OpenURL(gtVariableTable.GetString("app_review_url"));
	}

	private void SetTexts(string title, string text, object callbackData, string sfxKey, int sortingOrder)
	{
		Canvas canvas = dialogWindow.GetComponent<Canvas>();
		if (canvas != null)
		{
			canvas.sortingOrder = (sortingOrder == -1) ? m_DefaultSortingOrder : sortingOrder;
		}
		// An empty title hides the title line.
		Safe.SetActive(titleText, !string.IsNullOrEmpty(title));
		Safe.SetText(titleText, title);
		Safe.SetText(bodyText, text);
		m_CallbackData = callbackData;
		m_SfxKey = sfxKey;
	}

	private void SetButton(Button button, string label)
	{
		button.gameObject.SetActive(true);
		Safe.SetText(button.GetComponentInChildren<Text>(true), label);
	}

	/// <summary> Showing an open dialog again only plays its sound: the background stays blocked once. </summary>
	public void Show()
	{
		if (!isOpened)
		{
			isOpened = true;
			dialogWindow.SetActive(true);
			if (m_inputBlocker != null)
			{
				m_inputBlocker.DisableBackgroundInput();
			}
			if (BackKeyManager.Instance != null)
			{
				BackKeyManager.Instance.AddToStack(dialogWindow, OnBackKey);
			}
		}
		StarSFXManager.PlaySFX(m_SfxKey);
	}

	public void Hide()
	{
		if (!isOpened)
		{
			return;
		}
		isOpened = false;
		m_AutoHideTimeLeft = -1f;
		dialogWindow.SetActive(false);
		if (m_inputBlocker != null)
		{
			m_inputBlocker.EnableBackgroundInput();
		}
		if (BackKeyManager.Instance != null)
		{
			BackKeyManager.Instance.RemoveFromStack(dialogWindow);
		}
	}

	private void OnBackKey()
	{
		if (singleButton.gameObject.activeSelf)
		{
			OnSingleButtonClick();
		}
		else
		{
			OnFirstButtonClick();
		}
	}

	private void OnSingleButtonClick()
	{
		Press(m_SingleCallback);
	}

	private void OnFirstButtonClick()
	{
		Press(m_FirstCallback);
	}

	private void OnSecondButtonClick()
	{
		Press(m_SecondCallback);
	}

	private void OnThirdButtonClick()
	{
		Press(m_ThirdCallback);
	}

	private void Press(ButtonClicked callback)
	{
		if (callback != null)
		{
			callback(m_CallbackData);
		}
		else
		{
			Hide();
		}
	}
}
