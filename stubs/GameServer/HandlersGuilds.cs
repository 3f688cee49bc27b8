// The game server stand-in: guilds, their members, applicants and projects (gigs).
using System.Collections.Generic;
using System.Linq;
using AppProtos;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>
        /// The member cap the client shows by default (DesignVariables MaxNumGuildMembers).
        /// </summary>
        const int MaxGuildMembers = 50;

        /// <summary>
        /// A gig's goal: the points its members add, for each of its places.
        /// </summary>
        const int GigPointsPerPlace = 50;

        CreateGuildResponse CreateGuild(CreateGuildRequest request, UserRecord user)
        {
            CreateGuildResponse response = new CreateGuildResponse();
            string name = (request.name ?? "").Trim();
            if (name.Length == 0)
                response.retVal = GuildCode.INVALID_GUILD_NAME;
            else if (state.GuildOf(user.ZenmetorId) != null)
                response.retVal = GuildCode.ALREADY_IN_GUILD;
            else if (state.FindGuild(name) != null)
                response.retVal = GuildCode.ALREADY_EXIST;
            else
            {
                Guild guild = new Guild { guildId = State.NewId(), name = name, desc = request.desc, isPublic = request.isPublic, founder = Me(user), memberSize = 1 };
                guild.members.Add(guild.founder);
                state.Guilds[guild.guildId] = guild;
                RefreshProjects(guild);
                response.guild = guild;
                response.retVal = GuildCode.SUCCESS;
            }
            return response;
        }

        /// <summary>
        /// guildName holds the guild's id (or its name); the guild is sent back whenever it exists.
        /// </summary>
        GuildUtilityResponse GuildUtility(GuildUtilityRequest request, UserRecord user)
        {
            Guild guild = state.FindGuild(request.guildName);
            if (guild == null)
                return new GuildUtilityResponse { retVal = GuildCode.GUILD_NOT_EXIST };
            RefreshProjects(guild);
            GuildCode retVal = Operate(guild, request, user);
            guild.memberSize = guild.members.Count;
            return new GuildUtilityResponse { guild = guild, retVal = retVal };
        }

        GuildCode Operate(Guild guild, GuildUtilityRequest request, UserRecord user)
        {
            string me = user.ZenmetorId;
            if (!guild.members.Any(m => m.zenmetorId == me))
                return GuildCode.NOT_IN_GUILD;
            bool boss = guild.founder.zenmetorId == me || guild.officers.Any(m => m.zenmetorId == me);
            long projectId;
            bool validId = long.TryParse(request.arg0, out projectId);
            Project project = guild.projects.Find(p => validId && p.id == projectId);
            switch (request.type)
            {
                case OperateType.CHECK_UPDATE:
                case OperateType.GET_PROJECT_LIST:
                    return GuildCode.SUCCESS;

                case OperateType.SET_TO_PUBLIC:
                case OperateType.SET_TO_PRIVATE:
                    if (!boss)
                        return GuildCode.ILLEGAL;
                    guild.isPublic = request.type == OperateType.SET_TO_PUBLIC;
                    if (!string.IsNullOrEmpty(request.arg0))
                        guild.desc = request.arg0;
                    TellMembers(guild, user);
                    return GuildCode.SUCCESS;

                case OperateType.APPROVE_APPLICATION:
                case OperateType.IGNORE_APPLICATION:
                    if (!boss)
                        return GuildCode.ILLEGAL;
                    Notification application = guild.applications.Find(a => a.member.zenmetorId == request.arg0);
                    if (application == null)
                        return GuildCode.NOT_IN_APPLICATION;
                    if (request.type == OperateType.IGNORE_APPLICATION || state.GuildOf(request.arg0) != null)
                    {
                        guild.applications.Remove(application);
                        return request.type == OperateType.IGNORE_APPLICATION ? GuildCode.SUCCESS : GuildCode.TARGET_USER_ALREADY_IN_GUILD;
                    }
                    if (guild.members.Count >= MaxGuildMembers)
                        return GuildCode.GUILD_IS_FULL;
                    guild.applications.Remove(application);
                    Admit(guild, new Member { zenmetorId = application.member.zenmetorId, name = application.member.name, timeStamp = State.Now }, user);
                    return GuildCode.SUCCESS;

                case OperateType.PROMOTE:
                    // The founder makes a member an officer, or hands the guild to an officer.
                    if (guild.founder.zenmetorId != me)
                        return GuildCode.ILLEGAL;
                    Member target = guild.members.Find(m => m.zenmetorId == request.arg0);
                    if (target == null)
                        return GuildCode.TARGET_USER_NOT_IN_GUILD;
                    if (target == guild.founder)
                        return GuildCode.FOUNDER_CAN_NOT_BE_PROMOTED;
                    bool toFounder = guild.officers.Remove(target);
                    if (toFounder)
                    {
                        guild.officers.Add(guild.founder);
                        guild.founder = target;
                    }
                    else
                        guild.officers.Add(target);
                    guild.notifications.Add(new Notification { time = State.Now, type = toFounder ? NotificationEnum.PROMOTE_TO_FOUNDER : NotificationEnum.PROMOTE_TO_OFFICER, member = target });
                    TellMembers(guild, user);
                    return GuildCode.SUCCESS;

                case OperateType.JOIN_PROJECT:
                    // Joining a gig leaves the one the caller was in.
                    if (project == null)
                        return validId ? GuildCode.PROJECT_NOT_EXIST : GuildCode.PROJECT_ID_INVALID;
                    if (project.members.Any(m => m.zenmetorId == me))
                        return GuildCode.SUCCESS;
                    if (project.members.Count >= project.maxMembers)
                        return GuildCode.PROJECT_IS_FULL;
                    foreach (Project other in guild.projects)
                    {
                        other.members.RemoveAll(m => m.zenmetorId == me);
                        other.memberSize = other.members.Count;
                    }
                    if (project.members.Count == 0)
                    {
                        project.status = ProjectStatus.PS_START;
                        project.timeStarted = State.Now;
                    }
                    project.members.Add(new ProjectMember { zenmetorId = me });
                    project.memberSize = project.members.Count;
                    RefreshProjects(guild);
                    return GuildCode.SUCCESS;

                case OperateType.SYNC_PROJECT:
                    // arg1: the points the caller adds to the gig; the gig is completed at its goal.
                    if (project == null)
                        return validId ? GuildCode.PROJECT_NOT_EXIST : GuildCode.PROJECT_ID_INVALID;
                    ProjectMember member = project.members.Find(m => m.zenmetorId == me);
                    if (member == null)
                        return GuildCode.NOT_IN_PROJECT;
                    int points;
                    if (!int.TryParse(request.arg1, out points) || points <= 0)
                        return GuildCode.PROGRESS_INVALID;
                    member.progress += points;
                    project.progress += points;
                    if (project.progress >= project.goal)
                        project.status = ProjectStatus.PS_COMPLETED;
                    return GuildCode.SUCCESS;

                default:
                    return GuildCode.UNKNOW_REQ;
            }
        }

        /// <summary>
        /// Drops the gigs whose time ran out and keeps one open gig of each gig type. A type
        /// "gig_&lt;solo|duet|group&gt;_&lt;N&gt;hr_…" takes 1, 2 or 4 members for N hours, and
        /// GigPointsPerPlace points for each place.
        /// </summary>
        void RefreshProjects(Guild guild)
        {
            guild.projects.RemoveAll(p => p.timeStarted > 0 && p.ttlInMinute > 0 && State.Now >= p.timeStarted + p.ttlInMinute * 60L);
            foreach (string type in state.GigTypes)
            {
                if (guild.projects.Any(p => p.type == type && p.members.Count == 0))
                    continue;
                string[] parts = type.ToLowerInvariant().Split('_');
                int hours = 0;
                if (parts.Length > 2 && parts[2].EndsWith("hr"))
                    int.TryParse(parts[2].Substring(0, parts[2].Length - 2), out hours);
                int maxMembers = parts.Length > 1 && parts[1] == "group" ? 4 : parts.Length > 1 && parts[1] == "duet" ? 2 : 1;
                guild.projects.Add(new Project { id = ++state.LastProjectId, type = type, maxMembers = maxMembers, ttlInMinute = hours * 60, goal = maxMembers * GigPointsPerPlace });
            }
        }

        /// <summary>
        /// The member joins the guild (user let them in, or applied to a public guild): the joined
        /// notice names the guild by its id, as the client names it in its requests.
        /// </summary>
        void Admit(Guild guild, Member joined, UserRecord user)
        {
            guild.members.Add(joined);
            guild.notifications.Add(new Notification { time = State.Now, type = NotificationEnum.ADD, member = joined });
            state.Send(new NotificationUserGuildJoined { id = State.NewId(), senderId = user.ZenmetorId, senderName = user.Name, dateCreated = State.NowMs, guildName = guild.guildId, receiverIds = { joined.zenmetorId } },
                new[] { joined.zenmetorId });
            TellMembers(guild, user);
        }

        /// <summary>
        /// Tells the other members that the guild changed.
        /// </summary>
        void TellMembers(Guild guild, UserRecord user)
        {
            List<string> others = guild.members.Select(m => m.zenmetorId).Where(id => id != user.ZenmetorId).ToList();
            NotificationUserGuildUpdate update = new NotificationUserGuildUpdate { id = State.NewId(), senderId = user.ZenmetorId, senderName = user.Name, dateCreated = State.NowMs };
            update.receiverIds.AddRange(others);
            state.Send(update, others);
        }

        static Member Me(UserRecord user)
        {
            return new Member { zenmetorId = user.ZenmetorId, name = user.Name, timeStamp = State.Now };
        }
    }
}
