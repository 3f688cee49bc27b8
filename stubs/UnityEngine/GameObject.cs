// Engine stand-in: UnityEngine.GameObject, its components, activation and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public sealed class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal bool m_Active = true, m_Dying, m_DontDestroyOnLoad, m_Asset;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool register)
		{
			this.name = name;
			m_Components.Add(new Transform { m_GameObject = this });
			if (register) UnityHost.s_Objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)m_Components[0]; } }
		/// <summary>
		/// Any string is kept as the tag here; Unity throws for a tag the project does not define.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return m_Active; } }
		public bool activeInHierarchy { get { return m_Active && (transform.m_Parent == null || transform.m_Parent.gameObject.activeInHierarchy); } }
		internal bool IsAsset { get { return transform.root.gameObject.m_Asset; } }
		internal bool Live { get { return !m_Dying && activeInHierarchy && !IsAsset; } }

		public void SetActive(bool value)
		{
			if (m_Active != value)
			{
				m_Active = value;
				RefreshTree();
			}
		}

		// Sends Awake/OnEnable/OnDisable where the active state of the hierarchy changed.
		internal void RefreshTree()
		{
			foreach (Component c in m_Components.ToArray())
			{
				(c as MonoBehaviour)?.Refresh();
			}
			foreach (Transform child in transform.m_Children.ToArray())
			{
				child.gameObject.RefreshTree();
			}
		}

		internal void Register()
		{
			UnityHost.s_Objects.Add(this);
			foreach (Component c in m_Components)
			{
				if (c is MonoBehaviour b) UnityHost.s_Behaviours.Add(b);
			}
			foreach (Transform child in transform.m_Children) child.gameObject.Register();
		}

		internal void DestroyTree()
		{
			if (m_Dying || m_Destroyed)
			{
				return;
			}
			MarkDying();
			RefreshTree();
			FinishTree();
			Transform parent = transform.m_Parent;
			if (parent != null)
			{
				parent.m_Children.Remove(transform);
			}
		}

		void MarkDying()
		{
			m_Dying = true;
			foreach (Transform child in transform.m_Children) child.gameObject.MarkDying();
		}

		void FinishTree()
		{
			foreach (Component c in m_Components.ToArray())
			{
				if (c is MonoBehaviour b) b.Kill();
				c.m_Destroyed = true;
			}
			foreach (Transform child in transform.m_Children.ToArray()) child.gameObject.FinishTree();
			m_Destroyed = true;
			UnityHost.s_Objects.Remove(this);
		}

		internal void RemoveComponent(Component c)
		{
			if (c is MonoBehaviour b) b.Kill();
			c.m_Destroyed = true;
			m_Components.Remove(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type required in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
				{
					if (required != null && GetComponent(required) == null) AddComponent(required);
				}
			}
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				if (componentType != typeof(RectTransform) || transform is RectTransform)
				{
					Debug.LogError("Can't add component '" + componentType.Name + "' to " + name + " because such a component is already added to the game object!");
					return null;
				}
				return transform.ToRectTransform();
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			if (c is MonoBehaviour b)
			{
				UnityHost.s_Behaviours.Add(b);
				b.Refresh();
			}
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		/// <summary>
		/// A type that is neither a component nor an interface just gives null here; Unity throws
		/// an ArgumentException instead.
		/// </summary>
		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return First<T>(Collect(typeof(T), true, includeInactive, true)); }
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.m_Parent)
			{
				if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent(typeof(T)) is Component c) return (T)(object)c;
			}
			return default(T);
		}
		public T[] GetComponents<T>() { return Collect(typeof(T), false, true, false).ConvertAll(c => (T)(object)c).ToArray(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Collect(typeof(T), true, includeInactive, false).ConvertAll(c => (T)(object)c).ToArray(); }

		static T First<T>(List<Component> found) { return found.Count > 0 ? (T)(object)found[0] : default(T); }
		List<Component> Collect(Type type, bool children, bool includeInactive, bool first, List<Component> into = null)
		{
			into = into ?? new List<Component>();
			if (includeInactive || activeInHierarchy)
			{
				foreach (Component c in m_Components)
				{
					if (!c.m_Destroyed && type.IsInstanceOfType(c)) into.Add(c);
					if (first && into.Count > 0) return into;
				}
			}
			if (children)
			{
				foreach (Transform child in transform.m_Children)
				{
					child.gameObject.Collect(type, true, includeInactive, first, into);
					if (first && into.Count > 0) break;
				}
			}
			return into;
		}

		// A name with '/' is a path; a leading '/' anchors it at a root object.
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject go in UnityHost.s_Objects)
			{
				if (!go.Live) continue;
				Transform t = go.transform;
				int i = parts.Length - 1;
				for (; i >= 0 && t != null && t.name == parts[i]; i--) t = t.m_Parent;
				if (i < 0 && (!name.StartsWith("/") || t == null)) return go;
			}
			return null;
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Deliver(methodName, new[] { this }, value, options);
		}
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			List<GameObject> targets = new List<GameObject>();
			for (Transform t = transform; t != null; t = t.m_Parent) targets.Add(t.gameObject);
			Deliver(methodName, targets, value, options);
		}
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			List<GameObject> targets = new List<GameObject>();
			foreach (Transform t in Collect(typeof(Transform), true, false, false)) targets.Add(t.gameObject);
			Deliver(methodName, targets, value, options);
		}

		// Messages reach every script of the active objects, enabled or not, as in Unity.
		static void Deliver(string methodName, IEnumerable<GameObject> targets, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in targets)
			{
				if (!go.Live) continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					if (c is MonoBehaviour b && !b.m_Destroyed) received |= UnityHost.Send(b, methodName, value);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}
	}
}
