/*
 * Loads a named sprite from a resolution-specific asset bundle and shows it on the Image of the
 * same object. SetImage checks its input, cancels any earlier load and starts setImageWhenLoaded,
 * which loads the bundle through StarAssetBundleManager, assigns the sprite, runs the callback,
 * sets isDoneLoading, and unloads the bundle one second later. A missing bundle or sprite makes
 * the image fully transparent and reports loadSucceeded as false.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class StarSpriteBundleLoader : MonoBehaviour
{
	private Image targetImage;

	private bool isLoaded;

	private bool loadSuccess;

	private string loadedBundleName;

	private bool shouldSetColor;

	public bool isDoneLoading
	{
		get
		{
			return this.isLoaded;
		}
	}

	public bool loadSucceeded
	{
		get
		{
			return this.loadSuccess;
		}
	}

	private void Awake()
	{
		this.targetImage = base.GetComponent<Image>();
	}

	private IEnumerator setImageWhenLoaded(string bundle_name, string image_name, string fallbackUnityEditorFilename, Action callback)
	{
		// For example, "hud" becomes "hud.2x" on a 2x device and "hud.1x" otherwise.
		bundle_name += ((!gtHelpers.GetIs2xDevice()) ? ".1x" : ".2x");
		this.loadedBundleName = bundle_name;
		Sprite loadedSprite = null;
		bool tryUnityEditorLoad = false;
		if (!StarAssetBundleManager.Instance.DoesAssetBundleExist(bundle_name))
		{
			if (!tryUnityEditorLoad)
			{
				this.HandleLoadFailure();
				yield break;
			}
		}
		else
		{
			yield return base.StartCoroutine(StarAssetBundleManager.Instance.LoadAssetBundle(bundle_name, false));
			loadedSprite = StarAssetBundleManager.Instance.LoadAssetFile<Sprite>(bundle_name, image_name);
			if (loadedSprite == null && !tryUnityEditorLoad)
			{
				this.HandleLoadFailure();
				yield break;
			}
		}
		if (this.targetImage == null)
		{
			this.targetImage = base.GetComponent<Image>();
		}
		if (this.targetImage != null)
		{
			// White clears any tint, including the transparent color that HandleLoadFailure leaves
			// behind.
			if (this.shouldSetColor)
			{
				this.targetImage.color = Color.white;
			}
			this.targetImage.sprite = loadedSprite;
		}
		// loadSuccess is set before the callback and isLoaded after it, so isDoneLoading is still
		// false while the callback runs.
		this.loadSuccess = true;
		if (callback != null)
		{
			callback();
		}
		this.isLoaded = true;
		yield return new WaitForSeconds(1f);
		// The stored name is used here; a new SetImage would have stopped this coroutine first.
		StarAssetBundleManager.Instance.unloadAssetBundle(this.loadedBundleName, false);
		yield break;
	}

	public void SetImage(string bundle_name, string image_name, string fallbackUnityEditorFilename = null, Action callback = null, bool should_set_color = true)
	{
		// Empty names return without touching any state, so the flags keep their earlier values.
		if (string.IsNullOrEmpty(bundle_name) || string.IsNullOrEmpty(image_name))
		{
			return;
		}
		this.shouldSetColor = should_set_color;
		if (this.targetImage == null)
		{
			this.targetImage = base.GetComponent<Image>();
		}
		// Cancels a pending load so a slower earlier request cannot overwrite the new sprite; a
		// previous bundle's pending one-second unload is cancelled as well.
		base.StopAllCoroutines();
		base.StartCoroutine(this.setImageWhenLoaded(bundle_name, image_name, fallbackUnityEditorFilename, callback));
	}

	private void HandleLoadFailure()
	{
		this.isLoaded = true;
		this.loadSuccess = false;
		if (this.targetImage == null)
		{
			this.targetImage = base.GetComponent<Image>();
		}
		if (this.targetImage != null)
		{
			this.targetImage.color = new Color(0f, 0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Removes the sprite and shows noImageColor; the load flags are left as they were.
	/// </summary>
	public void ClearImage(Color noImageColor)
	{
		if (this.targetImage == null)
		{
			this.targetImage = base.GetComponent<Image>();
		}
		this.targetImage.sprite = null;
		this.targetImage.color = noImageColor;
	}
}
