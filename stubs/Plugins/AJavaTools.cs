// Stands in for the maker's AJavaTools Android plug-in: device facts from this machine, properties from the file named by GAME_PROPERTIES,
// else from the build's GameProperties in Resources.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class AJavaTools
{
    static GameObject pluginsGameObject;

    public static void Init(GameObject gameObject)
    {
        if (gameObject == null)
        {
            gameObject = new GameObject("AJavaTools");
            UnityEngine.Object.DontDestroyOnLoad(gameObject);
        }
        pluginsGameObject = gameObject;
    }

    public static GameObject GetPluginsGameObject()
    {
        return pluginsGameObject;
    }

    public static class Properties
    {
        static Dictionary<string, string> properties;

        // Java properties lines: key=value, '#' starts a comment.
        public static IDictionary<string, string> GetProperties()
        {
            if (properties == null)
            {
                properties = new Dictionary<string, string>();
                string path = Environment.GetEnvironmentVariable("GAME_PROPERTIES");
                TextAsset shipped = string.IsNullOrEmpty(path) ? Resources.Load<TextAsset>("GameProperties") : null;
                string text = shipped != null ? shipped.text : File.Exists(path) ? File.ReadAllText(path) : null;
                if (text != null)
                {
                    foreach (string line in text.Split('\n'))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0 && !line.TrimStart().StartsWith("#"))
                            properties[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
            }
            return properties;
        }

        public static string GetProperty(string key, string defaultValue)
        {
            string value;
            return GetProperties().TryGetValue(key, out value) ? value : defaultValue;
        }

        // Test hook: a property of the build.
        public static void SetProperty(string key, string value)
        {
            GetProperties()[key] = value;
        }

        public static string GetBuildType()
        {
            return GetProperty("BUILD_TYPE", "google");
        }
    }

    public static class GameInfo
    {
        public static string GetExternalFilesPath()
        {
            return Application.persistentDataPath;
        }

        public static int GetVersionCode()
        {
            return int.Parse(Properties.GetProperty("VERSION_CODE", "1"));
        }
    }

    public static class DeviceInfo
    {
        public static string GetAndroidID()
        {
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            return id.Length > 16 ? id.Substring(0, 16) : id;
        }

        public static string GetExternalStorageDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        }

        public static long GetFreeSpace(string path)
        {
            return new DriveInfo(path).AvailableFreeSpace;
        }
    }

    public static class Util
    {
        public static readonly List<string> SharedImages = new List<string>();

        // No share sheet here: the shared image is only recorded.
        public static void ShareLocalImage(string path, string text, string subject)
        {
            SharedImages.Add(path);
        }
    }
}
