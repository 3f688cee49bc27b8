// Engine stand-in: UnityEngine.SceneManagement. Scenes have no content; a change is applied at the next frame.
// The build's scenes are those the host named in UnityHost.Reset, then any other scene loaded.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_Name;
		public string name { get { return m_Name; } }
	}

	public class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { m_Name = Application.loadedLevelName }; }
		public static int sceneCountInBuildSettings { get { return UnityHost.s_Scenes.Count; } }
		public static void LoadScene(string sceneName) { UnityHost.s_PendingScene = sceneName; }
	}

	public static class SceneUtility
	{
		public static string GetScenePathByBuildIndex(int buildIndex) { return "Assets/Scenes/" + UnityHost.s_Scenes[buildIndex] + ".unity"; }
	}
}
