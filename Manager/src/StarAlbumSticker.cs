/*
 * A sticker decoration on an album: an image from a sprite bundle that can be saved to and
 * restored from a PlayerSave.AlbumSticker. SetImage assigns a sprite directly and sizes the width
 * to the sprite's aspect ratio. ProtoImport instead loads the sprite by bundle and name through an
 * added bundle loader, then restores position, rotation, size and flip. isDoneLoading reports
 * ready once a sprite is set or the loader finishes.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarAlbumSticker : StarAlbumDecoration
{
	private Image decorationImage;
	public string stickerPackName;
	public string stickerName;

	/// <summary>
	/// One context with no buttons is shared by every sticker and created on the first request.
	/// </summary>
	public static StarSelectionContext stickerContext = null;
	private StarSpriteBundleLoader myBundleLoader;

	public override string finalMenuKey() { return "sticker_layer"; }
	public override string selectedMenuKey() { return "sticker_select"; }

	protected override void Awake()
	{
		base.Awake();

		decorationImage = GetComponent<Image>();
	}

	protected override void Start()
	{
		base.Start();
	}

	protected override void Update()
	{
		base.Update();
	}

	protected override StarSelectionContext CreateContext()
	{
		if (stickerContext == null) {
			stickerContext = new StarSelectionContext(true, new System.Collections.Generic.List<ButtonContext>() {});
		}
		return stickerContext;
	}

	public void SetImage(Sprite newSprite, string sticker_pack_name)
	{
		// The pack name also serves as the selected-menu setup string.
		selectedMenuSetupString = sticker_pack_name;
		stickerPackName = sticker_pack_name;
		stickerName = newSprite.name;

		if (decorationImage == null) {
			decorationImage = GetComponent<Image>();
		}

		decorationImage.sprite = newSprite;

		SizeWidthToMatchRectAspectRatio(newSprite.rect);
	}

	public void SizeWidthToMatchRectAspectRatio(Rect matchRect)
	{
		RectTransform myRectTransform = GetComponent<RectTransform>();

		if (myRectTransform != null) {
			// Height is kept and width becomes height times the sprite's aspect ratio; for
			// example, height 100 with a 200×50 sprite gives a width of 400.
			float newWidth = myRectTransform.sizeDelta.y * (matchRect.width / matchRect.height);
			myRectTransform.sizeDelta = new Vector2(newWidth, myRectTransform.sizeDelta.y);
		}
	}

	private float getRelativeSizeToParentRect(RectTransform child_rt)
	{
		return 0f;
	}

	/// <summary>
	/// Only the x scale is saved, which keeps a horizontal flip. orderInLayer is the sibling index.
	/// </summary>
	public PlayerSave.AlbumSticker ProtoExport()
	{
		RectTransform myRectTransform = gameObject.GetComponent<RectTransform>();

		return new PlayerSave.AlbumSticker {
			bundleName = stickerPackName,
			stickerName = stickerName,
			sizeDeltaX = myRectTransform.sizeDelta.x,
			sizeDeltaY = myRectTransform.sizeDelta.y,
			rotationZ = myRectTransform.rotation.eulerAngles.z,
			anchoredPositionX = myRectTransform.anchoredPosition.x,
			anchoredPositionY = myRectTransform.anchoredPosition.y,
			orderInLayer = transform.GetSiblingIndex(),
			scaleX = transform.localScale.x
		};
	}

	public void ProtoImport(PlayerSave.AlbumSticker savedSticker)
	{
		RectTransform myRectTransform = gameObject.GetComponent<RectTransform>();

		// Each import adds another loader component and keeps it for isDoneLoading.
		StarSpriteBundleLoader bundleLoader = gameObject.AddComponent<StarSpriteBundleLoader>();
		myBundleLoader = bundleLoader;

		stickerPackName = savedSticker.bundleName;
		selectedMenuSetupString = stickerPackName;
		stickerName = savedSticker.stickerName;

		bundleLoader.SetImage(savedSticker.bundleName, savedSticker.stickerName);

		myRectTransform.anchoredPosition = new Vector2(savedSticker.anchoredPositionX, savedSticker.anchoredPositionY);
		myRectTransform.rotation = Quaternion.Euler(0, 0, savedSticker.rotationZ);
		myRectTransform.sizeDelta = new Vector2 (savedSticker.sizeDeltaX, savedSticker.sizeDeltaY);

		// Only the x scale is restored; y and z keep their current values.
		transform.localScale = new Vector3(savedSticker.scaleX, transform.localScale.y, transform.localScale.z);
	}

	public bool isDoneLoading()
	{
		// With no sprite yet, readiness comes from the loader added by ProtoImport. Without a
		// loader it is false.
		if (decorationImage == null || decorationImage.sprite == null) {
			if (myBundleLoader != null) {
				return myBundleLoader.isDoneLoading;
			}
			else {
				return false;
			}
		}
		return true;
	}
}
