// The game server stand-in: what the server keeps in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using AppProtos;

namespace GameServerStandIn
{
    class UserRecord
    {
        public string UserId;
        public string ZenmetorId;
        public string Name = "";
        public string FacebookId;
        public string QqOpenid;
        public long LastSeen;
        public readonly HashSet<string> DeviceIds = new HashSet<string>();
        public readonly Dictionary<string, DeviceType> PushTokens = new Dictionary<string, DeviceType>();
        public readonly List<InboxEntry> Inbox = new List<InboxEntry>();
        public readonly HashSet<string> Friends = new HashSet<string>();
        /// <summary>
        /// What the player's last web save carried up (the sync request's user).
        /// </summary>
        public User Profile = new User();
    }

    /// <summary>
    /// One notification waiting for one receiver; the message object is shared by its receivers.
    /// </summary>
    class InboxEntry
    {
        public string Id;
        public object Message;
        public bool Acked;
    }

    class ReportRecord
    {
        public string Reporter;
        public string Reported;
        public long Time;
    }

    class State
    {
        public readonly Dictionary<string, UserRecord> Users = new Dictionary<string, UserRecord>();
        public readonly Dictionary<string, UserRecord> Sessions = new Dictionary<string, UserRecord>();
        public readonly Dictionary<string, Guild> Guilds = new Dictionary<string, Guild>();
        public readonly Dictionary<string, Album> Albums = new Dictionary<string, Album>();
        public readonly Dictionary<string, HashSet<string>> Votes = new Dictionary<string, HashSet<string>>();
        /// <summary>
        /// Leaderboard key → its start (Unix seconds); a board runs one day.
        /// </summary>
        public readonly Dictionary<string, long> Boards = new Dictionary<string, long>();
        public readonly List<ReportRecord> Reports = new List<ReportRecord>();
        public readonly List<string> GigTypes;
        public readonly IDictionary<string, string> Config;
        public long LastProjectId;

        public State(IEnumerable<string> gigTypes, IDictionary<string, string> config)
        {
            GigTypes = gigTypes.ToList();
            Config = config;
        }

        public static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }
        public static long NowMs { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); } }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        public UserRecord Find(string zenmetorId)
        {
            UserRecord user;
            Users.TryGetValue(zenmetorId ?? "", out user);
            return user;
        }

        public UserRecord FindBy(Func<UserRecord, bool> match)
        {
            return Users.Values.FirstOrDefault(match);
        }

        public PayloadSecurity OpenSession(UserRecord user)
        {
            string key = NewId();
            Sessions[key] = user;
            return new PayloadSecurity { userId = user.UserId, zenmetorId = user.ZenmetorId, sessionKey = key };
        }

        public UserRecord Authenticate(PayloadSecurity security)
        {
            UserRecord user;
            if (security == null || !Sessions.TryGetValue(security.sessionKey ?? "", out user) || user.ZenmetorId != security.zenmetorId
                || (!string.IsNullOrEmpty(security.userId) && security.userId != user.UserId))
                throw new Refusal(Error.ErrorMessage.MAJOR_ERROR);
            return user;
        }

        /// <summary>
        /// The client names a guild by its id, and the settings screen by its name.
        /// </summary>
        public Guild FindGuild(string idOrName)
        {
            Guild guild;
            if (Guilds.TryGetValue(idOrName ?? "", out guild))
                return guild;
            return Guilds.Values.FirstOrDefault(g => string.Equals(g.name, idOrName, StringComparison.OrdinalIgnoreCase));
        }

        public Guild GuildOf(string zenmetorId)
        {
            return Guilds.Values.FirstOrDefault(g => g.members.Any(m => m.zenmetorId == zenmetorId));
        }

        /// <summary>
        /// Puts a notification (any Notification* message with an id) in each known receiver's inbox.
        /// </summary>
        public void Send(dynamic message, IEnumerable<string> receivers)
        {
            foreach (string id in receivers)
            {
                UserRecord user = Find(id);
                if (user != null)
                    user.Inbox.Add(new InboxEntry { Id = message.id, Message = message });
            }
        }
    }
}
