using UnityEngine;

// One of the player's saved albums in the album maker's list; selecting it marks it with its
// border (ChooseAlbumOverlay and StarAlbumEditor take it from the selection event).
public class SelectAlbumOption : StarSelectableObj
{
	public int albumIndex;
	public PlayerSave.AlbumSave albumSave;
	public GameObject selectedBorder;

	public override void OnSelect()
	{
		selectedBorder.SetActive(true);
	}

	public override void OnDeselect()
	{
		selectedBorder.SetActive(false);
	}

	protected override StarSelectionContext CreateContext()
	{
		return null;
	}
}
