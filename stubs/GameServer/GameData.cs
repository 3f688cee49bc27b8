// The game server stand-in: the game data host (CDN) the boot downloads its manifests, asset bundles and test cases from.
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>
        /// The path the client's data downloads go under (APluginManager.getAssetBundlePath).
        /// </summary>
        const string GameDataPath = "/Jalvizo/";

        /// <summary>
        /// The folder of the data host's files: env GAME_DATA_PATH, else stubs/GameServer/GameData above the program.
        /// </summary>
        public string DataFolder { get; set; } = Setting("GAME_DATA_PATH") ?? FolderAbove(Path.Combine("stubs", "GameServer", "GameData"));

        /// <summary>
        /// A GET under the game data path, whatever its platform, build and version, is answered with the
        /// file of its last part from DataFolder, else from the game's Resources folder (UNITY_RESOURCES_PATH,
        /// else Manager/Resources above the program), which ships the test cases; else 404.
        /// </summary>
        void AnswerGameData(HttpListenerContext context)
        {
            string name = Path.GetFileName(context.Request.Url.AbsolutePath);
            string resources = Setting("UNITY_RESOURCES_PATH") ?? FolderAbove(Path.Combine("Manager", "Resources"));
            string file = new[] { DataFolder, resources }.Where(folder => folder != null && name != "").Select(folder => Path.Combine(folder, name)).FirstOrDefault(File.Exists);
            byte[] body = file != null ? File.ReadAllBytes(file) : new byte[0];
            context.Response.StatusCode = file != null ? 200 : 404;
            Console.WriteLine("GameServer " + context.Response.StatusCode + " GET " + context.Request.Url.AbsolutePath);
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static string Setting(string name)
        {
            string value = System.Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? null : value;
        }

        static string FolderAbove(string relative)
        {
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                if (Directory.Exists(Path.Combine(d.FullName, relative)))
                    return Path.Combine(d.FullName, relative);
            }
            return null;
        }
    }
}
