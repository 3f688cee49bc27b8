/*
 * Handles the album editor's navigation buttons: confirm, done, exit, previous and back. Each
 * click either loads another menu through the album menu controller or leaves the editor. Exit
 * asks for confirmation through a two-button dialog only when song_creation_level is nonzero. Each
 * frame, the confirm button is enabled only while the selected object is an album decoration.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AlbumNavigationMenu : MonoBehaviour {
	public StarAlbumMenuController albumMenu;
	public Button confirmButton;

	// Use this for initialization
	void Start() {
		// An EventTrigger is added to each named child button that exists; names that are not
		// found are skipped.
		if (transform.Find("ExitButton") != null) {
			transform.Find("ExitButton").gameObject.AddComponent<EventTrigger>();
		}
		if (transform.Find("BackButton") != null) {
			transform.Find("BackButton").gameObject.AddComponent<EventTrigger>();
		}
		if (transform.Find("PrevButton") != null) {
			transform.Find("PrevButton").gameObject.AddComponent<EventTrigger>();
		}
		if (transform.Find("DoneButton") != null) {
			transform.Find("DoneButton").gameObject.AddComponent<EventTrigger>();
		}
		if (transform.Find("ConfirmButton") != null) {
			transform.Find("ConfirmButton").gameObject.AddComponent<EventTrigger>();
		}
	}

	// Update is called once per frame
	void Update() {
		// Updated only while the button is active, and interactable only when the current
		// selection is a StarAlbumDecoration.
		if (confirmButton != null && confirmButton.gameObject.activeSelf) {
			StarSelectableObj selected_obj = StarSelectionHandler.Instance.selectedObj;
			confirmButton.interactable = (selected_obj != null) && (selected_obj as StarAlbumDecoration != null);
		}
	}

	public void OnClickConfirm()
	{
		if (StarSelectionHandler.Exists() && StarSelectionHandler.Instance.selectedObj != null) {
			StarSelectableObj selected_obj = StarSelectionHandler.Instance.selectedObj;
			if (selected_obj as StarAlbumDecoration != null) {
				StarAlbumDecoration decorationObj = selected_obj as StarAlbumDecoration;
				// The decoration's type chooses the next menu; for example, a sticker gives
				// "sticker_layer" and a text gives "edit_text".
				albumMenu.LoadMenu(decorationObj.finalMenuKey());
			}
		}
	}

	public void OnClickDone()
	{
		// Widget and selection are cleared before returning to "add_design", and background
		// movement is stopped last.
		StarWidgetController.Instance.DisableWidget();
		StarSelectionHandler.Instance.DeselectAll();

		albumMenu.LoadMenu("add_design");

		StarAlbumBackground.DisableMovement();
	}

	public void OnClickExit()
	{	
		// The exit button leaves the back-key stack before either exit path runs.
		BackKeyManager.Instance.RemoveFromStack(gameObject.transform.Find("ExitButton").gameObject);

		// At level 0 the editor is left at once. Otherwise the dialog's second button calls
		// LoadPrevLocationButton, which hides the dialog and then leaves.
		if(gtUnity.gtVariableTable.GetValue("song_creation_level") == 0) {
			StarGameManager.Instance.LoadPreviousLocation();
		}
		else {
			gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(
				gtUnity.gtVariableTable.FillInString("%cover_creator_exit_confirmation_title%"),
				gtUnity.gtVariableTable.FillInString("%cover_creator_exit_confirmation_body%"),
				gtUnity.gtVariableTable.FillInString("%general_cancel%"), 
				gtUnity.gtVariableTable.FillInString("%general_exit%"), null,
				LoadPrevLocationButton, null);
			gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
		}
	}

	public void LoadPrevLocationButton(object unused)
	{	
		gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
		StarGameManager.Instance.LoadPreviousLocation();
	}

	public void OnClickPrev()
	{
		StarAlbumBackground.DisableMovement();
		albumMenu.LoadPreviousMenu();
	}

	public void OnClickBack()
	{
		// Order matters here: the current album is saved into player data before SaveAll writes it
		// out. The renderer is then reset and taken out of edit mode before the album list loads.
		albumMenu.albumEditor.SaveOverCurrentLoadedAlbum();
		StarProtoBufSerialization.Instance.SaveAll();
		if (StarAlbumRenderer.Exists()) { StarAlbumRenderer.Instance.Reset(); }
		if (StarAlbumRenderer.Exists()) { StarAlbumRenderer.Instance.isEditing = false; }
		albumMenu.LoadMenu("select_album");
	}
}
