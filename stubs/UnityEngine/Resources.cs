// Engine stand-in: UnityEngine.Resources and the asset types (TextAsset, Texture2D, Sprite, Font, AssetBundle).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	// An asset is what the host registered under the path, else a text file under the resources
	// folder (UNITY_RESOURCES_PATH, or Manager/Resources above the program), else blank art.
	public sealed class Resources
	{
		static readonly Dictionary<string, List<Object>> s_Loaded = new Dictionary<string, List<Object>>();
		static string s_Root;

		internal static void Forget()
		{
			s_Loaded.Clear();
			s_Root = null;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (UnityHost.s_Resources.TryGetValue(path, out Object found) && found && systemTypeInstance.IsInstanceOfType(found))
			{
				return found;
			}
			if (!s_Loaded.TryGetValue(path, out List<Object> loaded))
			{
				s_Loaded[path] = loaded = new List<Object>();
			}
			found = loaded.Find(systemTypeInstance.IsInstanceOfType);
			if (found != null)
			{
				return found;
			}
			string name = Path.GetFileName(path);
			string file = systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) ? FindFile(path) : null;
			if (file != null)
			{
				found = new TextAsset(File.ReadAllBytes(file)) { name = name };
			}
			else if (systemTypeInstance == typeof(Sprite))
			{
				found = new Sprite(new Rect(0, 0, 1, 1)) { name = name };
			}
			else if (typeof(Texture).IsAssignableFrom(systemTypeInstance) && systemTypeInstance.IsAssignableFrom(typeof(Texture2D)))
			{
				found = new Texture2D(1, 1) { name = name };
			}
			else if (systemTypeInstance == typeof(Font))
			{
				found = new Font { name = name };
			}
			else if (systemTypeInstance == typeof(AudioClip))
			{
				found = new AudioClip { name = name };
			}
			if (found != null)
			{
				loaded.Add(found);
			}
			return found;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> all = new List<T>();
			foreach (KeyValuePair<string, Object> pair in UnityHost.s_Resources)
			{
				if ((pair.Key == path || pair.Key.StartsWith(path + "/")) && pair.Value is T asset && asset) all.Add(asset);
			}
			string dir = Root() == null ? null : Path.Combine(Root(), path);
			if (typeof(T).IsAssignableFrom(typeof(TextAsset)) && Directory.Exists(dir))
			{
				foreach (string file in Directory.GetFiles(dir))
				{
					if (!file.EndsWith(".meta")) all.Add((T)Load(path + "/" + Path.GetFileNameWithoutExtension(file), typeof(T)));
				}
			}
			return all.ToArray();
		}

		/// <summary>
		/// Nothing is released and the cache of loaded assets is kept; the operation is done at
		/// once, whereas Unity unloads unreferenced assets over time.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

		static string Root()
		{
			if (s_Root == null)
			{
				s_Root = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
				for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); string.IsNullOrEmpty(s_Root) && d != null; d = d.Parent)
				{
					string candidate = Path.Combine(d.FullName, "Manager", "Resources");
					if (Directory.Exists(candidate)) s_Root = candidate;
				}
			}
			return s_Root;
		}

		static string FindFile(string path)
		{
			string dir = Root() == null ? null : Path.GetDirectoryName(Path.Combine(Root(), path));
			if (!Directory.Exists(dir))
			{
				return null;
			}
			string[] files = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
			Array.Sort(files, StringComparer.Ordinal);
			return Array.Find(files, f => !f.EndsWith(".meta") && Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
		}
	}

	public class TextAsset : Object
	{
		internal TextAsset(byte[] bytes) { this.bytes = bytes; }
		public byte[] bytes { get; }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public enum TextureFormat { RGB24 = 3 }

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// The format and mipChain arguments are ignored; only the size is kept.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }

		// Takes the size of a PNG or JPEG image, as the texture is resized to the image.
		public bool LoadImage(byte[] data) { return LoadImage(data, false); }
		public bool LoadImage(byte[] data, bool markNonReadable)
		{
			if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = Big(data, 16, 4);
				height = Big(data, 20, 4);
				return true;
			}
			for (int i = 2; data != null && data.Length > 9 && data[0] == 0xFF && data[1] == 0xD8 && i + 9 < data.Length; i += 2 + Big(data, i + 2, 2))
			{
				if (data[i] != 0xFF) break;
				if (data[i + 1] >= 0xC0 && data[i + 1] <= 0xC3)
				{
					height = Big(data, i + 5, 2);
					width = Big(data, i + 7, 2);
					return true;
				}
			}
			return false;
		}
		static int Big(byte[] data, int at, int count)
		{
			int v = 0;
			for (int i = 0; i < count; i++) v = (v << 8) | data[at + i];
			return v;
		}
	}

	public sealed class Sprite : Object
	{
		internal Sprite(Rect rect) { this.rect = rect; }
		public Rect rect { get; }
	}

	public sealed class Font : Object { }

	// Bundles are not read here: WWW.assetBundle is always null.
	public sealed class AssetBundle : Object
	{
		AssetBundle() { }
		/// <summary>
		/// Always an empty array, whereas Unity returns the named asset and its sub-assets from the
		/// bundle.
		/// </summary>
		public T[] LoadAssetWithSubAssets<T>(string name) where T : Object { return new T[0]; }
	}
}
