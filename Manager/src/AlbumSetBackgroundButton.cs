/*
 * Drives one thumbnail button in the album background picker. Init stores the asset and display
 * names, loads the thumbnail, reads the cost ("free" means no cost) and the level requirement,
 * then sets up the banner. The banner shows a level lock, a price with a buy callback, or the
 * owned name, and the button is clickable only in the owned case. Ownership and the current
 * background are read from the shared variable table, and Update syncs the selection border with
 * that table every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlbumSetBackgroundButton : MonoBehaviour
{
	public StarPurchaseBanner buyBanner;
	public Button thisButton;
	public Image thumbnail;
	public GameObject selected_border;

	private StarMenuController menuController;
	private string assetName;
	private string displayName;
	private gtUnity.Manager.ChatCostItem backgroundCost;
	/// <summary>
	/// 999 keeps the button level-locked for players below it until Init sets the real level.
	/// </summary>
	private int unlockLevel = 999;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		bool selected = isSelected();
		if(selected && !selected_border.activeSelf)
		{
			selected_border.SetActive(true);
		}
		else if(!selected && selected_border.activeSelf)
		{
			selected_border.SetActive(false);
		}
	}

	private bool isLocked()
	{
		return StarPlayerInfo.Instance.m_CurLevel < unlockLevel;
	}

	private void setOwned()
	{
		gtUnity.gtVariableTable.SetValue(assetName + "_owned", 1);
	}

	private bool isOwned()
	{
		return gtUnity.gtVariableTable.GetValue(assetName + "_owned") == 1;
	}

	private bool isSelected()
	{
		// StarAlbumBackground.SetBackgroundImage stores the hash of the chosen image name under
		// this key, so equal hashes mean this button's background is in use.
		return gtUnity.gtVariableTable.GetValue("current_album_background") == gtHelpers.Hash(assetName);
	}

	private void UpdateBuyBanner()
	{
		// The level check comes first, so a paid background the player cannot reach yet shows its
		// level and not its price.
		if(isLocked())
		{
			thisButton.interactable = false;
			buyBanner.gameObject.SetActive(true);
			buyBanner.SetupLevelLock(unlockLevel);
			return;
		}
		else if(backgroundCost != null && !isOwned())
		{
			thisButton.interactable = false;
			buyBanner.gameObject.SetActive(true);
			buyBanner.SetupCost(backgroundCost, OnClickBuy);
			return;
		}
		else
		{
			thisButton.interactable = true;
			buyBanner.gameObject.SetActive(true);
			buyBanner.SetOwned(displayName);
			return;
		}
	}

	public void Init(StarMenuController menu_controller, string bg_assetname, string bg_displayname, string bg_cost, int requiredLvl)
	{
		menuController = menu_controller;
		assetName = bg_assetname;
		displayName = bg_displayname;
		string bundlePath = "Images/AlbumBackgrounds/Thumbnails/{0}_thumb";

		StarSpriteBundleLoader imageLoader = GetComponentInChildren<StarSpriteBundleLoader>();
		if(imageLoader != null)
		{
			imageLoader.SetImage("album_thumbnails", assetName+"_thumb", null);
		}

		if(bg_cost == "free")
		{
			backgroundCost = null;
		}
		else
		{
			backgroundCost = new gtUnity.Manager.ChatCostItem(bg_cost);
		}

		unlockLevel = requiredLvl;

		UpdateBuyBanner();
	}

	public void OnClick()
	{
		StarAlbumMenuController menuCtrl = null;
		
		// Hiccup, assuming we are at set bg menu
		if(menuController != null && menuController is StarAlbumMenuController)
		{
			menuCtrl = menuController as StarAlbumMenuController;
		}

		if(menuCtrl != null)
		{
			if(menuCtrl.albumEditor != null)
			{
				menuCtrl.albumEditor.SetBackground(assetName);
			}
		}
	}

	public void OnClickBuy()
	{
		if(backgroundCost == null)
		{
			return;
		}

		if(AlbumDecoPurchaseMenu.Exists())
		{
			// UpdateBuyBanner is handed to the purchase preview as its callback.
			AlbumDecoPurchaseMenu.Instance.SetupBackgroundPreview(assetName, UpdateBuyBanner);
		}
	}
}
