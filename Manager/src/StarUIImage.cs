/*
 * Gives an Image the sprite of the same name, matched case-insensitively, from the
 * StarSharedAssetLoader on the game manager. It runs in edit mode too, but there Start only caches
 * the Image and RectTransform. SwapSprite sets a flag so that a later Start leaves the swapped
 * sprite in place.
 */
using gtUnity;
using System;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class StarUIImage : MonoBehaviour
{
	public string m_SpriteName;

	[HideInInspector]
	public bool m_isLocalized;

	[HideInInspector]
	public Image m_ImageComponent;

	[HideInInspector]
	public RectTransform rt;

	private Vector3 position = Vector3.zero;

	private bool spriteSwaped;

	private void Start()
	{
		if (this.m_ImageComponent == null || this.m_ImageComponent != base.GetComponent<Image>())
		{
			this.m_ImageComponent = base.GetComponent<Image>();
		}
		if (this.m_ImageComponent == null)
		{
			return;
		}
		if (this.rt == null || this.rt != base.GetComponent<RectTransform>())
		{
			this.rt = base.GetComponent<RectTransform>();
		}
		base.transform.hasChanged = true;
		if (!Application.isPlaying)
		{
			return;
		}
		// With forceUseAtlas set, the sprite is cleared first, so a name missing from the atlas
		// leaves the image blank rather than keeping its editor sprite.
		if (StarGameManager.Instance.forceUseAtlas && !this.spriteSwaped)
		{
			this.m_ImageComponent.sprite = null;
		}
		if (StarGameManager.Instance.GetComponent<StarSharedAssetLoader>().m_UISprites.ContainsKey(this.m_SpriteName.ToLower()) && !this.spriteSwaped)
		{
			this.m_ImageComponent.sprite = StarGameManager.Instance.GetComponent<StarSharedAssetLoader>().m_UISprites[this.m_SpriteName.ToLower()];
		}
	}

	private void Update()
	{
	}

	public void SwapSprite(string spriteName)
	{
		if (this.m_ImageComponent == null || this.m_ImageComponent != base.GetComponent<Image>())
		{
			this.m_ImageComponent = base.GetComponent<Image>();
		}
		// An unknown name leaves the current sprite and the flag unchanged.
		if (StarGameManager.Instance.GetComponent<StarSharedAssetLoader>().m_UISprites.ContainsKey(spriteName.ToLower()))
		{
			this.spriteSwaped = true;
			this.m_ImageComponent.sprite = StarGameManager.Instance.GetComponent<StarSharedAssetLoader>().m_UISprites[spriteName.ToLower()];
		}
	}
}
