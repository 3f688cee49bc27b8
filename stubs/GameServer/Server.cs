// The game server stand-in: an HTTP listener that answers the client's /api/ requests from memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using AppProtos;

namespace GameServerStandIn
{
    /// <summary>
    /// Listens on http://127.0.0.1:&lt;port&gt;/ (port: the constructor's, else env GAME_SERVER_PORT, else 5080).
    /// The client POSTs to /api/&lt;name&gt; the request message encoded with MySerializer; the reply is
    /// HTTP 200 with the response message encoded the same way. A request that cannot be served gets
    /// HTTP 400 (404 for an unknown path) with an AppProtos.Error body; guild outcomes travel in retVal.
    /// Every path but /api/init, /api/login and /api/serverconfig needs payloadSecurity holding the
    /// zenmetorId and sessionKey that /api/login (or /api/merge) returned, and the userId when set.
    /// A GET under /Jalvizo/ is the game data host's (GameData.cs).
    /// </summary>
    public partial class GameServer : IDisposable
    {
        static readonly MySerializer Model = new MySerializer();

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, Func<Stream, object>> routes = new Dictionary<string, Func<Stream, object>>();
        readonly State state;
        Thread thread;
        volatile bool stopping;

        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public GameServer() : this(PortSetting())
        {
        }

        /// <summary>
        /// gigTypes: the gig quest names each guild offers as projects (null: env GAME_SERVER_GIGS,
        /// comma separated, else the gig quests the game data ships). config: the /api/serverconfig
        /// values (null: env GAME_SERVER_CONFIG, "K=V;K=V").
        /// </summary>
        public GameServer(int port, IEnumerable<string> gigTypes = null, IDictionary<string, string> config = null)
        {
            Port = port;
            state = new State(gigTypes ?? GigSetting(), config ?? ConfigSetting());
            listener.Prefixes.Add(Url);

            On<InitRequest, InitResponse>("/api/init", Init, false);
            On<LoginRequest, LoginResponse>("/api/login", Login, false);
            On<DataMap, DataMap>("/api/serverconfig", ServerConfig, false);
            On<MergeRequest, MergeResponse>("/api/merge", Merge);
            On<SyncRequest, SyncResponse>("/api/sync", Sync);
            On<FindZenmetorIdsRequest, FindZenmetorIdsResponse>("/api/findids", FindIds);
            On<FindUserBaseInfoRequest, FindUserBaseInfoResponse>("/api/finduserbase", FindUserBase);
            On<FindCurrentClothingRequest, FindCurrentClothingResponse>("/api/findcurrentclothing", FindCurrentClothing);
            On<FindClothingInfoRequest, FindClothingInfoResponse>("/api/findcltinfo", FindClothingInfo);
            On<RegPushRequest, RegPushResponse>("/api/regpush", RegPush);
            On<ReportRequest, ReportResponse>("/api/report", Report);
            On<NotificationRequest, NotificationResponse>("/api/notification", Notify);
            On<LongPollingRequest, LongPollingResponse>("/api/longpolling", LongPolling);
            On<AckRequest, AckResponse>("/api/ack", Ack);
            On<UpsertAlbumsRequest, UpsertAlbumsResponse>("/api/upsertalbums", UpsertAlbums);
            On<PublishAlbumsRequest, PublishAlbumsResponse>("/api/publishalbums", PublishAlbums);
            On<FindAlbumsRequest, FindAlbumsResponse>("/api/findalbums", FindAlbums);
            On<VoteAlbumsRequest, VoteAlbumsResponse>("/api/votealbums", VoteAlbums);
            On<RankLeaderboardRequest, RankLeaderboardResponse>("/api/rankleaderboard", RankLeaderboard);
            On<CreateGuildRequest, CreateGuildResponse>("/api/createguild", CreateGuild);
            On<GuildUtilityRequest, GuildUtilityResponse>("/api/guildutility", GuildUtility);
        }

        public void Start()
        {
            stopping = false;
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
            thread.Start();
        }

        public void Stop()
        {
            if (!listener.IsListening)
                return;
            stopping = true;
            listener.Stop();
            thread.Join();
        }

