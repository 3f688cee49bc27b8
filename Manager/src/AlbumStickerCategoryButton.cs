/*
 * Drives one sticker pack button in the pack list. It uses the same lock, price or owned banner
 * logic as the background button, keyed by the category name. A click stores the pack's display
 * text in "sticker_pack_name" and opens the "sticker_select" menu with the category name as its
 * setup string. Buying opens the purchase preview for the pack.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity;

public class AlbumStickerCategoryButton : MonoBehaviour
{
	public Text categoryNameUI;
	public StarPurchaseBanner buyBanner;
	public Button thisButton;
	private StarMenuController menuController;
	private string categoryName;
	private gtUnity.Manager.ChatCostItem stickerPackCost;
	private string displayName;
	/// <summary>
	/// Stays 999 until Init supplies the pack's required level.
	/// </summary>
	private int unlockLevel = 999;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	private bool isLocked()
	{
		return StarPlayerInfo.Instance.m_CurLevel < unlockLevel;
	}

	private void setOwned()
	{
		gtUnity.gtVariableTable.SetValue(categoryName + "_owned", 1);
	}

	private bool isOwned()
	{
		return gtUnity.gtVariableTable.GetValue(categoryName + "_owned") == 1;
	}

	private void UpdateBuyBanner()
	{
		if(isLocked())
		{
			thisButton.interactable = false;
			buyBanner.gameObject.SetActive(true);
			buyBanner.SetupLevelLock(unlockLevel);
			return;
		}
		else if(stickerPackCost != null && !isOwned())
		{
			thisButton.interactable = false;
			buyBanner.gameObject.SetActive(true);
			buyBanner.SetupCost(stickerPackCost, OnClickBuy);
			return;
		}
		else
		{
			// This branch does not activate the banner, so it keeps whatever active state it
			// already had.
			thisButton.interactable = true;
			buyBanner.SetOwned(displayName);
			return;
		}
	}

	public void Init(StarMenuController menu_controller, string category_name, string display_name, string category_cost, int requiredLvl)
	{
		menuController = menu_controller;
		categoryName = category_name;
		categoryNameUI.text = display_name;
		displayName = display_name;
		// Only the exact string "free" means no cost; any other string is parsed as a
		// ChatCostItem.
		if(category_cost == "free")
		{
			stickerPackCost = null;
		}
		else
		{
			stickerPackCost = new gtUnity.Manager.ChatCostItem(category_cost);
		}

		unlockLevel = requiredLvl;

		StarSpriteBundleLoader imageLoader = GetComponentInChildren<StarSpriteBundleLoader>();
		if(imageLoader != null)
		{
			imageLoader.SetImage("stickerpack_icons", category_name + "_icon", null);
		}

		UpdateBuyBanner();
	}

	public void OnClick()
	{
		// categoryNameUI.text holds the display name that Init wrote.
		gtUnity.gtVariableTable.SetString("sticker_pack_name", categoryNameUI.text);
		menuController.LoadMenu("sticker_select", categoryName);
	}

	public void OnClickBuy()
	{
		if(stickerPackCost == null)
		{
			return;
		}

		if(AlbumDecoPurchaseMenu.Exists())
		{
			AlbumDecoPurchaseMenu.Instance.SetupStickerPackPreview(categoryName, UpdateBuyBanner);
		}
	}
}
