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
using UnityEngine;
using Environment = System.Environment;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Boots the game as the program does against a server stand-in on a free port. A second player
    /// logs in from another device id; Use switches the client to a player's session and to what
    /// that player's client was told (UserInfo).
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
        readonly string dataPath = Path.Combine(Path.GetTempPath(), "netjobs-" + Guid.NewGuid().ToString("N"));

        protected ServerJobsBase()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new GameServerStandIn.GameServer(port);
            server.Start();
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
        }

        public void Dispose()
        {
            server.Dispose();
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            if (Directory.Exists(dataPath))
                Directory.Delete(dataPath, true);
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

        protected static Client Current()
        {
            return new Client { Security = NetworkUserProxy.Instance.PayloadSecurity, Info = NetworkManager.Instance.userInfo };
        }

        protected static void Use(Client client)
        {
            NetworkManager.Instance.userInfo = client.Info;
            StarLoginProcess.SetUser(client.Security);
        }

        /// <summary>
        /// Another device logs in (mergeDevice: takes that device over from its player).
        /// </summary>
        protected static Client LogInOther(string deviceId, string facebookId = "", bool mergeDevice = false)
        {
            LoginRequest request = new LoginRequest { unityId = deviceId, facebookId = facebookId, mergeDeviceAccount = mergeDevice };
            GenericRestCall<LoginRequest, LoginResponse> call = new GenericRestCall<LoginRequest, LoginResponse>(request, "/api/login", null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
            Run(() => call.PayloadReply != null);
            return new Client { Security = call.PayloadReply.payloadSecurity, Info = new UserInfo() };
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
        /// What the server holds for the current player, as /api/sync hands it out.
        /// </summary>
        protected static SyncResponse ServerSync()
        {
            GenericRestCall<SyncRequest, SyncResponse> call = new GenericRestCall<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync", null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
            Run(() => call.PayloadReply != null);
            return call.PayloadReply;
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
    }

    // Log-in and the lookups, reports and registrations a player makes on the server.
    public class NetworkJobsTests : ServerJobsBase
    {
        [Fact]
        public void LogIn_NewUserGetsAnId_LogsInAgainAsTheSameUser_SessionGoesOnLaterRequests()
        {
            Client first = Boot();
            Assert.False(string.IsNullOrEmpty(first.Id));
            Assert.Equal(first.Security.userId, NetworkUserProxy.Instance.ClientLoginId);

            RestFindUserBaseInfo later = new RestFindUserBaseInfo(new List<string> { first.Id }, null, null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(later));
            Run(() => later.PayloadReply != null);
            Assert.Equal(first.Security.sessionKey, later.PayloadSent.payloadSecurity.sessionKey);
            Assert.Equal(first.Id, Assert.Single(later.PayloadReply.userBaseInfos).zenmetorId);

            // Another account takes this device over: the next start still logs in as this player,
            // by the id it kept.
            LogInOther(AJavaTools.DeviceInfo.GetAndroidID(), mergeDevice: true);
            UnityHost.Quit();
            Client again = Boot();
            Assert.Equal(first.Id, again.Id);
            Assert.NotEqual(first.Security.sessionKey, again.Security.sessionKey);

            server.Stop();
            StarLoginProcess.LogIn();
            Assert.StartsWith("Login Fail", DialogText());
        }

        [Fact]
        public void C14_SocialIdLookup_FindsFacebookFriendsAndTheirOutfitsAndNames()
        {
            Boot();
            Client friend = LogInOther("device-2", "fb-friend");
            List<SocialId> ids = new List<SocialId> { new SocialId { id = "fb-friend" }, new SocialId { id = "fb-stranger" } };

            StarFindIDProcess.FindFacebookFriendsZenmetorIDs(ids);
            Run(() => StarFindIDProcess.ProcessStatus == StarFindIDProcess.Status.Done
                && !StarClothingFindCurrentProcess.InProgress && !StarFindUserBaseInfoProcess.InProgress);
            Assert.Equal(friend.Id, StarFindIDProcess.GetZenmetorID("fb-friend"));
            Assert.Equal(string.Empty, StarFindIDProcess.GetZenmetorID("fb-stranger"));
            Assert.True(StarClothingFindCurrentProcess.HaveClothes(friend.Id));
            Assert.NotNull(StarFindUserBaseInfoProcess.GetUserBaseInfo(friend.Id));

            ExpireSession();
            StarFindIDProcess.FindFacebookFriendsZenmetorIDs(ids);
            Assert.StartsWith("Find ID Fail", DialogText());
        }

        [Fact]
        public void C15_UserBaseInfoLookup_KeepsEveryPlayerLookedUp()
        {
            Client me = Boot();
            Client friend = LogInOther("device-2", "fb-friend");

            StarFindUserBaseInfoProcess.FindUserBaseInfo(new List<string> { me.Id });
            Run(() => !StarFindUserBaseInfoProcess.InProgress);
            StarFindUserBaseInfoProcess.FindUserBaseInfo(new List<string> { friend.Id, "nobody" });
            Run(() => !StarFindUserBaseInfoProcess.InProgress);
            Assert.Equal(OnlineStatus.ONLINE, StarFindUserBaseInfoProcess.GetUserBaseInfo(friend.Id).status);
            Assert.NotNull(StarFindUserBaseInfoProcess.GetUserBaseInfo(me.Id));
            Assert.Null(StarFindUserBaseInfoProcess.GetUserBaseInfo("nobody"));

            ExpireSession();
            StarFindUserBaseInfoProcess.FindUserBaseInfo(new List<string> { friend.Id });
            Assert.StartsWith("Find User Base Info Fail", DialogText());
        }

        [Fact]
        public void C16_FriendClothingLookup_KnowsWhoHasAnOutfit_NoneFoundShowsTheFailure()
        {
            Boot();
            Client friend = LogInOther("device-2", "fb-friend");

            StarClothingFindCurrentProcess.FindCurrentClothing(new List<string> { friend.Id, "nobody" });
            Run(() => !StarClothingFindCurrentProcess.InProgress);
            Assert.True(StarClothingFindCurrentProcess.HaveClothes(friend.Id));
            Assert.False(StarClothingFindCurrentProcess.HaveClothes("nobody"));

            StarClothingFindCurrentProcess.FindCurrentClothing(new List<string> { "nobody" });
            Assert.Equal("Find outfit Fail \n" + Error.ErrorMessage.FIND_CLOTHING_FROM_GLUID_FAIL, DialogText());
            Assert.True(StarClothingFindCurrentProcess.InProgress);
            PressDialogButton();
            Assert.False(StarClothingFindCurrentProcess.InProgress);
            Assert.False(StarDialogManager.Instance.isOpened);
        }

        [Fact]
        public void C17_Report_ReachesTheServer_UnknownPlayerFailsQuietly()
        {
            Client me = Boot();
            Client other = LogInOther("device-2");
            IList reports = (IList)ServerState("state", "Reports");

            StarReportProcess.ReportID(other.Id);
            Run(() => !StarReportProcess.InProgress);
            object report = Assert.Single(reports.Cast<object>());
            Assert.Equal(me.Id, Field(report, "Reporter"));
            Assert.Equal(other.Id, Field(report, "Reported"));

            StarReportProcess.ReportID("nobody");
            Run(() => !StarReportProcess.InProgress);
            Assert.Single(reports.Cast<object>());
            Assert.False(StarDialogManager.Instance.isOpened);
        }

        [Fact]
        public void C18_RegisterPushToken_ServerKeepsItForThePlayer_EmptyTokenShowsTheFailure()
        {
            Client me = Boot();

            StarRegPushProcess.RegPushNotification("ipad", "token-1");
            Run(() => !StarRegPushProcess.InProgress);
            IDictionary tokens = (IDictionary)Field(ServerUser(me.Id), "PushTokens");
            Assert.Equal(DeviceType.IPAD, tokens["token-1"]);

            StarRegPushProcess.RegPushNotification("ipad", string.Empty);
            Assert.StartsWith("Reg Push Fail", DialogText());
            Assert.Single(tokens.Keys.Cast<object>());
        }

        [Fact]
        public void A11_PublishAlbum_StoresItsIdAndKeysOnTheSongAndBroadcastsIt()
        {
            Client me = Boot();
            Client fan = LogInOther("device-2");
            StarPlayerInfo.songLoopStart(new QuestEventData { eventParams = { "Neon Nights" } });
            StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.GetCurrentSong();

            RestUpsertAlbums upsert = new RestUpsertAlbums(new Album { genre = "pop" }, PublishAlbumsProcess.PublishAlbum, null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(upsert));
            Run(() => song.m_GlobalKey != string.Empty && !StarNoticeProcess.InProgress);
            string albumId = Assert.Single(upsert.PayloadReply.albums).id;
            Assert.Equal(albumId, song.m_AlbumID);
            Assert.StartsWith("global:", song.m_GlobalKey);
            Assert.StartsWith("bracket:pop:", song.m_BracketKey);

            Use(fan);
            Sync();
            AlbumFeedMsg shared = Assert.Single(fan.Info.albumMsgs);
            Assert.Equal(albumId, shared.albumID);
            Assert.Equal(me.Id, shared.senderID);

            Use(me);
            upsert = new RestUpsertAlbums(new Album { genre = "pop" }, call => { ExpireSession(); PublishAlbumsProcess.PublishAlbum(call); }, null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(upsert));
            Assert.StartsWith("Publish Album Fail", DialogText());
        }
    }
}
