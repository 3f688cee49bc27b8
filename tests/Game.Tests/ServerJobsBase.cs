using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using AppProtos;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;
using UnityEngine.UI;
using Environment = System.Environment;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Boots the game as the program does against a server stand-in on a free port, with the saves in
    /// a fresh folder per test. A second player logs in from another device id; Use switches the client
    /// to a player's session and to what that player's client was told (UserInfo).
    /// </summary>
    public abstract class ServerJobsBase : IDisposable
    {
        protected sealed class Client
        {
            public PayloadSecurity Security;
            public UserInfo Info;
            public string Id { get { return Security.zenmetorId; } }
        }

        protected readonly GameServerStandIn.GameServer server;
        protected readonly string dataPath;
        readonly string oldUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
        readonly string oldData = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");

        /// <summary>
        /// gigTypes: the gig quests the server's guilds offer (null: the server's own setting).
        /// </summary>
        protected ServerJobsBase(IEnumerable<string> gigTypes = null)
        {
            dataPath = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new GameServerStandIn.GameServer(port, gigTypes);
            server.Start();
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
        }

        public virtual void Dispose()
        {
            UnityHost.Reset();
            server.Dispose();
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", oldUrl);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", oldData);
            try { Directory.Delete(dataPath, true); } catch (IOException) { }
        }

        /// <summary>
        /// Starts the game up to its first gameplay scene, logged in; returns that player.
        /// </summary>
        protected static Client Boot()
        {
            // A new process: a sync the last run left in flight (it saves on quit) is gone with it.
            StarSyncProcess.InProgress = false;
            UnityHost.Reset("loadscene", gtGameManager.kLoadLevelScene, GamePlayer.Program.k_FirstScene);
            GamePlayer.Program.BuildLoadScene();
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 60));
            return Current();
        }

        /// <summary>
        /// The camera a gameplay scene holds (tagged as the main camera).
        /// </summary>
        protected static SceneCamera AddCamera(string name)
        {
            GameObject camera = new GameObject(name);
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            return camera.AddComponent<SceneCamera>();
        }

        protected static void GoTo(string scene, int frames = 30 * 60)
        {
            gtGameManager.StartSceneTransition(scene);
            Assert.True(GamePlayer.Program.RunUntilScene(frames));
            Assert.Equal(scene, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }

        protected static Client Current()
        {
            return new Client { Security = NetworkUserProxy.Instance.PayloadSecurity, Info = NetworkManager.Instance.userInfo };
        }

        protected static string Me
        {
            get { return NetworkUserProxy.Instance.ZenmetorId; }
        }

        protected static void Use(Client client)
        {
            NetworkManager.Instance.userInfo = client.Info;
            StarLoginProcess.SetUser(client.Security);
        }

        /// <summary>
        /// Sends the request as another player (their session; by default the current one), runs
        /// until the reply is in.
        /// </summary>
        protected static TResponse Post<TRequest, TResponse>(TRequest request, string path, PayloadSecurity player = null) where TResponse : class, new()
        {
            bool done = false;
            GenericRestCall<TRequest, TResponse> call = new GenericRestCall<TRequest, TResponse>(request, path, (r, s, e) => done = true);
            PayloadSecurity mine = NetworkUserProxy.Instance.PayloadSecurity;
            NetworkUserProxy.Instance.PayloadSecurity = player ?? mine;
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
            NetworkUserProxy.Instance.PayloadSecurity = mine;
            Run(() => done);
            return call.PayloadReply;
        }

        /// <summary>
        /// Another device logs in (mergeDevice: takes that device over from its player).
        /// </summary>
        protected static Client LogInOther(string deviceId, string facebookId = "", bool mergeDevice = false)
        {
            LoginRequest request = new LoginRequest { unityId = deviceId, facebookId = facebookId, mergeDeviceAccount = mergeDevice };
            return new Client { Security = Post<LoginRequest, LoginResponse>(request, "/api/login").payloadSecurity, Info = new UserInfo() };
        }

        protected static void Run(Func<bool> done, int frames = 30)
        {
            Assert.True(UnityHost.RunUntil(done, frames));
        }

        protected static void Sync()
        {
            StarSyncProcess.Sync();
            Run(() => !StarSyncProcess.InProgress);
        }

        /// <summary>
        /// What the server holds for a player (by default the current one), as /api/sync hands it out.
        /// </summary>
        protected static SyncResponse ServerSync(PayloadSecurity player = null)
        {
            return Post<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync", player);
        }

        /// <summary>
        /// The server no longer knows the session (as after its restart).
        /// </summary>
        protected static void ExpireSession()
        {
            NetworkUserProxy.Instance.PayloadSecurity = new PayloadSecurity { zenmetorId = NetworkUserProxy.Instance.ZenmetorId, sessionKey = "expired" };
        }

        /// <summary>
        /// Runs until the dialog opens and returns its text.
        /// </summary>
        protected static string DialogText()
        {
            Run(() => StarDialogManager.Instance.isOpened);
            return StarDialogManager.Instance.bodyText.text;
        }

        protected static void PressDialogButton()
        {
            StarDialogManager.Instance.singleButton.onClick.Invoke();
        }

        protected static void Event(string type, params string[] args)
        {
            StarQuestEventHandler.QuestEvent(new QuestEventData { eventType = type, eventParams = args.ToList() });
        }

        /// <summary>
        /// Reads what the server stand-in keeps where no request shows it.
        /// </summary>
        protected object ServerState(params string[] path)
        {
            object value = server;
            foreach (string name in path)
                value = value.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(value);
            return value;
        }

        protected object ServerUser(string zenmetorId)
        {
            return ((IDictionary)ServerState("state", "Users"))[zenmetorId];
        }

        protected static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name).GetValue(obj);
        }

        protected static GameObject Node(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        protected static T Child<T>(GameObject parent, string name) where T : Component
        {
            return Node(parent, name).AddComponent<T>();
        }

        /// <summary>
        /// The HUD's inspiration meter; as it starts it asks for the current song's album and its rank.
        /// </summary>
        protected static StarInspMeter InspMeter()
        {
            GameObject root = new GameObject("InspMeter");
            root.SetActive(false);
            StarInspMeter meter = root.AddComponent<StarInspMeter>();
            meter.m_fill_meter = Child<Image>(root, "Fill").gameObject;
            meter.m_fill_icon = Child<RectTransform>(root, "FillIcon").gameObject;
            Wire(meter).gameObject.SetActive(true);
            return meter;
        }

        /// <summary>What the editor sets: each unset public object field of c gets a child of that name holding its type.</summary>
        protected static T Wire<T>(T c) where T : Component
        {
            foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if ((field.GetValue(c) as UnityEngine.Object) != null)
                    continue;
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(c, Node(c.gameObject, field.Name));
                else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                {
                    Component part = Node(c.gameObject, field.Name).AddComponent(field.FieldType);
                    if (part is Button)
                        Child<Text>(part.gameObject, "Label");
                    field.SetValue(c, part);
                }
            }
            return c;
        }
    }
}
