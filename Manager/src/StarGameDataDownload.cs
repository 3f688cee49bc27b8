using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using gtUnity;

/// <summary>
/// The load screen's downloads from the game data host (CDN). The client manifest names the asset
/// bundle version of this app version; the data manifest of that version names each bundle with its
/// hash, and the bundles whose hash changed are downloaded into persistentDataPath/AssetBundles. The
/// test cases put the player into one group of each A/B test and set that group's variables; without
/// the host the copy in Resources ("TestCases") is used.
/// </summary>
public class StarGameDataDownload : MonoBehaviour
{
	public class TestCase
	{
		public string name;
		public List<TestGroup> groups;
	}

	public class TestGroup
	{
		public string name;
		public int weight;
		public Dictionary<string, int> vars;
	}

	private const string kTestCasesFile = "TestCases.json";
	private const string kLocalManifestFile = "manifest.json";

	private static StarGameDataDownload s_Instance;
	public static StarGameDataDownload Instance { get { return s_Instance; } }

	// The error of the last download, read and cleared by the load screen.
	public static string GameDataError = string.Empty;

	// The hash of each bundle on disk.
	private Dictionary<string, string> m_LocalManifest = new Dictionary<string, string>();

	// The test names and the group the player is in, in the file's order.
	private static List<string> s_TestNames = new List<string>();
	private static List<string> s_GroupNames = new List<string>();

	public static void SetupDataObject()
	{
		if (s_Instance != null)
			return;

		GameObject dataObject = new GameObject("GameDataDownload");
		DontDestroyOnLoad(dataObject);
		s_Instance = dataObject.AddComponent<StarGameDataDownload>();
	}

	private static string BundleFolder()
	{
		return Path.Combine(Application.persistentDataPath, "AssetBundles");
	}

	public void InitManifestLoader()
	{
		GameDataError = string.Empty;

		string localFile = Path.Combine(BundleFolder(), kLocalManifestFile);
		m_LocalManifest = File.Exists(localFile) ? JsonMapper.ToObject<Dictionary<string, string>>(File.ReadAllText(localFile)) : new Dictionary<string, string>();
	}

	// {"assetBundleVersion": "<version>"}: the version whose data manifest is read next.
	public IEnumerator DownloadClientManifest(string url)
	{
		WWW request = new WWW(url);
		yield return request;

		if (!string.IsNullOrEmpty(request.error))
		{
			GameDataError = "Failed to download the client manifest: " + request.error;
			yield break;
		}

		JsonData manifest = JsonMapper.ToObject(request.text);
		Directory.CreateDirectory(BundleFolder());
		File.WriteAllText(Path.Combine(BundleFolder(), "version"), (string)manifest["assetBundleVersion"]);
	}

	// {"<bundle>": "<hash>", ...}: a bundle is downloaded when its hash differs from the one on disk.
	public IEnumerator DownloadDataManifest(string baseUrl, string manifestFile)
	{
		WWW request = new WWW(baseUrl + manifestFile);
		yield return request;

		if (!string.IsNullOrEmpty(request.error))
		{
			GameDataError = "Failed to download the data manifest: " + request.error;
			yield break;
		}

		Dictionary<string, string> manifest = JsonMapper.ToObject<Dictionary<string, string>>(request.text);
		Directory.CreateDirectory(BundleFolder());
		foreach (KeyValuePair<string, string> bundle in manifest)
		{
			string localHash;
			if (m_LocalManifest.TryGetValue(bundle.Key, out localHash) && localHash == bundle.Value && File.Exists(Path.Combine(BundleFolder(), bundle.Key)))
				continue;

			StarProjectLoadScene.UpdateLoadText("Download " + bundle.Key, 1, 0);
			WWW bundleRequest = new WWW(baseUrl.TrimEnd('/') + "/" + bundle.Key);
			yield return bundleRequest;

			if (!string.IsNullOrEmpty(bundleRequest.error))
			{
				GameDataError = "Failed to download " + bundle.Key + ": " + bundleRequest.error;
				yield break;
			}

			// The hash is recorded per bundle, so an interrupted download resumes where it stopped.
			File.WriteAllBytes(Path.Combine(BundleFolder(), bundle.Key), bundleRequest.bytes);
			m_LocalManifest[bundle.Key] = bundle.Value;
			File.WriteAllText(Path.Combine(BundleFolder(), kLocalManifestFile), JsonMapper.ToJson(m_LocalManifest));
		}
	}

	/// <summary>
	/// Loads the test cases, applies them and moves the load screen on, whether or not they loaded.
	/// </summary>
	public void DownloadTestCases(string url)
	{
		StartCoroutine(DownloadTestCasesCo(url));
	}

	private IEnumerator DownloadTestCasesCo(string url)
	{
		string testCases = null;
		if (!StarGameManager.Instance.disableNetwork)
		{
			WWW request = new WWW(url + "/" + kTestCasesFile);
			yield return request;

			if (string.IsNullOrEmpty(request.error))
				testCases = request.text;
			else
				gtLogger.LogWarning("managers", "Test cases not downloaded: " + request.error);
		}

		if (testCases == null)
		{
			TextAsset localCopy = Resources.Load<TextAsset>("TestCases");
			if (localCopy != null)
				testCases = localCopy.text;
		}

		if (testCases != null)
			ApplyTestCases(JsonMapper.ToObject<List<TestCase>>(testCases));

		StarProjectLoadScene.NextLoadStage();
	}

	/// <summary>
	/// The group of a test is drawn once, weighted, and kept in PlayerPrefs under "test_case_<name>";
	/// a kept group that is no longer in the test is drawn again.
	/// </summary>
	private static void ApplyTestCases(List<TestCase> tests)
	{
		s_TestNames.Clear();
		s_GroupNames.Clear();

		foreach (TestCase test in tests)
		{
			if (test.groups == null || test.groups.Count == 0)
				continue;

			string prefKey = "test_case_" + test.name;
			TestGroup group = test.groups.Find(g => g.name == PlayerPrefs.GetString(prefKey, string.Empty));
			if (group == null)
			{
				int roll = UnityEngine.Random.Range(0, test.groups.Sum(g => g.weight));
				group = test.groups.Find(g => (roll -= g.weight) < 0) ?? test.groups[0];
				PlayerPrefs.SetString(prefKey, group.name);
			}

			if (group.vars != null)
			{
				foreach (KeyValuePair<string, int> testVar in group.vars)
					gtVariableTable.SetValue(testVar.Key, testVar.Value);
			}

			s_TestNames.Add(test.name);
			s_GroupNames.Add(group.name);
		}
		PlayerPrefs.Save();
	}

	public static string TestCasesNames()
	{
		return string.Join(",", s_TestNames.ToArray());
	}

	public static string TestGroupNames()
	{
		return string.Join(",", s_GroupNames.ToArray());
	}
}
