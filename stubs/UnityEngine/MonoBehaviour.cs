// Engine stand-in: UnityEngine.MonoBehaviour, its messages and coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awake, m_On, m_Started, m_Dying;

		// Awake once the object is first active, then OnEnable/OnDisable as it turns on and off.
		internal void Refresh()
		{
			bool live = !m_Dying && m_GameObject.Live;
			if (live && !m_Awake)
			{
				m_Awake = true;
				UnityHost.Send(this, "Awake");
				live = !m_Dying && m_GameObject.Live;
			}
			bool on = live && enabled;
			if (on != m_On)
			{
				m_On = on;
				UnityHost.Send(this, on ? "OnEnable" : "OnDisable");
			}
			if (!live)
			{
				StopAllCoroutines();
			}
		}

		internal void Kill()
		{
			m_Dying = true;
			Refresh();
			if (m_Awake)
			{
				UnityHost.Send(this, "OnDestroy");
			}
			StopAllCoroutines();
			m_Destroyed = true;
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine, null); }
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo method = UnityHost.FindMethod(GetType(), methodName);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
			return Coroutine.Start(this, routine, methodName);
		}

		public void StopCoroutine(IEnumerator routine) { Stop(c => c.m_Routine == routine); }
		public void StopCoroutine(Coroutine routine) { Stop(c => c == routine); }
		public void StopCoroutine(string methodName) { Stop(c => c.m_Name == methodName); }
		public void StopAllCoroutines() { Stop(c => true); }
		void Stop(System.Predicate<Coroutine> match)
		{
			foreach (Coroutine c in UnityHost.s_Coroutines.ToArray())
			{
				if (c.m_Owner == (object)this && match(c)) c.Stop();
			}
		}
	}
}
