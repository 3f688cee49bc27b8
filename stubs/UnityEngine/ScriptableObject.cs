// Engine stand-in: UnityEngine.ScriptableObject, a data object outside the scene.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
			UnityHost.Send(instance, "Awake");
			UnityHost.Send(instance, "OnEnable");
			return instance;
		}
	}
}
