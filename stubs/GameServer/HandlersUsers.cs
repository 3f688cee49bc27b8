// The game server stand-in: start-up, log-in, profiles and what users look up about each other.
using System;
using System.Collections.Generic;
using System.Linq;
using AppProtos;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        InitResponse Init(InitRequest request, UserRecord none)
        {
            InitResponse response = new InitResponse { serverTime = State.Now };
            string url;
            if (state.Config.TryGetValue("appURL", out url))
                response.appURL = url;
            if (state.Config.TryGetValue("gamedataURL", out url))
                response.gamedataURL = url;
            return response;
        }

        /// <summary>
        /// Asks for the listed keys, or for every value when none is listed.
        /// </summary>
        DataMap ServerConfig(DataMap request, UserRecord none)
        {
            DataMap response = new DataMap();
            IEnumerable<string> keys = request.entries.Count > 0 ? request.entries.Select(e => e.key) : state.Config.Keys;
            foreach (string key in keys)
            {
                string value;
                if (state.Config.TryGetValue(key, out value))
                    response.entries.Add(new MapEntry { key = key, value = value });
            }
            return response;
        }

        /// <summary>
        /// Finds the user by login id, Facebook id, QQ open id or device id, in that order, and
        /// creates one when none is known. The ids sent are linked to the user unless another user
        /// has them; a device moves to this user when mergeDeviceAccount is set.
        /// </summary>
        LoginResponse Login(LoginRequest request, UserRecord none)
        {
            UserRecord user = (string.IsNullOrEmpty(request.id) ? null : state.FindBy(u => u.UserId == request.id))
                ?? (string.IsNullOrEmpty(request.facebookId) ? null : state.FindBy(u => u.FacebookId == request.facebookId))
                ?? (string.IsNullOrEmpty(request.qqOpenid) ? null : state.FindBy(u => u.QqOpenid == request.qqOpenid))
                ?? (string.IsNullOrEmpty(request.unityId) ? null : state.FindBy(u => u.DeviceIds.Contains(request.unityId)));

            LoginResponse response = new LoginResponse { status = user == null ? LoginResponse.Status.NewUserCreated : LoginResponse.Status.ExistingUserFound };
            if (user == null)
            {
                user = new UserRecord { UserId = State.NewId(), ZenmetorId = State.NewId() };
                state.Users[user.ZenmetorId] = user;
            }
            if (!string.IsNullOrEmpty(request.unityId))
            {
                UserRecord owner = state.FindBy(u => u.DeviceIds.Contains(request.unityId));
                if (owner == null || request.mergeDeviceAccount)
                {
                    if (owner != null)
                        owner.DeviceIds.Remove(request.unityId);
                    user.DeviceIds.Add(request.unityId);
                }
            }
            if (!string.IsNullOrEmpty(request.facebookId) && state.FindBy(u => u.FacebookId == request.facebookId) == null)
                user.FacebookId = request.facebookId;
            if (!string.IsNullOrEmpty(request.qqOpenid) && state.FindBy(u => u.QqOpenid == request.qqOpenid) == null)
                user.QqOpenid = request.qqOpenid;

            user.LastSeen = State.Now;
            response.payloadSecurity = state.OpenSession(user);
            response.users.Add(new User());
            return response;
        }

        /// <summary>
        /// The caller (currentZenmetorId) gives its device, social ids and push tokens to the
        /// profile it keeps (selectedZenmetorId) and gets a session of that profile.
        /// </summary>
        MergeResponse Merge(MergeRequest request, UserRecord user)
        {
            if (request.currentZenmetorId != user.ZenmetorId)
                throw new Refusal(Error.ErrorMessage.MAJOR_ERROR);
            UserRecord kept = state.Find(request.selectedZenmetorId);
            if (kept == null)
                throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
            if (kept != user)
            {
                kept.DeviceIds.UnionWith(user.DeviceIds);
                user.DeviceIds.Clear();
                foreach (KeyValuePair<string, DeviceType> token in user.PushTokens)
                    kept.PushTokens[token.Key] = token.Value;
                user.PushTokens.Clear();
                if (string.IsNullOrEmpty(kept.FacebookId))
                {
                    kept.FacebookId = user.FacebookId;
                    user.FacebookId = null;
                }
                if (string.IsNullOrEmpty(kept.QqOpenid))
                {
                    kept.QqOpenid = user.QqOpenid;
                    user.QqOpenid = null;
                }
            }
            kept.LastSeen = State.Now;
            return new MergeResponse { payloadSecurity = state.OpenSession(kept), user = new User() };
        }

        /// <summary>
        /// Keeps the profile a web save carries up (its name too, when it has one), lists the
        /// caller's friends and hands back every notification waiting for the caller that has a
        /// list here; they stay until acked.
        /// </summary>
        SyncResponse Sync(SyncRequest request, UserRecord user)
        {
            if (request.user != null)
            {
                user.Profile = request.user;
                if (!string.IsNullOrWhiteSpace(request.user.username))
                    user.Name = request.user.username;
            }
            SyncResponse response = new SyncResponse { dateLastUpdated = State.Now };
            foreach (UserRecord friend in user.Friends.Select(state.Find).Where(u => u != null))
                response.friendsOnlineStatus.Add(new FriendsOnlineStatus { zenmetorId = friend.ZenmetorId, status = State.Now - friend.LastSeen < 300 ? OnlineStatus.ONLINE : OnlineStatus.OFFLINE });
            Deliver(response, user);
            return response;
        }

        FindZenmetorIdsResponse FindIds(FindZenmetorIdsRequest request, UserRecord user)
        {
            FindZenmetorIdsResponse response = new FindZenmetorIdsResponse();
            foreach (SocialId socialId in request.socialIds)
            {
                UserRecord found = socialId.type == SocialId.SocialIdTypeEnum.FACEBOOK && !string.IsNullOrEmpty(socialId.id)
                    ? state.FindBy(u => u.FacebookId == socialId.id) : null;
                if (found != null)
                    response.socialIdZenmetorIds.Add(new SocialIdZenmetorId { socialId = socialId, zenmetorId = found.ZenmetorId, username = found.Name });
            }
            return response;
        }

        /// <summary>
        /// Unknown ids are left out. A user counts as online for five minutes after its last request.
        /// </summary>
        FindUserBaseInfoResponse FindUserBase(FindUserBaseInfoRequest request, UserRecord user)
        {
            FindUserBaseInfoResponse response = new FindUserBaseInfoResponse();
            foreach (UserRecord found in request.zenmetorIds.Distinct().Select(state.Find).Where(u => u != null))
            {
                Guild guild = state.GuildOf(found.ZenmetorId);
                response.userBaseInfos.Add(new UserBaseInfo
                {
                    zenmetorId = found.ZenmetorId,
                    username = found.Name,
                    isBoy = found.Profile.isBoy,
                    style = found.Profile.style,
                    fame = found.Profile.fame,
                    guildName = guild != null ? guild.name : "",
                    status = State.Now - found.LastSeen < 300 ? OnlineStatus.ONLINE : OnlineStatus.OFFLINE,
                });
            }
            return response;
        }

        FindCurrentClothingResponse FindCurrentClothing(FindCurrentClothingRequest request, UserRecord user)
        {
            FindCurrentClothingResponse response = new FindCurrentClothingResponse();
            response.zenmetorIdClothings.AddRange(Clothings(request.gluIds, u => u.Profile.currentClothing));
            return response;
        }

        FindClothingInfoResponse FindClothingInfo(FindClothingInfoRequest request, UserRecord user)
        {
            FindClothingInfoResponse response = new FindClothingInfoResponse();
            response.zenmetorIdClothings.AddRange(Clothings(request.zenmetorIds, u => u.Profile.clothingInfo));
            return response;
        }

        /// <summary>
        /// One entry per known user, with the bytes its last web save carried (none: no bytes).
        /// </summary>
        List<ZenmetorIdClothing> Clothings(List<string> zenmetorIds, Func<UserRecord, byte[]> clothing)
        {
            List<ZenmetorIdClothing> clothings = zenmetorIds.Distinct().Select(state.Find).Where(u => u != null)
                .Select(u => new ZenmetorIdClothing { zenmetorId = u.ZenmetorId, currentClothing = clothing(u) ?? new byte[0], username = u.Name }).ToList();
            if (clothings.Count == 0 && zenmetorIds.Count > 0)
                throw new Refusal(Error.ErrorMessage.FIND_CLOTHING_FROM_GLUID_FAIL);
            return clothings;
        }

        RegPushResponse RegPush(RegPushRequest request, UserRecord user)
        {
            if (string.IsNullOrEmpty(request.deviceToken))
                throw new Refusal(Error.ErrorMessage.MINOR_ERROR);
            user.PushTokens[request.deviceToken] = request.deviceType;
            return new RegPushResponse();
        }

        ReportResponse Report(ReportRequest request, UserRecord user)
        {
            if (state.Find(request.zenmetorId) == null)
                throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
            state.Reports.Add(new ReportRecord { Reporter = user.ZenmetorId, Reported = request.zenmetorId, Time = State.Now });
            return new ReportResponse();
        }
    }
}
