// Engine stand-in: UnityEngine.Object, its life cycle and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = "";
		internal bool m_Destroyed;

		public string name { get { return GetName(); } set { SetName(value); } }
		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value; }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override bool Equals(object other) { return (other == null || other is Object) && Same(this, other as Object); }
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }
		static bool Same(Object x, Object y)
		{
			if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
			{
				return !Alive(x) && !Alive(y);
			}
			return ReferenceEquals(x, y);
		}
		public static bool operator ==(Object x, Object y) { return Same(x, y); }
		public static bool operator !=(Object x, Object y) { return !Same(x, y); }
		public static implicit operator bool(Object exists) { return Alive(exists); }

		// Destruction is queued and carried out at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (Alive(obj) && !UnityHost.s_DestroyQueue.Contains(obj))
			{
				UnityHost.s_DestroyQueue.Add(obj);
			}
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!Alive(obj))
			{
				return;
			}
			if (obj is GameObject go)
			{
				go.DestroyTree();
			}
			else if (obj is Transform)
			{
				Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
			}
			else if (obj is Component c)
			{
				c.gameObject.RemoveComponent(c);
			}
			else
			{
				obj.m_Destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				go.m_DontDestroyOnLoad = true;
			}
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			// Only components on live GameObjects are searched, so asking for GameObject itself or
			// for a type that is not a component gives null here, whereas Unity can also return
			// such objects.
			foreach (GameObject go in UnityHost.s_Objects)
			{
				if (go.Live)
				{
					foreach (Component c in go.m_Components)
					{
						if (type.IsInstanceOfType(c)) return c;
					}
				}
			}
			return null;
		}

		public static Object Instantiate(Object original) { return Clone(original); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original); }

		// Copies the whole GameObject hierarchy with its components; serialized fields are copied and
		// references into the copied hierarchy point at the copies, as Unity's Instantiate does.
		static Object Clone(Object original)
		{
			if (!Alive(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// An object outside any GameObject is copied member by member, so its lists,
				// arrays and other reference fields are shared with the original; Unity copies
				// such objects through serialization, so their serialized lists and arrays are
				// separate.
				Object plain = (Object)original.MemberwiseClone();
				plain.name = original.name + "(Clone)";
				return plain;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
				}
			}
			copy.name = source.name + "(Clone)";
			copy.transform.m_Parent = null;
			copy.Register();
			copy.RefreshTree();
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, false);
			go.m_Active = source.m_Active;
			go.tag = source.tag;
			map[source] = go;
			Transform from = source.transform;
			if (from is RectTransform)
			{
				go.m_Components[0] = (Component)from.MemberwiseClone();
			}
			else
			{
				go.m_Components[0] = new Transform();
				go.transform.m_LocalPosition = from.m_LocalPosition;
				go.transform.m_LocalRotation = from.m_LocalRotation;
				go.transform.m_LocalScale = from.m_LocalScale;
				go.transform.hasChanged = from.hasChanged;
			}
			go.transform.m_GameObject = go;
			go.transform.m_Children = new List<Transform>();
			map[from] = go.transform;
			foreach (Component c in source.m_Components)
			{
				if (!(c is Transform))
				{
					Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
					nc.m_GameObject = go;
					go.m_Components.Add(nc);
					map[c] = nc;
				}
			}
			foreach (Transform child in from.m_Children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.m_Parent = go.transform;
				go.transform.m_Children.Add(childCopy.transform);
			}
			return go;
		}

		static readonly object s_Skip = new object();

		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, int depth = 0)
		{
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour))
				{
					continue;
				}
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
					{
						continue;
					}
					object value = f.GetValue(from);
					object copy = CopyValue(value, map, depth);
					f.SetValue(to, copy == s_Skip ? (engine ? value : f.GetValue(to)) : copy);
				}
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null || value is string || value.GetType().IsValueType)
			{
				return value;
			}
			if (value is Object o)
			{
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			}
			if (value is Events.UnityEventBase e)
			{
				return e.Copy(map);
			}
			if (depth > 7)
			{
				return s_Skip;
			}
			Type type = value.GetType();
			if (value is Array array && array.Rank == 1)
			{
				Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Unskip(CopyValue(array.GetValue(i), map, depth + 1)), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value) copy.Add(Unskip(CopyValue(item, map, depth + 1)));
				return copy;
			}
			if (!type.IsAbstract && type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(object).Assembly)
			{
				object copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
					? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type);
				CopyFields(value, copy, type, map, depth + 1);
				return copy;
			}
			return s_Skip;
		}

		static object Unskip(object value) { return value == s_Skip ? null : value; }
	}
}
