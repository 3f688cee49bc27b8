/*
 * Grid button for one sticker of a pack. Setup loads the sticker image from the bundle named by
 * the nearest AlbumMenuSetup's setup string. A click either reskins the sticker selected in the
 * editor with the loaded sprite, or creates a new AlbumSticker with that sprite and adds it to the
 * album.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlbumStickerCreateButton : AlbumDecoCreateButton
{
	public StarSpriteBundleLoader imageLoader;
	private string bundleName;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// In the sticker grid: a sticker of the pack its menu shows.
	public override void Setup(string optionName)
	{
		imageLoader = GetComponentInChildren<StarSpriteBundleLoader>();
		// Needs an AlbumMenuSetup on this object or a parent; without one, GetComponentInParent
		// returns null and reading setupString throws.
		SetImage(GetComponentInParent<AlbumMenuSetup>().setupString, optionName);
	}

	public void SetImage(string bundle_name, string sticker_name)
	{
		bundleName = bundle_name;
		imageLoader.SetImage(bundle_name, sticker_name, null, null, true);
	}

	private Sprite getLoadedSprite()
	{
		// The sprite is read from the loader's Image, so a click before loading ends copies
		// whatever that Image shows at the time.
		Image imageComp = imageLoader.GetComponent<Image>();
		return imageComp.sprite;
	}

	public void OnClick()
	{
		if(StarSelectionHandler.Exists() && StarSelectionHandler.Instance.selectedObj is StarAlbumSticker)
		{
			StarAlbumSticker sticker = StarSelectionHandler.Instance.selectedObj as StarAlbumSticker;
			sticker.SetImage(getLoadedSprite(), bundleName);
		}
		else
		{
			if(StarAlbumMenuController.Exists())
			{
				StarAlbumMenuController.Instance.albumEditor.AddToAlbum(CreateDecoration());
			}
		}
	}

	public GameObject CreateDecoration()
	{
		// Any exception while loading or instantiating makes this return null, and that null goes
		// on to AddToAlbum.
		try
		{
			var albumStickerPrefab = Resources.Load<GameObject>("Prefabs/Albums/AlbumSticker");
			var createdSticker = Instantiate(albumStickerPrefab);
			StarAlbumSticker sticker = createdSticker.GetComponent<StarAlbumSticker>(); 
			sticker.SetImage(getLoadedSprite(), bundleName);

			return createdSticker;
		}
		catch
		{
			return null;
		}
	}
}
