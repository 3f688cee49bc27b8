// The game server stand-in: user-to-user notifications, their delivery and their acks.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AppProtos;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>
        /// Stores each notification for its receivers (an album broadcast goes to every other user,
        /// a guild application also to the guild's applicant list, or into a public guild at once,
        /// and, with no receivers named, to its founder and officers). The caller is the sender; a
        /// missing id or date is filled in. Nothing is stored unless every receiver is known.
        /// </summary>
        NotificationResponse Notify(NotificationRequest request, UserRecord user)
        {
            List<(dynamic message, List<string> receivers, Guild guild)> sends = new List<(dynamic, List<string>, Guild)>();
            foreach (PropertyInfo property in typeof(NotificationRequest).GetProperties())
            {
                IList messages = property.GetValue(request) as IList;
                if (messages == null)
                    continue;
                foreach (dynamic message in messages)
                {
                    Guild guild = null;
                    List<string> receivers;
                    if (message is NotificationUserAlbumBroadcast)
                        receivers = state.Users.Keys.Where(id => id != user.ZenmetorId).ToList();
                    else if (message is NotificationUserGuildApply)
                    {
                        guild = state.FindGuild((string)message.guildId);
                        if (guild == null)
                            throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
                        receivers = message.receiverIds.Count > 0 ? (List<string>)message.receiverIds
                            : guild.officers.Select(m => m.zenmetorId).Append(guild.founder.zenmetorId).ToList();
                    }
                    else
                    {
                        receivers = message.receiverIds;
                        if (receivers.Count == 0)
                            throw new Refusal(Error.ErrorMessage.MINOR_ERROR);
                    }
                    if (receivers.Any(id => state.Find(id) == null))
                        throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
                    sends.Add((message, receivers, guild));
                }
            }

            foreach (var send in sends)
            {
                dynamic message = send.message;
                message.senderId = user.ZenmetorId;
                if (!string.IsNullOrEmpty(message.senderName))
                    user.Name = message.senderName;
                if (string.IsNullOrEmpty(message.id))
                    message.id = State.NewId();
                if (message.dateCreated == 0)
                    message.dateCreated = State.NowMs;
                if (send.guild != null && !send.guild.members.Any(m => m.zenmetorId == user.ZenmetorId)
                    && !send.guild.applications.Any(a => a.member.zenmetorId == user.ZenmetorId))
                {
                    if (send.guild.isPublic && state.GuildOf(user.ZenmetorId) == null && send.guild.members.Count < MaxGuildMembers)
                        Admit(send.guild, Me(user), user);
                    else
                        send.guild.applications.Add(new Notification { time = State.Now, type = NotificationEnum.APPLICATION, member = Me(user) });
                }
                if (message is NotificationUserFriendInvite && message.unfriend)
                    Befriend(user, send.receivers, false);
                state.Send(message, send.receivers);
            }
            return new NotificationResponse();
        }

        /// <summary>
        /// Acks the entries sent, then hands back every notification waiting for the caller that
        /// has a list here; timeout is set when there is none.
        /// </summary>
        LongPollingResponse LongPolling(LongPollingRequest request, UserRecord user)
        {
            Acknowledge(user, request.ackEntries);
            LongPollingResponse response = new LongPollingResponse();
            response.timeout = Deliver(response, user) == 0;
            return response;
        }

        AckResponse Ack(AckRequest request, UserRecord user)
        {
            Acknowledge(user, request.ackEntries);
            return new AckResponse();
        }

        /// <summary>
        /// An id that was never sent to the caller is refused; acking twice is allowed. An
        /// original friend invite acked as accepted makes the two friends.
        /// </summary>
        void Acknowledge(UserRecord user, List<AckEntry> acks)
        {
            List<InboxEntry> entries = acks.Select(a => user.Inbox.Find(e => e.Id == a.notificationId)).ToList();
            if (entries.Contains(null))
                throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].Acked = true;
                NotificationUserFriendInvite invite = entries[i].Message as NotificationUserFriendInvite;
                if (invite != null && !invite.unfriend && invite.source == SourceType.ORIGINAL && acks[i].ack == AckEntry.AckType.ACCEPTED)
                    Befriend(user, new[] { invite.senderId }, true);
            }
        }

        /// <summary>
        /// Makes (or, with befriend false, ends) the friendship of the user with each other known user.
        /// </summary>
        void Befriend(UserRecord user, IEnumerable<string> others, bool befriend)
        {
            foreach (UserRecord other in others.Select(state.Find).Where(u => u != null))
            {
                if (befriend)
                {
                    user.Friends.Add(other.ZenmetorId);
                    other.Friends.Add(user.ZenmetorId);
                }
                else
                {
                    user.Friends.Remove(other.ZenmetorId);
                    other.Friends.Remove(user.ZenmetorId);
                }
            }
        }

        /// <summary>
        /// Adds each unacked notification of the user to the response's list of that message type.
        /// </summary>
        static int Deliver(object response, UserRecord user)
        {
            int count = 0;
            foreach (InboxEntry entry in user.Inbox.Where(e => !e.Acked))
            {
                PropertyInfo list = response.GetType().GetProperties()
                    .FirstOrDefault(p => p.PropertyType == typeof(List<>).MakeGenericType(entry.Message.GetType()));
                if (list == null)
                    continue;
                ((IList)list.GetValue(response)).Add(entry.Message);
                count++;
            }
            return count;
        }
    }
}
