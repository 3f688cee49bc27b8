// The start: does the Unity player's part. It points the settings at this machine, starts the game
// server stand-in (unless GAME_SERVER_URL names a running one), builds what the first scene
// "loadscene" holds and runs frames until the game has reached its first gameplay scene, then quits it.
using System;
using gtUnity.Manager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace GamePlayer
{
    public static class Program
    {
        public const string k_FirstScene = "house_player";
        const int k_MaxFrames = 30 * 120;

        static int Main()
        {
            GameServerStandIn.GameServer server = null;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_URL")))
            {
                server = new GameServerStandIn.GameServer();
                server.Start();
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
            }
            try
            {
                UnityHost.Reset("loadscene", gtGameManager.kLoadLevelScene, k_FirstScene);
                BuildLoadScene();
                bool arrived = RunUntilScene(k_MaxFrames);
                Console.WriteLine(arrived && !UnityHost.QuitRequested
                    ? "Reached scene " + SceneManager.GetActiveScene().name
                    : "Stopped in scene " + SceneManager.GetActiveScene().name);
                // The player quits the game before it exits: the quit save keeps the PlayerPrefs and
                // the last location, where the next run resumes.
                UnityHost.Quit();
                return arrived && !UnityHost.QuitRequested ? 0 : 1;
            }
            finally
            {
                if (server != null) server.Dispose();
            }
        }

        /// <summary>
        /// Runs frames until a scene change has ended in a scene other than the first, or the game quit.
        /// Each time the in-between scene "loadlevel" comes up, it gets what that scene holds.
        /// </summary>
        public static bool RunUntilScene(int maxFrames)
        {
            return UnityHost.RunUntil(() =>
            {
                if (SceneManager.GetActiveScene().name == gtGameManager.kLoadLevelScene && UnityEngine.Object.FindObjectOfType<StarLoadLevelTransition>() == null)
                    new GameObject("LoadLevel").AddComponent<StarLoadLevelTransition>();
                return UnityHost.QuitRequested || (gtGameManager.instance != null && !gtGameManager.instance.IsLoading && SceneManager.GetActiveScene().name != "loadscene");
            }, maxFrames);
        }

        // The first scene: the camera, the game manager with its managers, the load screen.
        public static void BuildLoadScene()
        {
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();

            GameObject manager = new GameObject("GameManager");
            manager.SetActive(false);
            StarGameManager game = manager.AddComponent<StarGameManager>();
            game.m_Player = manager.AddComponent<StarPlayerInfo>();
            game.defaultSceneName = k_FirstScene;
            foreach (Type type in new[] {
                typeof(StarProtoBufSerialization), typeof(NetworkManager), typeof(ProjectManager), typeof(StarProjectController), typeof(StarChatManager),
                typeof(StarInputHandler), typeof(StarFTUEGuide), typeof(StarRewardManager), typeof(StarNPCManager),
                typeof(StarContactManager), typeof(gtCommandBufferManager), typeof(gtTaskManager), typeof(StarMusicManager),
                typeof(StarEvergreenManager), typeof(StarNotificationManager), typeof(StarSFXManager), typeof(StarIAPValidator),
                typeof(StarVideoAds), typeof(StarInterstitialAds), typeof(HelpShiftHandler), typeof(StarGameDataDownload),
                typeof(BackKeyManager), typeof(StarAlbumRenderer), typeof(StarGigsManager), typeof(StarNoticeProcess),
                typeof(StarSharedAssetLoader), typeof(StarObjectPool), typeof(StarNPCPrefabManager), typeof(StarOneTimeSaleManager) })
            {
                manager.AddComponent(type);
            }
            // The reward prefab ("doober"), as the editor authors it.
            GameObject doober = new GameObject("Doober");
            UnityHost.RegisterResource("Doober", doober);
            StarRewardObject reward = doober.AddComponent<StarRewardObject>();
            doober.AddComponent<RectTransform>();
            doober.AddComponent<Canvas>();
            doober.AddComponent<GraphicRaycaster>();
            doober.AddComponent<Animator>();
            // The editor leaves a string field empty, not null.
            Child<Image>(doober, "Icon").gameObject.AddComponent<StarUIImage>().m_SpriteName = "";
            reward.RewardIcons = new StarRewardObject.RewardGraphics[0];
            reward.idleParticles = Child<ParticleSystem>(doober, "Idle");
            reward.tappedParticles = Child<ParticleSystem>(doober, "Tapped");
            reward.m_TextValue = Child<Text>(doober, "Value");
            manager.GetComponent<StarRewardManager>().rewardPrefab = reward;

            StarDialogManager dialogs = manager.AddComponent<StarDialogManager>();
            dialogs.dialogWindow = new GameObject("DialogWindow");
            dialogs.titleText = Child<Text>(dialogs.dialogWindow, "Title");
            dialogs.bodyText = Child<Text>(dialogs.dialogWindow, "Body");
            dialogs.singleButton = ButtonChild(dialogs.dialogWindow, "SingleButton");
            dialogs.firstButton = ButtonChild(dialogs.dialogWindow, "FirstButton");
            dialogs.secondButton = ButtonChild(dialogs.dialogWindow, "SecondButton");
            dialogs.thirdButton = ButtonChild(dialogs.dialogWindow, "ThirdButton");
            dialogs.dialogWindow.transform.SetParent(manager.transform);

            GameObject loadScreen = new GameObject("LoadScreen");
            loadScreen.SetActive(false);
            StarProjectLoadScene loader = loadScreen.AddComponent<StarProjectLoadScene>();
            loader.FirstScene = k_FirstScene;
            loader.m_IgnoreAssetBundles = false;
            loader.loadingText = Child<Text>(loadScreen, "LoadingText");
            loader.tipText = Child<Text>(loadScreen, "TipText");

            manager.SetActive(true);
            loadScreen.SetActive(true);
        }

        static T Child<T>(GameObject parent, string name) where T : Component
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child.AddComponent<T>();
        }

        static Button ButtonChild(GameObject parent, string name)
        {
            Button button = Child<Button>(parent, name);
            Child<Text>(button.gameObject, "Label");
            return button;
        }
    }
}
