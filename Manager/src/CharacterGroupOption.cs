/*
 * Drives one button in the album's character-group list: player, romantic or hangout. Setup picks
 * a label, an icon from the "album_icons" bundle and a click handler for the group. For the two
 * contact groups it also caches how many contacts of the matching type exist. Clicking the player
 * option adds a character built from the player's own customizations to the album. The contact
 * options open a contact menu, or show an okay dialog when the cached count is zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterGroupOption : MonoBehaviour {
	/// <summary>
	/// NUM_CHARACTER_GROUPS gives the number of groups. Setup has no case for it, so that value
	/// leaves the text and callback unchanged and requests an icon with an empty name.
	/// </summary>
	public enum CharacterGroupType {
		PLAYER,
		ROMANTIC,
		HANGOUTS,
		NUM_CHARACTER_GROUPS
	};

	public Text optionText;
	public StarSpriteBundleLoader spriteLoader;

	private StarMenuController menuController;
	private System.Action clickCallback;
	/// <summary>
	/// Read only in Setup and never refreshed; it stays 0 when the contact manager is missing.
	/// </summary>
	private int contactCount;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Setup(StarMenuController menu_controller, CharacterGroupType group_type)
	{
		menuController = menu_controller;

		string icon_file_name = string.Empty;
		StarContactManager contact_manager = StarGameManager.Instance.GetComponent<StarContactManager>();
		switch (group_type) {
		case CharacterGroupType.PLAYER:
			clickCallback = SelectPlayerOption;
			optionText.text = "YOU";
			icon_file_name = "you_icon";
			break;
		case CharacterGroupType.ROMANTIC:
			clickCallback = SelectRomanticOption;
			optionText.text = "ROMANTIC";
			icon_file_name = "romantic_icon";
			if(contact_manager != null) {
				contactCount = contact_manager.NumContactsOfType(StarContactManager.ContactDefinition.ContactType.Romantic);
			}
			break;
		case CharacterGroupType.HANGOUTS:
			clickCallback = SelectHangoutsOption;
			optionText.text = "HANGOUT";
			icon_file_name = "hangouts_icon";
			// The hangout group counts contacts of the Professional type.
			if(contact_manager != null) {
				contactCount = contact_manager.NumContactsOfType(StarContactManager.ContactDefinition.ContactType.Professional);
			}
			break;
		}

		spriteLoader.SetImage("album_icons", icon_file_name);
	}

	public void OnClick()
	{
		// A click before Setup does nothing, because the callback is still null.
		if (clickCallback != null) {
			clickCallback();
		}
	}

	void SelectPlayerOption()
	{
		gtUnity.Collections.gtHashTable<StarPlayerInfo.Customization> customizations = StarPlayerInfo.Instance.m_PlayerCustomizations;
		// The prefab id is npc_boy or npc_girl, chosen from the player's gender flag.
		string npc_prefab_id = StarPlayerInfo.Instance.m_isBoy ? "npc_boy" : "npc_girl";

		StarAlbumMenuController albumMenu = StarAlbumMenuController.Instance;
		if (albumMenu != null) {
		
			GameObject albumCharPrefab = Resources.Load<GameObject>("Prefabs/Albums/AlbumCharacter");
			if (albumCharPrefab == null) {
				return;
			}
			GameObject newAlbumChar = GameObject.Instantiate(albumCharPrefab);

			// AddToAlbum places the new object in the album before its component is set up with
			// the prefab id and customizations.
			if (albumMenu.albumEditor != null) {
				albumMenu.albumEditor.AddToAlbum(newAlbumChar);
				StarAlbumCharacter newAlbumCharComponent = newAlbumChar.GetComponent<StarAlbumCharacter>();

				if(newAlbumCharComponent != null) {
					newAlbumCharComponent.Setup(npc_prefab_id, customizations);
				}
			}
		}
	}

	void SelectRomanticOption()
	{
		// A contact menu opens only when there is a controller and a nonzero count; otherwise the
		// shared "no contacts" dialog is shown.
		if (menuController != null && contactCount > 0) {
			menuController.LoadMenu("romantic_contacts");
		} else {
			gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(
				gtUnity.gtVariableTable.FillInString("%no_contacts_of_type_title%"), 
				gtUnity.gtVariableTable.FillInString("%no_contacts_of_type_body%"),
				-1, -1.0f, null
				);
			gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
		}
	}
	
	void SelectHangoutsOption()
	{
		if (menuController != null && contactCount > 0) {
			menuController.LoadMenu("hangout_contacts");
		} else {
			gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(
				gtUnity.gtVariableTable.FillInString("%no_contacts_of_type_title%"), 
				gtUnity.gtVariableTable.FillInString("%no_contacts_of_type_body%"),
				-1, -1.0f, null
				);
			gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
		}
	}
	
	void SelectVIPOption()
	{
		if (menuController != null) {
			menuController.LoadMenu("vip_contacts");
		}
	}

}
