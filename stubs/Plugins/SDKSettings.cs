// Stands in for the SDK settings asset and its loader SingletonAsset<T>: the asset the host registered under the type's name, else a blank one.
using UnityEngine;

public class SDKSettings : ScriptableObject
{
    public string AdjustToken_App;
}

public static class SingletonAsset<T> where T : ScriptableObject
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
                instance = Resources.Load<T>(typeof(T).Name) ?? ScriptableObject.CreateInstance<T>();
            return instance;
        }
    }
}
