// Engine stand-in: UnityEngine Camera, Canvas, Renderer, Animator, ParticleSystem and AnimationCurve.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

	// The main camera is the first enabled camera on an active object tagged "MainCamera".
	public sealed class Camera : Behaviour
	{
		float m_Aspect;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in UnityHost.s_Objects)
				{
					if (go.tag == "MainCamera" && go.Live && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				}
				return null;
			}
		}
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float aspect { get { return m_Aspect > 0 ? m_Aspect : (float)Screen.width / Screen.height; } set { m_Aspect = value; } }

		float HalfHeight(float distance) { return orthographic ? orthographicSize : distance * (float)Math.Tan(fieldOfView * Math.PI / 360.0); }
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z);
			Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * h * aspect, (position.y / Screen.height * 2f - 1f) * h, position.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = HalfHeight(local.z);
			return new Vector3((local.x / (h * aspect) + 1f) / 2f * Screen.width, (local.y / h + 1f) / 2f * Screen.height, local.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = WorldToScreenPoint(position);
			return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
		}
	}

	[RequireComponent(typeof(RectTransform))]
	public sealed class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
		public Camera worldCamera { get; set; }
	}

	public class Renderer : Component
	{
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
	}

	// No controller runs: the parameters are held.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> m_Parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { m_Parameters[name] = value; }
		public void SetInteger(string name, int value) { m_Parameters[name] = value; }
		public void SetTrigger(string name) { m_Parameters[name] = true; }
	}

	// No particles are simulated: the system keeps whether it plays, and Clear has none to remove.
	public sealed class ParticleSystem : Component
	{
		public float duration { get; set; } = 5f;
		public bool isPlaying { get; private set; }
		public void Play(bool withChildren = true) { foreach (ParticleSystem p in Systems(withChildren)) p.isPlaying = true; }
		public void Stop(bool withChildren = true) { foreach (ParticleSystem p in Systems(withChildren)) p.isPlaying = false; }
		public void Clear(bool withChildren = true) { }
		ParticleSystem[] Systems(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
	}

	public struct Keyframe
	{
		public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
		public float time { get; set; }
		public float value { get; set; }
		public float inTangent { get; set; }
		public float outTangent { get; set; }
	}

	// Hermite interpolation between keys, clamped at the ends.
	[Serializable]
	public sealed class AnimationCurve
	{
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		/// <summary>
		/// The array is kept as given and returned as is, so changing an element of keys, or of the
		/// array passed to the constructor, changes the curve; Unity hands out and stores copies,
		/// so a change there takes effect only when keys is assigned again.
		/// </summary>
		public Keyframe[] keys { get; set; }
		public float Evaluate(float time)
		{
			Keyframe[] k = keys;
			if (k.Length == 0) return 0f;
			if (time <= k[0].time) return k[0].value;
			if (time >= k[k.Length - 1].time) return k[k.Length - 1].value;
			int i = 0;
			while (time >= k[i + 1].time) i++;
			float dt = k[i + 1].time - k[i].time, t = (time - k[i].time) / dt, t2 = t * t, t3 = t2 * t;
			return (2 * t3 - 3 * t2 + 1) * k[i].value + (t3 - 2 * t2 + t) * dt * k[i].outTangent + (-2 * t3 + 3 * t2) * k[i + 1].value + (t3 - t2) * dt * k[i + 1].inTangent;
		}
	}
}
