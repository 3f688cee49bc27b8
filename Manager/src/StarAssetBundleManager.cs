using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// The downloaded asset bundles: files in the "AssetBundles" folder under persistentDataPath, with
// their version in the file "version" there. Bundle contents are not read: an asset of a loaded
// bundle is what Resources gives under "<bundle>/<asset>", blank art unless an object was put there.
public class StarAssetBundleManager
{
	private static StarAssetBundleManager s_Instance;

	private HashSet<string> m_LoadedBundles = new HashSet<string>();

	private HashSet<string> m_KeptBundles = new HashSet<string>();

	public static StarAssetBundleManager Instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = new StarAssetBundleManager();
			}
			return s_Instance;
		}
	}

	private string BundlePath(string bundleName)
	{
		return Path.Combine(Application.persistentDataPath, "AssetBundles", bundleName);
	}

	public bool DoesAssetBundleExist(string bundleName)
	{
		return File.Exists(BundlePath(bundleName));
	}

	// "0" until a bundle set has been downloaded.
	public string GetAssetBundleVersion()
	{
		string versionFile = BundlePath("version");
		return File.Exists(versionFile) ? File.ReadAllText(versionFile).Trim() : "0";
	}

	public bool IsAssetBundleLoaded(string bundleName)
	{
		return m_LoadedBundles.Contains(bundleName);
	}

	/// <summary>
	/// Coroutine: the load completes on the next frame; a bundle that is not there stays unloaded,
	/// which callers see through IsAssetBundleLoaded. A bundle loaded to keep (the clothes) stays
	/// loaded for the session.
	/// </summary>
	public IEnumerator LoadAssetBundle(string bundleName, bool keepLoaded = false)
	{
		yield return null;
		if (DoesAssetBundleExist(bundleName))
		{
			m_LoadedBundles.Add(bundleName);
			if (keepLoaded)
			{
				m_KeptBundles.Add(bundleName);
			}
		}
	}

	public T LoadAssetFile<T>(string bundleName, string assetName) where T : Object
	{
		if (!IsAssetBundleLoaded(bundleName))
		{
			return null;
		}
		return Resources.Load<T>(bundleName + "/" + assetName);
	}

	// Assets already taken from the bundle are shared placeholders, so they stay usable whatever
	// unloadAllLoadedObjects says.
	public void unloadAssetBundle(string bundleName, bool unloadAllLoadedObjects)
	{
		if (!m_KeptBundles.Contains(bundleName))
		{
			m_LoadedBundles.Remove(bundleName);
		}
	}
}
