using UnityEngine;
using UnityEngine.UI;

using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;

/// <summary>
/// Popup for a brand promotion event that blocks game input while it exists.
/// </summary>
public class StarBrandPromoMenu : MonoBehaviour
{
	/// <summary>
	/// Holds the first instance only; later instances leave it unchanged, and OnDestroy clears it.
	/// </summary>
	public static StarBrandPromoMenu Instance
	{
		get;
		private set;
	}

	public Text DescriptionText;
	public Button CancelButton;
	public Button ButtonVisitSite;
	public Text ButtonVisitSiteText;
	public Button ButtonGoToStore;
	public Image SingleRewardImage;

	private StarOneTimeSaleManager.Event currentEvent;

	// Prevents re-enabling input while the application is quitting.
	private bool isQuitting = false;

	void Awake()
	{
		if (Instance == null)
		{
			Instance = this;
		}

		// Uses the scene camera so the canvas renders in world space.
		GameObject worldCamera = SceneCamera.Instance.gameObject;

		if (worldCamera != null)
		{
			GetComponent<Canvas>().worldCamera = worldCamera.GetComponent<Camera>();
		}

		// disable all input while this menu is open.
		StarGameManager.Instance.GetComponent<StarInputHandler>().DisableAll();
	}

	void OnApplicationQuit()
	{
		isQuitting = true;
	}

	void OnDestroy()
	{
		Instance = null;

		// enable all the starinput for when the menu goes away. We disabled all the input when
		// we originally created the menu
		if (isQuitting == false && StarGameManager.Instance != null && StarGameManager.Instance.GetComponent<StarInputHandler>() != null)
		{
			StarGameManager.Instance.GetComponent<StarInputHandler>().EnableAll();
		}

		BackKeyManager.Instance.RemoveFromStack(gameObject);
	}

	/// <summary>
	/// Loads and spawns the popup prefab; does nothing if the prefab cannot be found.
	/// </summary>
	public static void SetupDialog(StarOneTimeSaleManager.Event evt)
	{
		GameObject dialogPrefab = Resources.Load<GameObject>("HudPrefab/" + "BrandPromoCanvas");
		if (dialogPrefab == null)
			return;

		GameObject dialogInstance = GameObject.Instantiate(dialogPrefab);
		// Moving to the last sibling keeps the popup drawn above its siblings.
		dialogInstance.transform.SetAsLastSibling();
		StarBrandPromoMenu starPromoMenu = dialogInstance.GetComponent<StarBrandPromoMenu>();
		starPromoMenu.SetupDialog_(evt);
	}

	void SetupDialog_(StarOneTimeSaleManager.Event evt)
	{
		currentEvent = evt;

		SetupDialogMembers();

		BackKeyManager.Instance.AddToStack(gameObject, OnCancelButton);
	}

	private void SetupDialogMembers()
	{
		// Set the top portion
		StarEventTopImage topImage = GetComponent<StarEventTopImage>();
		if (topImage != null)
		{
			topImage.SetupDialogMembers(currentEvent.bannerInfo);
		}

		if (DescriptionText != null)
		{
			string desc = gtVariableTable.GetString(gtHelpers.Hash(currentEvent.desc));

			// A visible placeholder makes a missing localization easy to spot in game.
			if (string.IsNullOrEmpty(desc))
			{
				desc = "<missing event description>";
			}
			DescriptionText.text = desc;
		}

		// Setup image for single reward
		if (!string.IsNullOrEmpty(currentEvent.brandPromoBanner))
		{
			StarSpriteBundleLoader imageLoader = SingleRewardImage.GetComponent<StarSpriteBundleLoader>();
			if (imageLoader == null)
				imageLoader = SingleRewardImage.gameObject.AddComponent<StarSpriteBundleLoader>();

			string bundleName = "wevent";
			string fallbackEditorFilename = "Assets/Exported/wevent/source/" + currentEvent.brandPromoBanner + ".png";

			imageLoader.SetImage(bundleName, currentEvent.brandPromoBanner, fallbackEditorFilename, () =>
			{
				// Once the sprite is loaded, show it
				if (SingleRewardImage.sprite != null)
				{
					// The image is shown by setting its colour to white only once a sprite has
					// loaded.
					SingleRewardImage.color = Color.white;
				}
			}, true);
		}

		// The site button label is set only when both a label key and a link exist; otherwise the
		// label is hidden.
		if (!string.IsNullOrEmpty(currentEvent.middleButton_stringkey) && !string.IsNullOrEmpty(currentEvent.middleButton_link))
		{
			ButtonVisitSiteText.text = gtVariableTable.GetString(currentEvent.middleButton_stringkey);
		}
		else
		{
			Safe.SetActive(ButtonVisitSiteText, false);
		}

		// The 'brand_promo_options' column can take in the following values:
		//    HideStoreButton
		//    HideWebsiteButton
		//    CancelButtonLoc:string_key - this would override the "Cancel" text to be some other text for things like "View Contest Rules"   
		if (!string.IsNullOrEmpty(currentEvent.brandPromoOptions))
		{
			bool hideStore = false;
			bool hideSite = false;
			string cancelLocKey = null;

			string[] options = currentEvent.brandPromoOptions.Split(',');
			if (options != null)
			{
				foreach (string option in options)
				{
					// Options are compared in lower case; the cancel key after
					// "CancelButtonLoc:" keeps its case.
					string currentOption = option.ToLowerInvariant();
					if (currentOption == "hidestorebutton")
					{
						hideStore = true;
					}
					else if (currentOption == "hidewebsitebutton")
					{
						hideSite = true;
					}
					else if (currentOption.StartsWith("cancelbuttonloc:"))
					{
						cancelLocKey = option.Substring("cancelbuttonloc:".Length);
					}
				}
			}

			if (hideStore && hideSite)
			{
				// With both buttons hidden, Cancel moves to x = 0 so it sits alone in the centre.
				Vector3 newPos = CancelButton.transform.localPosition;
				newPos.x = 0.0f;
				CancelButton.transform.localPosition = newPos;

				ButtonGoToStore.gameObject.SetActive(false);
				ButtonVisitSite.gameObject.SetActive(false);
			}
			else if (hideStore)
			{
				// With only the store hidden, the site button takes the store button's place.
				Vector3 newPos = ButtonGoToStore.transform.localPosition;
				ButtonVisitSite.transform.localPosition = newPos;

				ButtonGoToStore.gameObject.SetActive(false);
			}
			else if (hideSite)
			{
				ButtonVisitSite.gameObject.SetActive(false);
			}

			// A localization key was found to use for the "cancel" button.
			if (!string.IsNullOrEmpty(cancelLocKey))
			{
				string locString = gtVariableTable.GetString(cancelLocKey);
				if (!string.IsNullOrEmpty(locString))
				{
					Text cancelButtonText = CancelButton.gameObject.GetComponentInChildren<Text>();
					if (cancelButtonText != null)
					{
						cancelButtonText.text = locString;
					}
				}
			}
		}
	}

	public void OnCancelButton()
	{
		Destroy(gameObject);
	}

	public void OnVisitSiteButton()
	{
		if (!string.IsNullOrEmpty(currentEvent.middleButton_link))
		{
			Application.OpenURL(currentEvent.middleButton_link);
		}
	}

	public void OnGoToStoreButton()
	{
		StarGameManager.Instance.m_storeType = StarGameManager.EStoreType.Player;
		gtGameManager.StartSceneTransition("store");
	}
}
