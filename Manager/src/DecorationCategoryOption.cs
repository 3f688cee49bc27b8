/*
 * A button for one decoration category in the album editor menu. Init stores the menu to open and
 * fills in the title and icon from keys built from it; for example, key "sticker" reads
 * "%sticker_menu_title%" and icon "sticker_icon". SetLockIfCountReached starts a loop that locks
 * the button whenever the renderer holds at least the given number of decorations of one type. A
 * locked click shows a max-decorations dialog instead of opening the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DecorationCategoryOption : MonoBehaviour {
	public Text titleText;
	public Image displayImage;
	public StarSpriteBundleLoader spriteLoader;
	/// <summary>
	/// Public, but once a limit is set the lock loop overwrites it every 0.2 seconds.
	/// </summary>
	public bool locked;

	private StarMenuController menuController;
	private string menuKey;
	private int maxItemCount;
	private System.Type savedType;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	// Hiding the menu (LoadMenu) stops the lock loop; it runs again when the menu is shown.
	void OnEnable () {
		// Restarts only if a limit type was set earlier.
		if (savedType != null) {
			StartCoroutine(updateLockedStatus());
		}
	}

	public void Init(StarMenuController albumMenu, string nextMenuKey)
	{
		// Cache stuff
		menuController = albumMenu;
		menuKey = nextMenuKey;

		// Set the text and images
		if (titleText != null) {
			titleText.text = gtUnity.gtVariableTable.FillInString("%" + nextMenuKey + "_menu_title%");
		}
		
		if (spriteLoader != null) {
			spriteLoader.SetImage("album_icons", nextMenuKey + "_icon");
		}
	}

	public void SetLockIfCountReached<T>(int maxCount) where T : StarAlbumDecoration
	{
		// Without a renderer no limit is recorded, so the button never locks.
		if(!StarAlbumRenderer.Exists()) {
			return;
		}

		maxItemCount = maxCount;
		savedType = typeof(T);
		StartCoroutine(updateLockedStatus());
	}

	public void OnClick()
	{
		if (!locked) {
			if (menuController != null) {
				menuController.LoadMenu(menuKey);
			}
		}
		else {
			if(gtUnity.Objects.gtStaticComponent<StarDialogManager>.Exists()) {
				gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(
					gtUnity.gtVariableTable.FillInString("%album_maker_max_decorations_title%"),
					gtUnity.gtVariableTable.FillInString("%album_maker_max_decorations_body%"),
					-1, -1.0f, null);
				gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
			}
		}

	}

	public IEnumerator updateLockedStatus()
	{
		while(true) {
			// only update intermittently
			yield return null;

			UpdateLock();

			yield return new WaitForSeconds(0.2f);
		}
	}

	private void UpdateLock()
	{
		// For example, with a maximum of 5, five decorations lock the button and four unlock it. A
		// locked button is tinted gray.
		locked = (StarAlbumRenderer.Instance.DecorationCount(savedType) >= maxItemCount);

		if(displayImage != null) {
			displayImage.color = locked ? Color.gray : Color.white;
		}
	}
}
