/*
 * Lays out a fixed pool of generic buttons in a grid on this panel and reuses them for whatever
 * list of option names a menu passes in. The pool is built once, by Start or by the first
 * SetupOptionButtons call, whichever runs first. Each later call gives every used button an
 * AlbumDecoCreateButton of the requested subtype, hands it one name, and hides the leftover
 * buttons. AddDecorationToAlbum moves a created decoration under the album panel at its origin and
 * asks an ancestor to hide the decoration menu.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class AlbumDecoOptionsMenu : MonoBehaviour
{
	public Transform albumPanelTfm;
	public int maxNumOptions = 32;
	private List<GameObject> decoCreateButtons;
	private float spacing = 10.0f;

	// Use this for initialization
	void Start () {
		if(decoCreateButtons == null)
		{
			CreateEmptyOptionButtons();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetupOptionButtons<T>(gtUnity.Manager.SList optionNames) where T : AlbumDecoCreateButton
	{
		if(decoCreateButtons == null)
		{
			CreateEmptyOptionButtons();
		}

		// Names beyond the pool size are dropped: 40 names with maxNumOptions 32 shows only the
		// first 32.
		int reqNumOptions = Mathf.Min(optionNames.numItems, decoCreateButtons.Count);
		int i = 0;
		for(; i < reqNumOptions; i++)
		{
			T decoCreateButton;
			AlbumDecoCreateButton existingComponent = decoCreateButtons[i].GetComponent<AlbumDecoCreateButton>();
			if(existingComponent == null)
			{
				decoCreateButton = decoCreateButtons[i].AddComponent<T>();
			}
			else if(existingComponent != null && !(existingComponent is T))
			{
				// DestroyImmediate removes the old component at once, where Destroy would wait
				// until the end of the frame, so the button never carries two create-button
				// components.
				GameObject.DestroyImmediate(existingComponent);
				decoCreateButton = decoCreateButtons[i].AddComponent<T>();
			}
			else
			{
				decoCreateButton = existingComponent as T;
			}
			decoCreateButtons[i].SetActive(true);
			decoCreateButton.Setup(optionNames[i]);
		}

		// i carries on from the loop above, so only the buttons past the used count are hidden.
		for(; i < decoCreateButtons.Count; i++)
		{
			decoCreateButtons[i].SetActive(false);
		}
	}

	public void AddDecorationToAlbum(GameObject newDecoration)
	{
		newDecoration.transform.SetParent(albumPanelTfm);
		newDecoration.transform.localPosition = new Vector3(0f,0f,0f);
		
		// HACK currently workaround to go back to default menu and clear out current decoration menu UI stuff
		SendMessageUpwards("HideDecorationMenu", SendMessageOptions.DontRequireReceiver);
	}

	private void CreateEmptyOptionButtons()
	{
		RectTransform panelRect = GetComponent<RectTransform>();
		GameObject genericCreateButton = Resources.Load<GameObject>("Prefabs/Albums/GenericButton");

		RectTransform buttonRect = genericCreateButton.GetComponent<RectTransform>();
		float xShift = buttonRect.sizeDelta.x + spacing;
		float yShift = -1.0f * (buttonRect.sizeDelta.y + spacing);
		// Integer division; a panel narrower than one button still gets one button per row.
		int optionsPerRow = Mathf.Max(1, (int)(panelRect.sizeDelta.x/xShift));

		// Worked example: a 100-wide, 100-high button with spacing 10 gives xShift 110,
		// xShiftOffset 105, yShift -110 and a starting yOffset of 55, so the first button sits at
		// (105, -55) and the next one at (215, -55).
		float xShiftOffset = xShift - (spacing/2.0f);
		float xOffset = 0.0f;
		float yOffset = yShift/-2.0f;

		decoCreateButtons = new List<GameObject>(maxNumOptions);
		for(int i = 0; i < maxNumOptions; i++)
		{
			// Each new row resets x to the first column and moves y down by one button height plus
			// spacing.
			if((i % optionsPerRow) == 0)
			{
				xOffset = xShiftOffset;
				yOffset += yShift;
			}
		
			GameObject createButton = GameObject.Instantiate(genericCreateButton);
			createButton.transform.SetParent(transform);
			RectTransform createRect = createButton.GetComponent<RectTransform>();
			createRect.anchoredPosition = new Vector2(xOffset, yOffset);
			decoCreateButtons.Add(createButton);
			xOffset += xShift;
		}
	}
}
