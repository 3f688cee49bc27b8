// Engine stand-in: the player loop. UnityHost is not Unity API: it lets the start and the tests run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class UnityHost
	{
		internal const float k_Step = 1f / 30f;
		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static readonly List<Object> s_DestroyQueue = new List<Object>();
		internal static readonly Dictionary<string, Object> s_Resources = new Dictionary<string, Object>();
		internal static readonly List<Task> s_Web = new List<Task>();
		internal static readonly List<string> s_Scenes = new List<string> { "loadscene" };
		internal static string s_Scene = "loadscene", s_PendingScene;
		internal static double s_Time;
		internal static int s_Frame;
		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

		public static bool QuitRequested { get; internal set; }

		// Destroys every object and starts again in the first of the build's scenes (default "loadscene").
		public static void Reset(params string[] buildScenes)
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.transform.m_Parent is null) go.DestroyTree();
			}
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_DestroyQueue.Clear();
			s_Resources.Clear();
			Resources.Forget();
			PlayerPrefs.Forget();
			s_Web.Clear();
			s_Scenes.Clear();
			s_Scenes.AddRange(buildScenes.Length > 0 ? buildScenes : new[] { "loadscene" });
			s_Scene = s_Scenes[0];
			s_PendingScene = null;
			s_Time = 0;
			s_Frame = 0;
			Time.timeScale = 1f;
			Random.InitState(0);
			Input.s_Touches = new Touch[0];
			Input.s_Pointer = Vector3.zero;
			QuitRequested = false;
		}

		// One frame: scene change, Start, FixedUpdate, Update, coroutines, LateUpdate,
		// end-of-frame coroutines, then the destruction of what Destroy was called on.
		public static void Frame()
		{
			Task.WaitAll(s_Web.ToArray(), TimeSpan.FromSeconds(120));
			s_Web.Clear();
			s_Frame++;
			s_Time += k_Step * Time.timeScale;
			if (s_PendingScene != null)
			{
				LoadScene();
			}
			Call(null);
			Call("FixedUpdate");
			Call("Update");
			Coroutine.Resume(false);
			Call("LateUpdate");
			Coroutine.Resume(true);
			while (s_DestroyQueue.Count > 0)
			{
				Object[] queue = s_DestroyQueue.ToArray();
				s_DestroyQueue.Clear();
				foreach (Object o in queue) Object.DestroyImmediate(o);
			}
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			Input.s_ReleasedKey = null;
			for (int i = 0; i < Input.s_Touches.Length; i++) Input.s_Touches[i].deltaPosition = Vector2.zero;
		}

		/// <summary>The key is reported released (Input.GetKeyUp) during the next frame.</summary>
		public static void ReleaseKey(KeyCode key)
		{
			Input.s_ReleasedKey = key;
		}

		/// <summary>
		/// The fingers down from the next frame on, at these screen positions (none: all lifted). A finger
		/// that was down reports its move from where it was as its deltaPosition for that frame; the
		/// pointer follows the first finger, as on a phone.
		/// </summary>
		public static void SetTouches(params Vector2[] positions)
		{
			Touch[] touches = new Touch[positions.Length];
			for (int i = 0; i < positions.Length; i++)
			{
				Vector2 from = i < Input.s_Touches.Length ? Input.s_Touches[i].position : positions[i];
				touches[i] = new Touch { position = positions[i], deltaPosition = positions[i] - from };
			}
			Input.s_Touches = touches;
			if (positions.Length > 0) Input.s_Pointer = positions[0];
		}

		public static void SetPointer(Vector2 position)
		{
			Input.s_Pointer = position;
		}

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++) Frame();
		}

		public static bool RunUntil(Func<bool> done, int maxFrames)
		{
			for (int i = 0; i < maxFrames && !done(); i++) Frame();
			return done();
		}

		// A GameObject registered here is an asset (a prefab): it gets no messages and is not in the scene.
		public static void RegisterResource(string path, Object obj)
		{
			s_Resources[path] = obj;
			if (obj is GameObject go)
			{
				go.m_Asset = true;
				go.RefreshTree();
			}
		}

		public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused); }

		public static void Quit()
		{
			Broadcast("OnApplicationQuit", null);
			PlayerPrefs.Save();
		}

		static void Broadcast(string message, object arg)
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.m_Awake && !b.m_Destroyed && b.m_GameObject.Live) Send(b, message, arg);
			}
		}

		// With a null message: Start for the scripts that are on and have not started yet.
		static void Call(string message)
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (!b.m_On)
				{
					continue;
				}
				if (message == null && !b.m_Started)
				{
					b.m_Started = true;
					Send(b, "Start");
				}
				else if (message != null && b.m_Started)
				{
					Send(b, message);
				}
			}
		}

		static void LoadScene()
		{
			string scene = s_PendingScene;
			s_PendingScene = null;
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.transform.m_Parent is null && !go.m_DontDestroyOnLoad && !go.m_Asset) go.DestroyTree();
			}
			if (!s_Scenes.Contains(scene))
			{
				s_Scenes.Add(scene);
			}
			s_Scene = scene;
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.m_On) Send(b, "OnLevelWasLoaded", s_Scenes.IndexOf(scene));
			}
		}

		// Messages are found by name whatever their access, in the script's class or its bases.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (!s_Methods.TryGetValue((type, name), out MethodInfo found))
			{
				for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
						{
							found = m;
							break;
						}
					}
				}
				s_Methods[(type, name)] = found;
			}
			return found;
		}

		internal static bool Send(Object b, string name, object arg = null)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null)
			{
				return false;
			}
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
				if (m.Invoke(b, args) is IEnumerator routine && b is MonoBehaviour mb) mb.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			catch (ArgumentException e)
			{
				Debug.LogException(e);
			}
			return true;
		}
	}
}
