using UnityEngine;
using gtUnity;

// A menu of the album maker, set up from the game data each time StarMenuController.LoadMenu shows
// it (SetupMenu, with its setup string); the menu's name, its key, says which. The design menu's
// categories open the sticker packs, backgrounds and characters menus, locked at the most
// decorations of their kind (designer_variables); the sticker grid shows the stickers of the pack
// the setup string names; the other menus make a buttonPrefab under buttonParent per sticker pack,
// background, character group or contact of the group.
public class AlbumMenuSetup : MonoBehaviour
{
	public DecorationCategoryOption stickerCategory;
	public DecorationCategoryOption backgroundCategory;
	public DecorationCategoryOption characterCategory;
	public AlbumDecoOptionsMenu stickerOptions;
	public GameObject buttonPrefab;
	public Transform buttonParent;

	public string setupString { get; private set; }
	private bool m_LocksSet;

	void SetupMenu(string menuSetupString)
	{
		setupString = menuSetupString;
		StarMenuController menu = GetComponentInParent<StarMenuController>();
		if (buttonParent != null)
		{
			foreach (Transform button in buttonParent)
				Destroy(button.gameObject);
		}

		switch (name)
		{
		case "add_design":
			stickerCategory.Init(menu, "sticker_packs");
			backgroundCategory.Init(menu, "backgrounds");
			characterCategory.Init(menu, "characters");
			// Once: shown again, the categories restart their locks themselves (OnEnable).
			if (!m_LocksSet)
			{
				stickerCategory.SetLockIfCountReached<StarAlbumSticker>(DesignVariables.GetValue<int>("MaxAlbumStickers", 0));
				characterCategory.SetLockIfCountReached<StarAlbumCharacter>(DesignVariables.GetValue<int>("MaxAlbumCharacters", 0));
				m_LocksSet = true;
			}
			break;
		case "sticker_packs":
			for (int i = 0; i < gtVariableTable.ListManager.GetListSize("album_stickers:categories"); i++)
				Add<AlbumStickerCategoryButton>().Init(menu, Item("album_stickers:categories", i), Item("album_stickers:category_names", i), Item("album_stickers:category_costs", i), int.Parse(Item("album_stickers:category_levels", i)));
			break;
		case "sticker_select":
			stickerOptions.SetupOptionButtons<AlbumStickerCreateButton>(gtVariableTable.ListManager.GetList(gtHelpers.Hash("album_stickers:" + setupString)));
			break;
		case "backgrounds":
			for (int i = 0; i < gtVariableTable.ListManager.GetListSize("album_backgrounds:asset"); i++)
				Add<AlbumSetBackgroundButton>().Init(menu, Item("album_backgrounds:asset", i), Item("album_backgrounds:name", i), Item("album_backgrounds:cost", i), int.Parse(Item("album_backgrounds:level", i)));
			break;
		case "characters":
			for (int i = 0; i < (int)CharacterGroupOption.CharacterGroupType.NUM_CHARACTER_GROUPS; i++)
				Add<CharacterGroupOption>().Setup(menu, (CharacterGroupOption.CharacterGroupType)i);
			break;
		case "romantic_contacts":
		case "hangout_contacts":
			// As CharacterGroupOption counts them: hangouts are the professional contacts.
			StarContactManager.ContactDefinition.ContactType type = (name == "romantic_contacts") ? StarContactManager.ContactDefinition.ContactType.Romantic : StarContactManager.ContactDefinition.ContactType.Professional;
			foreach (StarContactManager.ContactDefinition contact in StarGameManager.Instance.GetComponent<StarContactManager>().contactsList.FindAll(c => c.type == type))
				Add<CharacterOption>().Setup(StarGameManager.Instance.GetComponent<StarNPCManager>().npcList[contact.npcIndex]);
			break;
		}
	}

	private static string Item(string list, int index)
	{
		return gtVariableTable.ListManager.GetItemAtIndex(list, index);
	}

	private T Add<T>() where T : Component
	{
		GameObject button = Instantiate(buttonPrefab);
		button.transform.SetParent(buttonParent, false);
		return button.GetComponent<T>();
	}
}
