/*
 * Places a character in the album by rendering a Spine figure into a RawImage through the shared
 * album renderer. Setup builds it either from an NPC definition, where gender picks the prefab and
 * the NPC manager supplies the customizations, or from a prefab ID and customization table; with
 * an empty table it shows an error dialog and destroys itself. ProtoExport and ProtoImport convert
 * placement, pose and customizations to and from the PlayerSave form. OnDestroy returns the Spine
 * render data to the renderer, and SetPose changes the animation and refreshes the rendered
 * snapshot.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using gtUnity;
using gtUnity.Collections;
using gtUnity.Objects;

public class StarAlbumCharacter : StarAlbumDecoration
{
	private StarSpineComponent characterSpine;
	public RawImage spineImage;
	public string poseName;
	private static readonly string defaultPoseName = "IdleOnly";
    /// <summary>
    /// One static context is shared by every character, created on first use with an empty button
    /// list.
    /// </summary>
    public static StarSelectionContext albumCharacterContext;
	private string prefabName = string.Empty;
	/// <summary>
	/// The renderer sets this through the MarkAsLoaded callback once the figure is drawn;
	/// doneLoading reports it.
	/// </summary>
	private bool is_loaded = false;

	// what this character is wearing
	private gtHashTable<StarPlayerInfo.Customization> customizations;

	public override string finalMenuKey()
	{
		return "character_layer";
	}

	public override string selectedMenuKey()
	{
		return "choose_pose";
	}

	// Use this for initialization
	protected override void Start () 
	{
		base.Start();
	}

	// Update is called once per frame
	protected override void Update () 
	{
		base.Update();
	}

    protected override StarSelectionContext CreateContext()
    {
        if (albumCharacterContext == null)
        {
            List<ButtonContext> noButtons = new List<ButtonContext>();
            albumCharacterContext = new StarSelectionContext(true, noButtons);
        }
        return albumCharacterContext;
    }

	private void MarkAsLoaded()
	{
		is_loaded = true;
	}

	public bool doneLoading
	{
		get
		{
			return is_loaded;
		}
	}

	public override void OnDestroy()
	{
		if(StarAlbumRenderer.Exists() && StarAlbumRenderer.Instance.spineRenderer != null)
		{
			StarAlbumRenderer.Instance.spineRenderer.ReleaseSpineRenderData(characterSpine);
		}

		base.OnDestroy();
	}

	public void Setup(StarNPCManager.NPCDefinition npcDef)
	{
		string npcPrefabID = npcDef.gender == StarNPCManager.NPCDefinition.GenderType.Male ? "npc_boy" : "npc_girl";
		gtHashTable<StarPlayerInfo.Customization> customizationTable = StarGameManager.Instance.GetComponent<StarNPCManager>().GetNPCCustomizations(npcDef.index);
		Setup(npcPrefabID, customizationTable);
	}

	public void Setup(string npcPrefabID, gtHashTable<StarPlayerInfo.Customization> customizationTable)
	{
		// Destroy only takes effect at the end of the frame, so the return is what stops setup
		// from going on.
		if(customizationTable == null || customizationTable.Count == 0)
		{
			var dialogManager = gtStaticComponent<StarDialogManager>.Instance;
			dialogManager.SetupOkayDialog("%character_customization_load_error_title%", "%character_customization_load_error_body%");
			dialogManager.Show();
			
			Destroy(gameObject);
			return;
		}

		prefabName = npcPrefabID;
		poseName = defaultPoseName;

		customizations = customizationTable;

		if(StarAlbumRenderer.Exists() && StarAlbumRenderer.Instance.spineRenderer != null)
		{
			// Setup draws into the spineImage field, while ProtoImport draws into the RawImage
			// found on this object.
			characterSpine = StarAlbumRenderer.Instance.spineRenderer.RenderNewSpineToImage(prefabName, poseName, customizations, spineImage, MarkAsLoaded);
		}
	}

	public PlayerSave.AlbumCharacter ProtoExport()
	{
		PlayerSave.AlbumCharacter characterSaveData = new PlayerSave.AlbumCharacter();

		// prefab + pose data
		characterSaveData.prefabCharacterName = prefabName;
		// With no customizations an empty list is saved, and importing an empty list sets
		// customizations back to null.
		if(customizations != null)
		{
			characterSaveData.characterCustomizations = GetListCustomizationsFromHashTable(customizations);
		}
		else
		{
			characterSaveData.characterCustomizations = new PlayerSave.ListCustomizations();
		}

		// Without a RectTransform only the prefab name and customizations are filled in.
		RectTransform myRect = GetComponent<RectTransform>();
		if(myRect != null)
		{
			characterSaveData.anchoredPositionX = myRect.anchoredPosition.x;
			characterSaveData.anchoredPositionY = myRect.anchoredPosition.y;
			
			characterSaveData.sizeDeltaX = myRect.sizeDelta.x;
			characterSaveData.sizeDeltaY = myRect.sizeDelta.y;

			// Only the X scale is saved; import restores it and keeps the current Y and Z scale.
			characterSaveData.scaleX = transform.localScale.x;
			characterSaveData.rotationZ = transform.localRotation.eulerAngles.z;

			if(!string.IsNullOrEmpty(poseName))
			{
				characterSaveData.poseName = poseName;
			}
			else
			{
				characterSaveData.poseName = defaultPoseName;
			}

			characterSaveData.orderInLayer = transform.GetSiblingIndex();
		}

		return characterSaveData;
	}

	public void ProtoImport(PlayerSave.AlbumCharacter characterSaveData)
	{
		RectTransform myRect = GetComponent<RectTransform>();
		RawImage myImage = GetComponent<RawImage>();
		
		// constructing the character spine
		if(characterSaveData.characterCustomizations != null && characterSaveData.characterCustomizations.customizations != null &&
		   characterSaveData.characterCustomizations.customizations.Count > 0)
		{
			customizations = GetHashTableFromListCustomizations(characterSaveData.characterCustomizations);
		}
		else
		{
			// use defaults
			customizations = null;
		}

		prefabName = characterSaveData.prefabCharacterName;
		if(!string.IsNullOrEmpty(characterSaveData.poseName))
		{
			poseName = characterSaveData.poseName;
		}
		else
		{
			poseName = defaultPoseName;
		}

		if(StarAlbumRenderer.Exists() && StarAlbumRenderer.Instance.spineRenderer != null)
		{
			characterSpine = StarAlbumRenderer.Instance.spineRenderer.RenderNewSpineToImage(prefabName, poseName, customizations, myImage, MarkAsLoaded);
		}

		if(myRect != null)
		{
			myRect.anchoredPosition = new Vector2(characterSaveData.anchoredPositionX, characterSaveData.anchoredPositionY);
			
			myRect.sizeDelta = new Vector2(characterSaveData.sizeDeltaX, characterSaveData.sizeDeltaY);

			transform.localScale = new Vector3(characterSaveData.scaleX, transform.localScale.y, transform.localScale.z);

			transform.rotation = Quaternion.Euler(0.0f, 0.0f, characterSaveData.rotationZ);
		}
	}

	public static PlayerSave.ListCustomizations GetListCustomizationsFromHashTable(gtHashTable<StarPlayerInfo.Customization> customizationTable)
	{
		PlayerSave.ListCustomizations customizationList = new PlayerSave.ListCustomizations();
		// One entry per slot; the import side rebuilds the keys by hashing each slotName.
		foreach(int slotNameHash in customizationTable.Keys)
		{
			PlayerSave.Customization customization = customizationTable[slotNameHash].ToProtoForm();
			customizationList.customizations.Add(customization);
		}
		return customizationList;
	}

	public static gtHashTable<StarPlayerInfo.Customization> GetHashTableFromListCustomizations(PlayerSave.ListCustomizations customizationsList)
	{
		gtHashTable<StarPlayerInfo.Customization> customizationsTable = new gtHashTable<StarPlayerInfo.Customization>();

		foreach(PlayerSave.Customization customization in customizationsList.customizations)
		{
			customizationsTable.Add(gtHelpers.Hash(customization.slotName), new StarPlayerInfo.Customization(customization));
		}

		return customizationsTable;
	}

	public void SetPose(string poseAnimationName)
	{
		poseName = poseAnimationName;
		// Requires characterSpine from an earlier Setup or ProtoImport that reached the renderer;
		// otherwise it is null here.
		characterSpine.SetAnimationType(poseAnimationName);

		StarAlbumRenderer.Instance.spineRenderer.UpdateSpineSnapshot(characterSpine, null);
	}
}
