/*
 * An overlay of buttons shown over the album list while an album option is selected. It listens
 * for selection events, shows its children only when the selection's user data is a
 * SelectAlbumOption, and remembers that option. Edit renders the chosen album into the main editor
 * view and switches to the design menu. Use makes it the active album, uploads it with the current
 * song when one exists, and returns to the previous location. Both buttons do nothing while the
 * editor is loading.
 */
using System.IO;
using UnityEngine;

public class ChooseAlbumOverlay : MonoBehaviour {
    public StarAlbumMenuController albumMenu;

    /// <summary>
    /// Set by the latest Start call; the static Show and Hide do nothing before that.
    /// </summary>
    static private ChooseAlbumOverlay _instance;
    private SelectAlbumOption currAlbumSelection;

    public GameObject useCoverButton;

    public static void Show()
    {
        if(_instance != null) {
			_instance.SetChildrenActive(true);
        }
    }

    public static void Hide()
    {
		if(_instance != null) {
			_instance.SetChildrenActive(false);
        }
    }

    /// <summary>
    /// The selection callback is registered only if the selection handler exists at start, and the
    /// children always start hidden.
    /// </summary>
    void Start() {
		_instance = this;
        if(StarSelectionHandler.Exists()) {
			StarSelectionHandler.Instance.eventHandler.AddCallback(gtUnity.EObjectSelection_Type.Selected, OnObjectSelected);
        }
		SetChildrenActive(false);
    }

    void Update() {

    }

    /// <summary>
    /// Fake button handlers
    /// </summary>
    public void EditCover()
    {
        if(StarAlbumRenderer.Exists() && !StarAlbumEditor.isLoading) {
			albumMenu.LoadMenu("add_design");
            StarAlbumRenderer.Instance.isEditing = true;
            // AddWidgets is passed to the render call so that proxy rects are added to the album's
            // decorations.
            StarAlbumRenderer.Instance.RenderAlbumToMain(currAlbumSelection.albumSave, true, AddWidgets);
			SetChildrenActive(false);
        }
    }

    public void UseCover()
    {
        if(!StarAlbumEditor.isLoading) {
            // Sets the active album by index, upserts it as the current song's album, when a song is
            // under way (its save, then the album maker's picture of it when there is one), to be
            // published, then leaves the editor.
            gtUnity.gtVariableTable.SetValue("active_album_index", currAlbumSelection.albumIndex);
            StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.GetCurrentSong();
            if (song != null) {
                // The album record copies the song's id, name and bracket weight, its projected
                // sales cast to int, and the player's base sales.
                AppProtos.Album album = new AppProtos.Album { id = song.m_AlbumID, songName = song.m_SongName, bracketWeight = song.m_BracketWeight, projectSales = (int)song.ClientSideProjectSales, baseSales = StarSongSales.GetPlayerBaseSales() };
                MemoryStream save = new MemoryStream();
                // The content list gets the serialized save first and then, if the file exists,
                // the rendered texture bytes, so it holds one or two entries.
                StarProtoBufSerialization.PlayerSerializer.Serialize(save, currAlbumSelection.albumSave);
                album.content.Add(save.ToArray());
                if (File.Exists(StarAlbumRenderer.GetMainAlbumTextureFilePath()))
                    album.content.Add(File.ReadAllBytes(StarAlbumRenderer.GetMainAlbumTextureFilePath()));
                // The upload coroutine runs on the game manager rather than on this overlay.
                StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(new RestUpsertAlbums(album, PublishAlbumsProcess.PublishAlbum, null)));
            }
            StarGameManager.Instance.LoadPreviousLocation();
        }
    }

    public void ShareCover()
    {
    }

	/// <summary>
	/// Object selection event callbacks
	/// </summary>
    public void OnObjectSelected(gtUnity.gtEvent selectionEvent)
    {
		// Any selection whose data is not an album option hides the overlay, but the last chosen
		// album is kept.
		bool show = ((selectionEvent.UserData != null) && (selectionEvent.UserData is SelectAlbumOption));

		SetChildrenActive(show);

		if (show)
        {
            currAlbumSelection = (selectionEvent.UserData as SelectAlbumOption);
        }
    }

	// Set all children to be active/inactive.
	private void SetChildrenActive(bool isActive)
    {
		foreach (Transform buttonTfm in transform)
        {
            buttonTfm.gameObject.SetActive(isActive);
        }

		// The Use button is shown only while song_creation_level is nonzero. This line runs after
		// the loop, so its value is the one that holds if the button is also a child.
		useCoverButton.SetActive(isActive && shouldShowUseButton());
    }

    void AddWidgets()
    {
        if(StarRectTransformProxyController.Exists()) {
            StarRectTransformProxyController.Instance.AddProxyRectToAllDecorations(albumMenu.albumEditor.albumTfm);
        }
    }

    private bool shouldShowUseButton()
    {
        return !(gtUnity.gtVariableTable.GetValue("song_creation_level") == 0);
    }
}
