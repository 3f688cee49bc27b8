/*
 * Keeps a sprite lookup, m_UISprites, keyed by lowercased name and filled from the ui_0 atlas for
 * the device's resolution, and caches the SceneHudCanvas prefab. Start fills it from Resources;
 * the SetupUI load-stage coroutine first tries the UI.1x or UI.2x asset bundle and falls back to
 * Resources, then advances the load stage. StarUIImage reads the lookup, so images are only
 * replaced once it is filled.
 */
using gtUnity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StarSharedAssetLoader : MonoBehaviour
{
	[HideInInspector]
	public Sprite[] m_SharedSpritesList;

	[HideInInspector]
	public Dictionary<string, Sprite> m_UISprites = new Dictionary<string, Sprite>();

	private GameObject sceneHudCanvasPrefab;

	/// <summary>
	/// Loads and caches the prefab on first access, so it works even before Start has run.
	/// </summary>
	public GameObject SHCPrefab
	{
		get
		{
			if (this.sceneHudCanvasPrefab == null)
			{
				this.sceneHudCanvasPrefab = Resources.Load<GameObject>("HudPrefab/SceneHudCanvas");
			}
			return this.sceneHudCanvasPrefab;
		}
	}

	private void Start()
	{
		if (this.sceneHudCanvasPrefab == null)
		{
			this.sceneHudCanvasPrefab = Resources.Load<GameObject>("HudPrefab/SceneHudCanvas");
		}
		Sprite[] sprites = null;
		string atlasPath = "ui/";
		if (gtHelpers.GetIs2xDevice())
		{
			atlasPath += "source_2x/";
		}
		else
		{
			atlasPath += "source/";
		}
		atlasPath += "ui_0";
		// The path becomes "ui/source_2x/ui_0" on 2x devices and "ui/source/ui_0" otherwise.
		sprites = Resources.LoadAll<Sprite>(atlasPath);
		if (sprites != null)
		{
			for (int i = 0; i < sprites.Length; i++)
			{
				// Lowercased keys make lookups case-insensitive; when two sprites share a name
				// apart from case, the first one added is kept.
				if (!this.m_UISprites.ContainsKey(sprites[i].name.ToLower()))
				{
					this.m_UISprites.Add(sprites[i].name.ToLower(), sprites[i]);
				}
			}
		}
	}

	public IEnumerator SetupUI()
	{
		string localAssetURL = string.Empty;
		// This URL form points at a file inside an Android APK's assets folder; when no bundle can
		// be read, assetBundle is null and the Resources atlas is used.
		localAssetURL = "jar:file://" + Application.dataPath + "!/assets/";
		if (gtHelpers.GetIs2xDevice())
		{
			localAssetURL += "UI.2x";
		}
		else
		{
			localAssetURL += "UI.1x";
		}
		WWW uiWWW = new WWW(localAssetURL);
		yield return uiWWW;
		Sprite[] UISpritesList = null;
		if (uiWWW.assetBundle != null)
		{
			UISpritesList = uiWWW.assetBundle.LoadAssetWithSubAssets<Sprite>("ui_0");
		}
		else
		{
			string t_AtlasPath = "ui/";
			if (gtHelpers.GetIs2xDevice())
			{
				t_AtlasPath += "source_2x/";
			}
			else
			{
				t_AtlasPath += "source/";
			}
			t_AtlasPath += "ui_0";
			UISpritesList = Resources.LoadAll<Sprite>(t_AtlasPath);
		}
		if (UISpritesList != null)
		{
			for (int i = 0; i < UISpritesList.Length; i++)
			{
				// Sprites that Start has already added are skipped, so the bundle cannot replace
				// them.
				if (!this.m_UISprites.ContainsKey(UISpritesList[i].name.ToLower()))
				{
					this.m_UISprites.Add(UISpritesList[i].name.ToLower(), UISpritesList[i]);
				}
			}
		}
		StarProjectLoadScene.NextLoadStage(null);
		yield break;
	}
}
