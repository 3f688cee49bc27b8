using System.IO;
using UnityEngine;
using UnityEngine.UI;
using gtUnity;

// The album maker's editing of one saved album. Selecting an album in the list makes it the loaded
// album and shows it on the preview image (isLoading until it is built); the decorations on the
// main image (albumTfm) are what SaveOverCurrentLoadedAlbum writes over it in the player's save.
public class StarAlbumEditor : MonoBehaviour
{
	public RawImage previewImage;

	private static int s_AlbumsLoading = 0;

	private SelectAlbumOption m_LoadedAlbum;

	public static bool isLoading
	{
		get { return s_AlbumsLoading > 0; }
	}

	public Transform albumTfm
	{
		get { return StarAlbumRenderer.Instance.mainDisplayImage.transform; }
	}

	void Start()
	{
		s_AlbumsLoading = 0;
		if (StarSelectionHandler.Exists())
		{
			StarSelectionHandler.Instance.eventHandler.AddCallback(EObjectSelection_Type.Selected, OnObjectSelected);
		}
	}

	// An album's first content is its save (StarAlbumRenderer keeps the same bytes as thumbnails).
	public static PlayerSave.AlbumSave ConvertByteArrayToAlbumCover(byte[] albumData)
	{
		using (MemoryStream stream = new MemoryStream(albumData))
		{
			return (PlayerSave.AlbumSave)StarProtoBufSerialization.PlayerSerializer.Deserialize(stream, null, typeof(PlayerSave.AlbumSave));
		}
	}

	// Selections other than an album option leave the loaded album as it is.
	void OnObjectSelected(gtEvent selectionEvent)
	{
		SelectAlbumOption albumOption = selectionEvent.UserData as SelectAlbumOption;
		if (albumOption == null)
			return;

		m_LoadedAlbum = albumOption;

		if (previewImage != null && StarAlbumRenderer.Exists())
		{
			StarAlbumRenderer.Instance.Reset();
			s_AlbumsLoading++;
			StarAlbumRenderer.Instance.RenderAlbum(albumOption.albumSave, previewImage, TextureRenderer.RenderQuality.HIGH_RES, false, null, () => s_AlbumsLoading--);
		}
	}

	/// <summary>
	/// Puts a new decoration on the album and selects it; null (a decoration that failed to be
	/// made) is ignored.
	/// </summary>
	public void AddToAlbum(GameObject decorationObject)
	{
		if (decorationObject == null)
			return;

		StarAlbumDecoration decoration = decorationObject.GetComponent<StarAlbumDecoration>();
		StarAlbumRenderer.Instance.AddToMain(decoration);

		if (StarRectTransformProxyController.Exists())
			StarRectTransformProxyController.Instance.AddProxyRectToAllDecorations(albumTfm);

		if (StarSelectionHandler.Exists())
			StarSelectionHandler.Instance.Select(decoration);
	}

	// The album has one background, behind everything; a new one fills the album's height.
	public void SetBackground(string backgroundName)
	{
		StarAlbumBackground background = albumTfm.GetComponentInChildren<StarAlbumBackground>();
		if (background == null)
		{
			GameObject backgroundObject = Instantiate(Resources.Load<GameObject>("Prefabs/Albums/AlbumBackground"));
			background = backgroundObject.GetComponent<StarAlbumBackground>();
			StarAlbumRenderer.Instance.AddToMain(background);
			background.transform.SetSiblingIndex(0);
		}

		background.albumRect = albumTfm.GetComponent<RectTransform>();
		background.SetBackgroundImage(backgroundName, true);
	}

	/// <summary>
	/// Writes the decorations of the main image, in their layer order, over the loaded album.
	/// Nothing is written while no album is loaded.
	/// </summary>
	public void SaveOverCurrentLoadedAlbum()
	{
		if (m_LoadedAlbum == null)
			return;

		// The decoration held by the widget goes back into the album first.
		if (StarWidgetController.Exists())
			StarWidgetController.Instance.DisableWidget();

		PlayerSave.AlbumSave album = new PlayerSave.AlbumSave();
		foreach (Transform child in albumTfm)
		{
			StarAlbumDecoration decoration = child.GetComponent<StarAlbumDecoration>();
			if (decoration is StarAlbumBackground)
				album.backgroundData = ((StarAlbumBackground)decoration).ProtoExport();
			else if (decoration is StarAlbumSticker)
				album.stickerDataList.Add(((StarAlbumSticker)decoration).ProtoExport());
			else if (decoration is StarAlbumText)
				album.textDataList.Add(((StarAlbumText)decoration).ProtoExport());
			else if (decoration is StarAlbumCharacter)
				album.characterDataList.Add(((StarAlbumCharacter)decoration).ProtoExport());
		}

		StarPlayerInfo.Instance.SetSavedAlbum(m_LoadedAlbum.albumIndex, album);
		m_LoadedAlbum.albumSave = album;
	}
}
