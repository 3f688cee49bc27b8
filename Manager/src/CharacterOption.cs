/*
 * One selectable NPC in the album's character list. Setup from an NPC definition derives the
 * prefab id from gender, fetches that NPC's customizations by index, and stores them with the full
 * name. Clicking instantiates the album character prefab, adds it to the album editor, and
 * configures it with the stored id and customizations.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterOption : MonoBehaviour {
	public Text characterName;

	// internal data
	private string npcPrefabID;
	private gtUnity.Collections.gtHashTable<StarPlayerInfo.Customization> customizationTable;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Setup(StarNPCManager.NPCDefinition npcDefinition)
	{
		// A null definition leaves the option unset.
		if (npcDefinition != null) {
			string npc_prefab_id = (npcDefinition.gender == StarNPCManager.NPCDefinition.GenderType.Male) ? "npc_boy" : "npc_girl";
			gtUnity.Collections.gtHashTable<StarPlayerInfo.Customization> customizations = StarGameManager.Instance.GetComponent<StarNPCManager>().GetNPCCustomizations(npcDefinition.index);
			Setup(npc_prefab_id, npcDefinition.GetFullName(), customizations);
		}
	}

	public void Setup(string npc_prefab_id, string display_name, gtUnity.Collections.gtHashTable<StarPlayerInfo.Customization> customizations)
	{
		npcPrefabID = npc_prefab_id;
		characterName.text = display_name;
		// The name is always shown in black.
		characterName.color = Color.black;
		customizationTable = customizations;
	}

	/// <summary>
	/// Setup must run first; otherwise the new character gets a null prefab id and customization
	/// table.
	/// </summary>
	public void OnClick()
	{
		StarAlbumMenuController albumMenu = StarAlbumMenuController.Instance;
		if (albumMenu != null) {

			GameObject albumCharPrefab = Resources.Load<GameObject>("Prefabs/Albums/AlbumCharacter");
			if (albumCharPrefab == null) {
				return;
			}
			GameObject newAlbumChar = GameObject.Instantiate(albumCharPrefab);
			
			if (albumMenu.albumEditor != null) {
				albumMenu.albumEditor.AddToAlbum(newAlbumChar);
				StarAlbumCharacter newAlbumCharComponent = newAlbumChar.GetComponent<StarAlbumCharacter>();
				
				if(newAlbumCharComponent != null) {
					newAlbumCharComponent.Setup(npcPrefabID, customizationTable);
				}
			}
		}
	}
}
