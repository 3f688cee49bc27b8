// Engine stand-in: UnityEngine.Transform, RectTransform and RectTransformUtility.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 m_LocalPosition;
		internal Quaternion m_LocalRotation = Quaternion.identity;
		internal Vector3 m_LocalScale = Vector3.one;
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();

		internal Transform() { }

		internal virtual Vector3 LocalPos { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public bool hasChanged { get; set; } = true;
		public Vector3 localPosition { get { return LocalPos; } set { LocalPos = value; hasChanged = true; } }
		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; hasChanged = true; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; hasChanged = true; } }
		public Vector3 localEulerAngles { get { return m_LocalRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 position
		{
			get { return m_Parent is null ? LocalPos : m_Parent.TransformPoint(LocalPos); }
			set { localPosition = m_Parent is null ? value : m_Parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_Parent is null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { localRotation = m_Parent is null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return m_Parent is null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); } }

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 p = LocalPos + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
			return m_Parent is null ? p : m_Parent.TransformPoint(p);
		}
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(m_LocalRotation) * ((m_Parent is null ? position : m_Parent.InverseTransformPoint(position)) - LocalPos);
			return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Transform root { get { Transform t = this; while (!(t.m_Parent is null)) t = t.m_Parent; return t; } }
		/// <summary>
		/// Unity logs a warning when a RectTransform's parent is set through this property; this
		/// stub sets it silently, keeping the world position.
		/// </summary>
		public Transform parent { get { return m_Parent; } set { SetParent(value); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			for (Transform t = parent; !(t is null); t = t.m_Parent)
			{
				if (t == this)
				{
					Debug.LogError("Can't set the parent of '" + name + "' to itself or one of its children.");
					return;
				}
			}
			Attach(parent, worldPositionStays);
			m_GameObject.RefreshTree();
		}
		internal void Attach(Transform parent, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			m_Parent?.m_Children.Remove(this);
			m_Parent = parent;
			parent?.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = parent is null ? Vector3.one : parent.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			hasChanged = true;
		}

		public int childCount { get { return m_Children.Count; } }
		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
		/// throws a UnityException.
		/// </summary>
		public Transform GetChild(int index) { return m_Children[index]; }
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < m_Children.Count; i++) yield return m_Children[i];
		}
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.m_Children.Find(c => c.name == part);
				if (t is null) return null;
			}
			return t;
		}

		// Root objects are ordered by their place in the scene list.
		List<Transform> Siblings()
		{
			if (!(m_Parent is null)) return m_Parent.m_Children;
			List<Transform> roots = new List<Transform>();
			foreach (GameObject go in UnityHost.s_Objects)
			{
				if (go.transform.m_Parent is null && go.IsAsset == m_GameObject.IsAsset) roots.Add(go.transform);
			}
			return roots;
		}
		public int GetSiblingIndex() { return Siblings().IndexOf(this); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public void SetSiblingIndex(int index)
		{
			List<Transform> siblings = Siblings();
			siblings.Remove(this);
			index = Mathf.Clamp(index, 0, siblings.Count);
			if (!(m_Parent is null))
			{
				siblings.Insert(index, this);
				return;
			}
			UnityHost.s_Objects.Remove(m_GameObject);
			UnityHost.s_Objects.Insert(index < siblings.Count ? UnityHost.s_Objects.IndexOf(siblings[index].gameObject) : UnityHost.s_Objects.Count, m_GameObject);
		}

		internal RectTransform ToRectTransform()
		{
			RectTransform rt = new RectTransform { m_GameObject = m_GameObject, m_Parent = m_Parent, m_Children = m_Children, m_LocalRotation = m_LocalRotation, m_LocalScale = m_LocalScale };
			rt.LocalPos = m_LocalPosition;
			if (!(m_Parent is null)) m_Parent.m_Children[m_Parent.m_Children.IndexOf(this)] = rt;
			foreach (Transform child in m_Children) child.m_Parent = rt;
			m_GameObject.m_Components[0] = rt;
			m_Destroyed = true;
			return rt;
		}
	}

	// The rect follows Unity's layout: size from sizeDelta and the anchors in the parent rect,
	// position from anchoredPosition relative to the anchor reference point.
	public sealed class RectTransform : Transform
	{
		public enum Axis { Horizontal = 0, Vertical = 1 }

		Vector2 m_AnchoredPosition;
		float m_Z;

		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
		public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; hasChanged = true; } }
		public Vector3 anchoredPosition3D
		{
			get { return new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, m_Z); }
			set { anchoredPosition = value; m_Z = value.z; }
		}
		internal override Vector3 LocalPos
		{
			get { Vector2 a = AnchorPoint(); return new Vector3(a.x + m_AnchoredPosition.x, a.y + m_AnchoredPosition.y, m_Z); }
			set { Vector2 a = AnchorPoint(); m_AnchoredPosition = new Vector2(value.x - a.x, value.y - a.y); m_Z = value.z; }
		}
		Vector2 ParentSize() { return m_Parent is RectTransform p ? p.rect.size : Vector2.zero; }
		Vector2 AnchorPoint()
		{
			if (!(m_Parent is RectTransform p)) return Vector2.zero;
			Rect r = p.rect;
			Vector2 a = anchorMin + Vector2.Scale(anchorMax - anchorMin, pivot);
			return new Vector2(r.x + r.width * a.x, r.y + r.height * a.y);
		}
		public Rect rect
		{
			get
			{
				Vector2 s = sizeDelta + Vector2.Scale(anchorMax - anchorMin, ParentSize());
				return new Rect(-pivot.x * s.x, -pivot.y * s.y, s.x, s.y);
			}
		}
		public Vector2 offsetMin { get { return m_AnchoredPosition - Vector2.Scale(sizeDelta, pivot); } }
		public Vector2 offsetMax { get { return m_AnchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); } }
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0));
			fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0));
			fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0));
			fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0));
		}
		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			int i = (int)axis;
			Vector2 d = sizeDelta;
			d[i] = size - ParentSize()[i] * (anchorMax[i] - anchorMin[i]);
			sizeDelta = d;
		}
	}

	public static class RectTransformUtility
	{
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
		}
	}
}
