/*
 * Drives the game's network processes against the server held by the base class. Each test boots a
 * player, often logs in a second one with LogInOther, starts a lookup, report, registration or
 * publish, and waits through Run until the process is done. Results are read back from the
 * processes' caches or from the server's own state. Each test then forces a failure with a stopped
 * server, an expired session or an unknown id, and checks the dialog text or that nothing was
 * stored.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AppProtos;
using gtUnity.Manager;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Log-in and the lookups, reports and registrations a player makes on the server.
    public class NetworkJobsTests : ServerJobsBase
    {
        [Fact]
        public void LogIn_NewUserGetsAnId_LogsInAgainAsTheSameUser_SessionGoesOnLaterRequests()
        {
            // Boot logs in as a new player; the returned Client carries the id and the security
            // block the server issued.
            Client first = Boot();
            Assert.False(string.IsNullOrEmpty(first.Id));
            Assert.Equal(first.Security.userId, NetworkUserProxy.Instance.ClientLoginId);

            // A later request built by hand: its PayloadSent shows which session key the network
            // manager stamped on it.
            RestFindUserBaseInfo later = new RestFindUserBaseInfo(new List<string> { first.Id }, null, null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(later));
            Run(() => later.PayloadReply != null);
            Assert.Equal(first.Security.sessionKey, later.PayloadSent.payloadSecurity.sessionKey);
            Assert.Equal(first.Id, Assert.Single(later.PayloadReply.userBaseInfos).zenmetorId);

            // Another account takes this device over: the next start still logs in as this player,
            // by the id it kept.
            LogInOther(AJavaTools.DeviceInfo.GetAndroidID(), mergeDevice: true);
            // Quit followed by Boot acts as a restart; the same id with a new session key shows
            // the device kept its player despite the merge.
            UnityHost.Quit();
            Client again = Boot();
            Assert.Equal(first.Id, again.Id);
            Assert.NotEqual(first.Security.sessionKey, again.Security.sessionKey);

            // With the server stopped, a fresh log-in can only fail, and the dialog text begins
            // with Login Fail.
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

            // The id search counts as Done only together with the clothing and base-info lookups
            // it sets off, hence the three-part wait before the friend's outfit and info are read.
            StarFindIDProcess.FindFacebookFriendsZenmetorIDs(ids);
            Run(() => StarFindIDProcess.ProcessStatus == StarFindIDProcess.Status.Done
                && !StarClothingFindCurrentProcess.InProgress && !StarFindUserBaseInfoProcess.InProgress);
            Assert.Equal(friend.Id, StarFindIDProcess.GetZenmetorID("fb-friend"));
            // An unmatched social id maps to an empty string, not to null.
            Assert.Equal(string.Empty, StarFindIDProcess.GetZenmetorID("fb-stranger"));
            Assert.True(StarClothingFindCurrentProcess.HaveClothes(friend.Id));
            Assert.NotNull(StarFindUserBaseInfoProcess.GetUserBaseInfo(friend.Id));

            // Once the session has expired, the same lookup shows its failure dialog.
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
            // The second lookup adds to what the first found: me is still cached, and the unknown
            // id yields null rather than an entry.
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

            // With one real id in the list the lookup succeeds, and HaveClothes then answers per
            // id.
            StarClothingFindCurrentProcess.FindCurrentClothing(new List<string> { friend.Id, "nobody" });
            Run(() => !StarClothingFindCurrentProcess.InProgress);
            Assert.True(StarClothingFindCurrentProcess.HaveClothes(friend.Id));
            Assert.False(StarClothingFindCurrentProcess.HaveClothes("nobody"));

            // A list where no outfit is found fails: the dialog shows the error text, and
            // InProgress stays true until the dialog button is pressed.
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
            // The server's own report list, read once; the later Single checks still see reports
            // added after this line.
            IList reports = (IList)ServerState("state", "Reports");

            StarReportProcess.ReportID(other.Id);
            Run(() => !StarReportProcess.InProgress);
            object report = Assert.Single(reports.Cast<object>());
            Assert.Equal(me.Id, Field(report, "Reporter"));
            Assert.Equal(other.Id, Field(report, "Reported"));

            // An unknown player adds no report and opens no dialog, so this failure is silent.
            StarReportProcess.ReportID("nobody");
            Run(() => !StarReportProcess.InProgress);
            Assert.Single(reports.Cast<object>());
            Assert.False(StarDialogManager.Instance.isOpened);
        }

        [Fact]
        public void C18_RegisterPushToken_ServerKeepsItForThePlayer_EmptyTokenShowsTheFailure()
        {
            Client me = Boot();

            // The device string ipad is stored as DeviceType.IPAD under the token.
            StarRegPushProcess.RegPushNotification("ipad", "token-1");
            Run(() => !StarRegPushProcess.InProgress);
            IDictionary tokens = (IDictionary)Field(ServerUser(me.Id), "PushTokens");
            Assert.Equal(DeviceType.IPAD, tokens["token-1"]);

            // An empty token fails with MINOR_ERROR and leaves the single stored token as it was.
            StarRegPushProcess.RegPushNotification("ipad", string.Empty);
            Assert.Equal("Reg Push Fail \n" + Error.ErrorMessage.MINOR_ERROR, DialogText());
            Assert.Single(tokens.Keys.Cast<object>());
        }

        [Fact]
        public void A11_PublishAlbum_StoresItsIdAndKeysOnTheSongAndBroadcastsIt()
        {
            Client me = Boot();
            Client fan = LogInOther("device-2");
            // Starting the song loop makes Neon Nights the current song, whose album id and keys
            // the publish callback fills in.
            StarPlayerInfo.songLoopStart(new QuestEventData { eventParams = { "Neon Nights" } });
            StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.GetCurrentSong();

            // PublishAlbumsProcess.PublishAlbum runs as the reply callback; the wait needs both
            // the global key set and the broadcast notice finished.
            RestUpsertAlbums upsert = new RestUpsertAlbums(new Album { genre = "pop" }, PublishAlbumsProcess.PublishAlbum, null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(upsert));
            Run(() => song.m_GlobalKey != string.Empty && !StarNoticeProcess.InProgress);
            string albumId = Assert.Single(upsert.PayloadReply.albums).id;
            Assert.Equal(albumId, song.m_AlbumID);
            // Keys take the form global:… and bracket:<genre>:…, so a pop album gets bracket:pop:.
            Assert.StartsWith("global:", song.m_GlobalKey);
            Assert.StartsWith("bracket:pop:", song.m_BracketKey);

            // Switching to the fan and syncing shows the broadcast in the fan's album feed, sent
            // by me.
            Use(fan);
            Sync();
            AlbumFeedMsg shared = Assert.Single(fan.Info.albumMsgs);
            Assert.Equal(albumId, shared.albumID);
            Assert.Equal(me.Id, shared.senderID);

            Use(me);
            // The session is expired inside the callback, after the upsert itself has gone
            // through, so only the publish step fails.
            upsert = new RestUpsertAlbums(new Album { genre = "pop" }, call => { ExpireSession(); PublishAlbumsProcess.PublishAlbum(call); }, null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(upsert));
            Assert.StartsWith("Publish Album Fail", DialogText());
        }
    }
}
