/*
 * Builds a dialog with a title, a body and up to three buttons. DoDialog loads and instantiates
 * the prefab, falling back to the default prefab when an alternate path loads nothing. Init then
 * lays out the buttons for the texts given and registers the back key. Each button runs its
 * callback, if any, and then destroys the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using gtUnity;

public class PopupDialog : MonoBehaviour 
{
	public Text TitleText;
	public Text MainBodyText;
	public Button LeftButton;
	public Button MiddleButton;
	public Button RightButton;
	
	Action buttonLeftCB = null;
	Action buttonMiddleCB = null;
	Action buttonRightCB = null;

	/// <summary>
	/// Set after the first back-key registration, so BackKeySetup removes the old entry before
	/// adding another.
	/// </summary>
	[NonSerialized] public bool isBackKeySet = false;

	public static PopupDialog DoDialog(string titleText, string mainBodyText, string buttonOneText = null, Action buttonOneOnClickCB = null, 
	                                      string buttonTwoText = null, Action buttonTwoOnClickCB = null, 
	                                      string buttonThreeText = null, Action buttonThreeOnClickCB = null, string alternatePrefabToLoad = null)
	{
		UnityEngine.Object popupPrefab = Resources.Load(string.IsNullOrEmpty(alternatePrefabToLoad) ? "HudPrefab/PopupDialog" : alternatePrefabToLoad);
		// A non-empty alternate path that Resources.Load cannot find returns null, so the default
		// dialog prefab is loaded instead.
		if (popupPrefab == null && !string.IsNullOrEmpty(alternatePrefabToLoad))
		{
			popupPrefab = Resources.Load("HudPrefab/PopupDialog");
		}
		GameObject popupInstance = (GameObject)GameObject.Instantiate(popupPrefab);
		
		popupInstance.transform.SetAsLastSibling();
		Canvas guiCanvas = popupInstance.GetComponent<Canvas>();
		if (guiCanvas != null)
		{
			guiCanvas.renderMode = RenderMode.ScreenSpaceCamera;
		}
		
		PopupDialog popup = popupInstance.GetComponent<PopupDialog>();
		popup.Init(titleText, mainBodyText, buttonOneText, buttonOneOnClickCB, buttonTwoText, buttonTwoOnClickCB, buttonThreeText, buttonThreeOnClickCB);
		return popup;
	}
	
	private void Init(string titleText, string mainBodyText, string buttonOneText, Action buttonOneOnClickCB, string buttonTwoText, Action buttonTwoOnClickCB, string buttonThreeText, Action buttonThreeOnClickCB)
	{
		TitleText.text = titleText;
		MainBodyText.text = mainBodyText;
		
		// An empty first text becomes the localized 'general_okay' label, so the dialog always has
		// at least one labelled button.
		if(string.IsNullOrEmpty(buttonOneText))
		{
			buttonOneText = gtVariableTable.GetString("general_okay");
		}

		//	we'll just use one button; has to be the middle button to be centered
		if(string.IsNullOrEmpty(buttonTwoText))
		{
			LeftButton.gameObject.SetActive(false);
			RightButton.gameObject.SetActive(false);
			MiddleButton.GetComponentInChildren<Text>().text = buttonOneText;
			buttonMiddleCB = buttonOneOnClickCB;

			// With one button the back key acts as the middle button; with two it acts as the left
			// (first) button, and with three it acts again as the middle (second) one.
			BackKeySetup(OnButtonMiddleClick);
		}
		//	we'll use two buttons, centered, using outer ones
		else if(string.IsNullOrEmpty(buttonThreeText))
		{
			MiddleButton.gameObject.SetActive(false);
			LeftButton.GetComponentInChildren<Text>().text = buttonOneText;
			buttonLeftCB = buttonOneOnClickCB;
			RightButton.GetComponentInChildren<Text>().text = buttonTwoText;
			buttonRightCB = buttonTwoOnClickCB;

			BackKeySetup(OnButtonLeftClick);
		}
		//	we'll fill all three buttons
		else
		{
			LeftButton.GetComponentInChildren<Text>().text = buttonOneText;
			buttonLeftCB = buttonOneOnClickCB;
			MiddleButton.GetComponentInChildren<Text>().text = buttonTwoText;
			buttonMiddleCB = buttonTwoOnClickCB;
			RightButton.GetComponentInChildren<Text>().text = buttonThreeText;
			buttonRightCB = buttonThreeOnClickCB;

			BackKeySetup(OnButtonMiddleClick);
		}
	}
	
	public void OnButtonLeftClick()
	{
		if (buttonLeftCB != null)
			buttonLeftCB();
		
		GameObject.Destroy(this.gameObject);
	}
	public void OnButtonMiddleClick()
	{
		if (buttonMiddleCB != null)
			buttonMiddleCB();
		
		GameObject.Destroy(this.gameObject);
	}
	public void OnButtonRightClick()
	{
		if (buttonRightCB != null)
		{
			buttonRightCB();
		}

		GameObject.Destroy(this.gameObject);
	}

	/// <summary>
	/// Makes callback the back-key action for this dialog, replacing any earlier registration on
	/// the same object.
	/// </summary>
	public void BackKeySetup(Action callback)
	{
		if (isBackKeySet)
			BackKeyManager.Instance.RemoveFromStack(gameObject);
		
		BackKeyManager.Instance.AddToStack(gameObject, callback);
		isBackKeySet = true;
	}

}
