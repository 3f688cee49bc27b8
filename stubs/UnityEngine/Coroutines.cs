// Engine stand-in: UnityEngine yield instructions and the coroutine scheduler.
using System;
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// This is only ever 0 or 1 here, while Unity also reports the loading progress in between.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal string m_Name;
		internal object m_Wait;
		internal double m_WakeTime;
		internal int m_Frame;
		internal bool m_Done;
		internal Coroutine m_Waiter;

		Coroutine() { }

		// The routine runs at once up to its first yield, as in Unity.
		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null)
			{
				throw new NullReferenceException("routine is null");
			}
			if (!owner.m_GameObject.Live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine, m_Name = name };
			UnityHost.s_Coroutines.Add(c);
			c.Step();
			return c;
		}

		void Step()
		{
			m_Wait = null;
			m_Frame = UnityHost.s_Frame;
			object current;
			try
			{
				if (!m_Routine.MoveNext())
				{
					Finish();
					return;
				}
				current = m_Routine.Current;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				Finish();
				return;
			}
			if (m_Done)
			{
				return;
			}
			if (current is IEnumerator nested && !(current is CustomYieldInstruction))
			{
				current = Start(m_Owner, nested, null);
			}
			if (current is Coroutine child)
			{
				if (child.m_Done) current = null;
				else child.m_Waiter = this;
			}
			else if (current is WaitForSeconds wait)
			{
				m_WakeTime = UnityHost.s_Time + wait.m_Seconds;
			}
			m_Wait = current;
		}

		void Finish()
		{
			Stop();
			Coroutine waiter = m_Waiter;
			m_Waiter = null;
			if (waiter != null && !waiter.m_Done && waiter.m_Wait == this)
			{
				waiter.Step();
			}
		}

		internal void Stop()
		{
			m_Done = true;
			UnityHost.s_Coroutines.Remove(this);
		}

		// Called after Update (endOfFrame false) and after LateUpdate (true) in each frame.
		internal static void Resume(bool endOfFrame)
		{
			foreach (Coroutine c in UnityHost.s_Coroutines.ToArray())
			{
				object w = c.m_Wait;
				bool ready;
				if (c.m_Done) ready = false;
				else if (endOfFrame || w is WaitForEndOfFrame) ready = endOfFrame && w is WaitForEndOfFrame;
				else if (w is Coroutine || c.m_Frame == UnityHost.s_Frame) ready = false;
				else if (w is WaitForSeconds) ready = UnityHost.s_Time >= c.m_WakeTime - 1e-5;
				else if (w is CustomYieldInstruction y) ready = !y.keepWaiting;
				else if (w is AsyncOperation op) ready = op.isDone;
				else ready = true;
				if (ready) c.Step();
			}
		}
	}
}