        public void Dispose()
        {
            Stop();
            listener.Close();
        }

        /// <summary>
        /// One request at a time, so the handlers need no locks.
        /// </summary>
        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (stopping)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is IOException || e is InvalidOperationException)
                {
                    Console.WriteLine("GameServer " + context.Request.Url.AbsolutePath + ": reply not sent: " + e.Message);
                }
            }
        }

        void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path.StartsWith(GameDataPath))
            {
                AnswerGameData(context);
                return;
            }
            int status = 200;
            object reply;
            try
            {
                Func<Stream, object> route;
                if (!routes.TryGetValue(path, out route) || context.Request.HttpMethod != "POST")
                    throw new Refusal(Error.ErrorMessage.NETWORK_REQ, 404);
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                body.Position = 0;
                reply = route(body);
            }
            catch (Refusal refusal)
            {
                status = refusal.Status;
                reply = new Error { message = refusal.Reason };
            }
            catch (Exception e)
            {
                Console.WriteLine("GameServer " + path + ": " + e);
                status = 500;
                reply = new Error { message = Error.ErrorMessage.MAJOR_ERROR };
            }
            Console.WriteLine("GameServer " + status + " " + context.Request.HttpMethod + " " + path);

            MemoryStream output = new MemoryStream();
            Model.Serialize(output, reply);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = output.Length;
            context.Response.OutputStream.Write(output.GetBuffer(), 0, (int)output.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Registers a path. A secure path finds the caller from the request's payloadSecurity and
        /// sends that payloadSecurity back in the response unless the handler set its own.
        /// </summary>
        void On<TRequest, TResponse>(string path, Func<TRequest, UserRecord, TResponse> handler, bool secure = true) where TRequest : class, new()
        {
            routes[path] = body =>
            {
                TRequest request;
                try
                {
                    request = (TRequest)Model.Deserialize(body, null, typeof(TRequest)) ?? new TRequest();
                }
                catch (Exception)
                {
                    throw new Refusal(Error.ErrorMessage.NETWORK_REQ);
                }
                UserRecord user = null;
                PayloadSecurity security = null;
                if (secure)
                {
                    security = (PayloadSecurity)typeof(TRequest).GetProperty("payloadSecurity").GetValue(request);
                    user = state.Authenticate(security);
                    user.LastSeen = State.Now;
                }
                TResponse response = handler(request, user);
                var field = typeof(TResponse).GetProperty("payloadSecurity");
                if (security != null && field != null && field.GetValue(response) == null)
                    field.SetValue(response, security);
                return response;
            };
        }

        static int PortSetting()
        {
            int port;
            return int.TryParse(System.Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out port) ? port : 5080;
        }

        /// <summary>
        /// The quest files "gig_…" in Quests of the game data (UNITY_RESOURCES_PATH, else
        /// Manager/Resources above the program), unless GAME_SERVER_GIGS names others.
        /// </summary>
        static IEnumerable<string> GigSetting()
        {
            string[] named = Split(System.Environment.GetEnvironmentVariable("GAME_SERVER_GIGS"), ',');
            string root = Setting("UNITY_RESOURCES_PATH") ?? FolderAbove(Path.Combine("Manager", "Resources"));
            string quests = root == null ? null : Path.Combine(root, "Quests");
            if (named.Length > 0 || !Directory.Exists(quests))
                return named;
            return Directory.GetFiles(quests, "gig_*.txt").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal);
        }

        static Dictionary<string, string> ConfigSetting()
        {
            Dictionary<string, string> config = new Dictionary<string, string>();
            foreach (string pair in Split(System.Environment.GetEnvironmentVariable("GAME_SERVER_CONFIG"), ';'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    config[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
            }
            return config;
        }

        static string[] Split(string setting, char separator)
        {
            return (setting ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }
    }

    /// <summary>
    /// A request the server cannot serve: answered with this status and an Error body.
    /// </summary>
    class Refusal : Exception
    {
        public readonly Error.ErrorMessage Reason;
        public readonly int Status;

        public Refusal(Error.ErrorMessage reason, int status = 400)
        {
            Reason = reason;
            Status = status;
        }
    }
}
