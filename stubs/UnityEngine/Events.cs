// Engine stand-in: UnityEngine.Events (UnityAction, UnityEvent).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	public abstract class UnityEventBase
	{
		/// <summary>
		/// Only runtime listeners are kept here; Unity's events also call the persistent ones set
		/// in the Inspector.
		/// </summary>
		internal List<Delegate> m_Calls = new List<Delegate>();

		public void RemoveAllListeners() { m_Calls.Clear(); }

		// A copied object gets its own event; listeners on copied objects follow to the copies.
		internal UnityEventBase Copy(Dictionary<Object, Object> map)
		{
			UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
			foreach (Delegate call in m_Calls)
			{
				copy.m_Calls.Add(call.Target is Object target && map.TryGetValue(target, out Object mapped) ? Delegate.CreateDelegate(call.GetType(), mapped, call.Method) : call);
			}
			return copy;
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { m_Calls.Add(call); }
		public void RemoveListener(UnityAction call) { m_Calls.Remove(call); }
		public void Invoke()
		{
			foreach (Delegate call in m_Calls.ToArray()) ((UnityAction)call)();
		}
	}

	[Serializable]
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { m_Calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }
		public void Invoke(T0 arg0)
		{
			foreach (Delegate call in m_Calls.ToArray()) ((UnityAction<T0>)call)(arg0);
		}
	}
}
