using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using AppProtos;
using gtUnity;

/// <summary>
/// Builds album covers in the album scenes: the background, stickers, texts and characters of an
/// album save are made from their prefabs (Prefabs/Albums/Album*) on an image, and the main image is
/// the album being edited. Cover files live under persistentDataPath: the player's current cover
/// (activeAlbumCover.png), the album maker's picture of the album (main_album.png) and the saved
/// covers of the album feed (AlbumThumbnails/<name>, the album save itself, for the feed offline).
/// </summary>
public class StarAlbumRenderer : MonoBehaviour
{
	private static StarAlbumRenderer s_Instance;
	public static StarAlbumRenderer Instance { get { return s_Instance; } }

	public RawImage mainDisplayImage;
	public StarSpineRenderer spineRenderer;

	// Set while the main image's decorations are being edited.
	public bool isEditing = false;

	private List<StarAlbumDecoration> m_Decorations = new List<StarAlbumDecoration>();

	public static bool Exists()
	{
		return s_Instance != null;
	}

	void Awake()
	{
		s_Instance = this;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
			s_Instance = null;
	}

	public static string GetActiveAlbumTextureFilePath()
	{
		return StarGameManager.Instance.persistentDataPath + "/activeAlbumCover.png";
	}

	public static string GetMainAlbumTextureFilePath()
	{
		return StarGameManager.Instance.persistentDataPath + "/main_album.png";
	}

	private static string GetThumbnailFolder()
	{
		return StarGameManager.Instance.persistentDataPath + "/AlbumThumbnails";
	}

	// All cover files; the cover cached on the game manager goes with them.
	public static void DeleteAllAlbumThumbnails()
	{
		if (Directory.Exists(GetThumbnailFolder()))
			Directory.Delete(GetThumbnailFolder(), true);

		File.Delete(GetActiveAlbumTextureFilePath());
		File.Delete(GetMainAlbumTextureFilePath());
		StarGameManager.Instance.ClearActiveAlbumCoverTexture();
	}

	/// <summary>
	/// Fetches the album of the player's latest song that has one and keeps its cover image (the
	/// album's second content, the first being its save) as the current cover. onDone is called
	/// whether or not there was a cover to keep, at once when offline.
	/// </summary>
	public static void DownloadAndSaveMostRecentAlbum(Action onDone)
	{
		StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.m_SongInfo.LastOrDefault(s => !string.IsNullOrEmpty(s.m_AlbumID));
		if (song == null || StarGameManager.Instance.disableNetwork)
		{
			onDone();
			return;
		}

		RestFindAlbums restCall = new RestFindAlbums(song.m_AlbumID, found =>
		{
			Album album = found.PayloadReply.albums[0];
			if (album.content.Count > 1)
			{
				File.WriteAllBytes(GetActiveAlbumTextureFilePath(), album.content[1]);
				StarGameManager.Instance.ClearActiveAlbumCoverTexture();
			}
			onDone();
		}, error =>
		{
			gtLogger.LogWarning("album", "Most recent album not found: " + error.message);
			onDone();
		});
		StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
	}

	// Takes the built decorations away.
	public void Reset()
	{
		foreach (StarAlbumDecoration decoration in m_Decorations)
		{
			if (decoration != null)
				Destroy(decoration.gameObject);
		}
		m_Decorations.Clear();
	}

	// Takes a decoration made in the album maker onto the main image, among the built ones.
	public void AddToMain(StarAlbumDecoration decoration)
	{
		decoration.transform.SetParent(mainDisplayImage.transform, false);
		decoration.transform.localPosition = Vector3.zero;
		m_Decorations.Add(decoration);
	}

	// Of the album being edited: the main image's, the one the selection widget holds included.
	public int DecorationCount(Type decorationType)
	{
		return m_Decorations.Count(d => d != null && (d.transform.parent == mainDisplayImage.transform || (StarWidgetController.Exists() && d.transform.parent == StarWidgetController.Instance.transform)) && decorationType.IsInstanceOfType(d));
	}

	public void RenderAlbumToMain(PlayerSave.AlbumSave album, bool selectable, Action finishedLoading)
	{
		// The main image shows one album: the decorations it held go first.
		foreach (StarAlbumDecoration decoration in m_Decorations.Where(d => d != null && d.transform.parent == mainDisplayImage.transform).ToList())
		{
			m_Decorations.Remove(decoration);
			Destroy(decoration.gameObject);
		}
		RenderAlbum(album, mainDisplayImage, TextureRenderer.RenderQuality.HIGH_RES, selectable, null, finishedLoading);
	}

	/// <summary>
	/// Builds the album on target and calls finishedLoading once every sticker and character has
	/// loaded; characters load only with a spine renderer. Unless selectable, the decorations are
	/// only shown. thumbnailName keeps the album save among the album feed's covers. The engine
	/// draws the built decorations as they are, so quality asks nothing more of them.
	/// </summary>
	public void RenderAlbum(PlayerSave.AlbumSave album, RawImage target, TextureRenderer.RenderQuality quality, bool selectable, string thumbnailName, Action finishedLoading)
	{
		int firstNew = m_Decorations.Count;

		if (album.backgroundData != null)
			AddDecoration<StarAlbumBackground>("AlbumBackground", target).ProtoImport(album.backgroundData);

		foreach (PlayerSave.AlbumSticker sticker in album.stickerDataList)
			AddDecoration<StarAlbumSticker>("AlbumSticker", target).ProtoImport(sticker);

		foreach (PlayerSave.AlbumText text in album.textDataList)
			AddDecoration<StarAlbumText>("AlbumText", target).ProtoImport(text);

		foreach (PlayerSave.AlbumCharacter character in album.characterDataList)
			AddDecoration<StarAlbumCharacter>("AlbumCharacter", target).ProtoImport(character);

		for (int i = firstNew; i < m_Decorations.Count; ++i)
			m_Decorations[i].enabled = selectable;

		if (!string.IsNullOrEmpty(thumbnailName))
		{
			Directory.CreateDirectory(GetThumbnailFolder());
			using (FileStream file = File.Create(GetThumbnailFolder() + "/" + thumbnailName))
			{
				StarProtoBufSerialization.PlayerSerializer.Serialize(file, album);
			}
		}

		StartCoroutine(WaitForDecorations(finishedLoading));
	}

	private T AddDecoration<T>(string prefabName, RawImage target) where T : StarAlbumDecoration
	{
		GameObject decorationObject = Instantiate(Resources.Load<GameObject>("Prefabs/Albums/" + prefabName));
		decorationObject.transform.SetParent(target.transform, false);

		T decoration = decorationObject.GetComponent<T>();
		m_Decorations.Add(decoration);
		return decoration;
	}

	private IEnumerator WaitForDecorations(Action finishedLoading)
	{
		while (m_Decorations.Any(d => (d is StarAlbumSticker && !((StarAlbumSticker)d).isDoneLoading()) || (d is StarAlbumCharacter && !((StarAlbumCharacter)d).doneLoading)))
		{
			yield return null;
		}

		if (finishedLoading != null)
			finishedLoading();
	}
}
