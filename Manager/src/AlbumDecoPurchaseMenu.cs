/*
 * Runs a purchase dialog for one album decoration, either a sticker pack or a background. A setup
 * method looks the item up by name in variable-table lists and stops if it is missing or costs
 * "free". Otherwise it hands the cost and a buy callback to the banner, opens the window, and
 * fills in the preview, title and description. Buying checks and spends the cost through the
 * player info, and the spend callback sets the item's "_owned" variable to 1 and closes the
 * window. The owned variable name and the current cost are shared state written by setup and read
 * by the buy path, so a setup call must come first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class AlbumDecoPurchaseMenu : MonoBehaviour {
	public GameObject purchaseWindow;
	public StarPurchaseBanner purchaseBanner;
	public StarSpriteBundleLoader previewImage;
	public Text menuTitle;
	public Text description;

	/// <summary>
	/// Name of the variable set to 1 when the purchase succeeds. It stays empty until a setup
	/// method runs, and OnClickBuy does nothing while it is empty.
	/// </summary>
	private string ownedVarName = string.Empty;

	// Instance
	private static AlbumDecoPurchaseMenu instance;
	/// <summary>
	/// Cost of the last paid item shown; null until a setup call reaches a paid item.
	/// </summary>
	private gtUnity.Manager.ChatCostItem currCost;

	public static AlbumDecoPurchaseMenu Instance {
		get { return instance; }
	}
	
	public static bool Exists() {
		return (instance != null);
	}

	/// <summary>
	/// Only the first instance to start becomes the singleton. The window always starts hidden.
	/// </summary>
	void Start() {
		if (instance == null) {
			instance = this;
		}
		
		purchaseWindow.SetActive(false);
	}
	
	void Update() {

	}
	
	void OnDestroy() {
		instance = null;
	}

	private void SetOwnedVarName(string baseIdentifier)
	{
		// append _owned to a copy of the base identifier
		ownedVarName = baseIdentifier + "_owned";
	}

	public void SetupStickerPackPreview(string stickerBundleName, UnityAction post_buy_callback = null)
	{
		SetOwnedVarName(stickerBundleName);
		previewImage.gameObject.SetActive(true);

		// Clearing to transparent before the lookup means an early return leaves an empty preview
		// rather than the previous item's image.
		previewImage.ClearImage(new Color(0f, 0f, 0f, 0f));

		// Find returns a negative index when the name is not in the category list. The same index
		// then reads the name and cost lists at that position, so those lists line up entry by
		// entry.
		int pack_idx = gtUnity.gtVariableTable.ListManager.Find("album_stickers:categories", stickerBundleName);
		if (pack_idx < 0) {
			return;
		}

		string packName = gtUnity.gtVariableTable.ListManager.GetItemAtIndex("album_stickers:category_names", pack_idx);
		string packCost = gtUnity.gtVariableTable.ListManager.GetItemAtIndex("album_stickers:category_costs", pack_idx);

		// As for backgrounds, the window only opens for a pack that is found and not free.
		if(packCost == "free") {
			return;
		}

		// The buy handler is first in the multicast delegate, so the caller's callback runs after
		// OnClickBuy returns, whether or not a spend was started.
		UnityAction purchase_callback = new UnityAction(OnClickBuy);
		if(post_buy_callback != null) {
			purchase_callback += post_buy_callback;
		}

		currCost = new gtUnity.Manager.ChatCostItem(packCost);
		purchaseBanner.SetupCost(currCost, purchase_callback);

		ShowWindow();

		// The sticker count is the size of the list named "album_stickers:" plus the bundle name,
		// looked up by its hash.
		int num_stickers = gtUnity.gtVariableTable.ListManager.GetListSize(gtHelpers.Hash("album_stickers:" + stickerBundleName));

		previewImage.SetImage(stickerBundleName, "preview");

		menuTitle.text = gtUnity.gtVariableTable.FillInString("%album_maker_buy_sticker_pack%");
		description.text = num_stickers.ToString() + " stickers";
	}

	public void SetupBackgroundPreview(string backgroundAssetName, UnityAction post_buy_callback = null)
	{
		SetOwnedVarName(backgroundAssetName);
		previewImage.gameObject.SetActive(true);

		// As for sticker packs, the window only opens after the item is found and not free.
		int background_index = gtUnity.gtVariableTable.ListManager.Find("album_backgrounds:asset", backgroundAssetName);
		if (background_index < 0) {
			return;
		}
		
		string backgroundName = gtUnity.gtVariableTable.ListManager.GetItemAtIndex("album_backgrounds:name", background_index);
		string backgroundCost = gtUnity.gtVariableTable.ListManager.GetItemAtIndex("album_backgrounds:cost", background_index);
		
		if(backgroundCost == "free") {
			return;
		}

		UnityAction purchase_callback = new UnityAction(OnClickBuy);
		if(post_buy_callback != null) {
			purchase_callback += post_buy_callback;
		}

		currCost = new gtUnity.Manager.ChatCostItem(backgroundCost);

		purchaseBanner.SetupCost(currCost, purchase_callback);

		// Here the preview is cleared only after the background is found and is not free.
		previewImage.ClearImage(new Color(0f, 0f, 0f, 0f));

		ShowWindow();

		// Background previews use the asset name as both the bundle name and the image name.
		previewImage.SetImage(backgroundAssetName, backgroundAssetName);

		menuTitle.text = gtUnity.gtVariableTable.FillInString("%album_maker_buy_background%");
		description.text = backgroundName;
	}

	/// <summary>
	/// Both guards stop a buy before any setup has reached a paid item. If CheckCost fails, nothing
	/// happens and the window stays open. The analytics event is sent as soon as the spend is
	/// requested, before its result is known.
	/// </summary>
	public void OnClickBuy()
	{
		if(string.IsNullOrEmpty(ownedVarName)) {
			return;
		}
		
		if(currCost == null) {
			return;
		}

		if(StarPlayerInfo.Instance.CheckCost(currCost) == true) {
			StarPlayerInfo.Instance.SpendCost(gtHelpers.Hash(currCost.costName), currCost.costValue, onPurchaseCallback, ownedVarName);
			StarAnalyticsEvents.SinkEvent(currCost.costName, "albumdeco", this.gameObject.name, "albumdeco", currCost.costValue, "self");
		}
	}

	/// <summary>
	/// Only a successful spend marks the item owned and closes the window; on failure the window
	/// stays up.
	/// </summary>
	void onPurchaseCallback(bool successful, object callbackObject) {
		if (successful) {
			gtUnity.gtVariableTable.SetValue(ownedVarName, 1);
			CloseWindow();
		}
	}

	/// <summary>
	/// Opening disables screen clicks and pushes the window on the back-key stack with CloseWindow
	/// as its handler, so Back closes it. CloseWindow undoes both steps.
	/// </summary>
	public void ShowWindow()
	{
		purchaseWindow.SetActive(true);

		// disable clicks
		StarGameManager.Instance.GetComponent<StarInputHandler>().DisableScreen();

		BackKeyManager.Instance.AddToStack(purchaseWindow, CloseWindow);
	}

	public void CloseWindow()
	{
		purchaseWindow.SetActive(false);
	
		// enable clicks
		StarGameManager.Instance.GetComponent<StarInputHandler>().EnableScreen();

		BackKeyManager.Instance.RemoveFromStack(purchaseWindow);
	}

}
