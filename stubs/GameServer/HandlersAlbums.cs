// The game server stand-in: albums, their votes and the daily leaderboards they are ranked on.
using System;
using System.Collections.Generic;
using System.Linq;
using AppProtos;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>
        /// Stores the caller's albums; an album without id (or with one not yet stored) is new. An
        /// edit keeps the creation date and the published keys. No score is final (finalScore -1).
        /// </summary>
        UpsertAlbumsResponse UpsertAlbums(UpsertAlbumsRequest request, UserRecord user)
        {
            if (request.albums.Any(a => Owned(a.id, user) == false))
                throw new Refusal(Error.ErrorMessage.MAJOR_ERROR);
            UpsertAlbumsResponse response = new UpsertAlbumsResponse();
            foreach (Album album in request.albums)
            {
                Album old;
                if (string.IsNullOrEmpty(album.id))
                    album.id = State.NewId();
                if (state.Albums.TryGetValue(album.id, out old))
                {
                    album.dateCreated = old.dateCreated;
                    album.datePublished = old.datePublished;
                    album.bracketKey = old.bracketKey;
                    album.globalKey = old.globalKey;
                }
                else
                    album.dateCreated = State.Now;
                album.authorId = user.ZenmetorId;
                album.dateLastUpdated = State.Now;
                album.finalScore = -1;
                if (!string.IsNullOrEmpty(album.creatorName))
                    user.Name = album.creatorName;
                state.Albums[album.id] = album;
                response.albums.Add(album);
            }
            return response;
        }

        /// <summary>
        /// Enters the caller's stored albums in today's leaderboards: one for all albums, one (the
        /// bracket) for albums of the same genre.
        /// </summary>
        PublishAlbumsResponse PublishAlbums(PublishAlbumsRequest request, UserRecord user)
        {
            if (request.albums.Any(a => Owned(a.id, user) == null))
                throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
            if (request.albums.Any(a => Owned(a.id, user) == false))
                throw new Refusal(Error.ErrorMessage.MAJOR_ERROR);
            PublishAlbumsResponse response = new PublishAlbumsResponse();
            DateTime today = DateTime.UtcNow.Date;
            string day = today.ToString("yyyyMMdd");
            foreach (Album sent in request.albums)
            {
                Album album = state.Albums[sent.id];
                album.datePublished = State.Now;
                album.globalKey = "global:" + day;
                album.bracketKey = "bracket:" + album.genre + ":" + day;
                state.Boards.TryAdd(album.globalKey, new DateTimeOffset(today).ToUnixTimeSeconds());
                state.Boards.TryAdd(album.bracketKey, new DateTimeOffset(today).ToUnixTimeSeconds());
                response.albums.Add(album);
            }
            return response;
        }

        FindAlbumsResponse FindAlbums(FindAlbumsRequest request, UserRecord user)
        {
            FindAlbumsResponse response = new FindAlbumsResponse();
            foreach (string id in request.albumIds)
            {
                Album album;
                if (state.Albums.TryGetValue(id, out album))
                    response.albums.Add(album);
            }
            if (response.albums.Count == 0)
                throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
            return response;
        }

        /// <summary>
        /// One vote per user and album; only published albums take votes.
        /// </summary>
        VoteAlbumsResponse VoteAlbums(VoteAlbumsRequest request, UserRecord user)
        {
            if (request.albumIds.Count == 0 || request.albumIds.Any(id => !state.Albums.ContainsKey(id) || state.Albums[id].datePublished == 0))
                throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
            foreach (string id in request.albumIds)
            {
                HashSet<string> voters;
                if (!state.Votes.TryGetValue(id, out voters))
                    state.Votes[id] = voters = new HashSet<string>();
                voters.Add(user.ZenmetorId);
            }
            return new VoteAlbumsResponse();
        }

        /// <summary>
        /// For each board asked, an entry per album asked (every album of the board, best first,
        /// when none is asked); an album not on the board has rank -1.
        /// </summary>
        RankLeaderboardResponse RankLeaderboard(RankLeaderboardRequest request, UserRecord user)
        {
            RankLeaderboardResponse response = new RankLeaderboardResponse();
            foreach (RankLeaderboard board in request.rankLeaderboard)
            {
                long start;
                if (!state.Boards.TryGetValue(board.key ?? "", out start))
                    throw new Refusal(Error.ErrorMessage.DB_API_FAIL);
                List<Album> ranked = state.Albums.Values.Where(a => a.globalKey == board.key || a.bracketKey == board.key)
                    .OrderByDescending(Score).ThenBy(a => a.datePublished).ToList();
                RankLeaderboardList list = new RankLeaderboardList { key = board.key, dateCreated = start, dateEnd = start + 86400, dateReward = start + 86400 };
                foreach (string id in board.albumIds.Count > 0 ? board.albumIds : ranked.Select(a => a.id))
                {
                    int index = ranked.FindIndex(a => a.id == id);
                    list.leaderboardEntries.Add(new LeaderboardEntry
                    {
                        albumId = id,
                        rank = index < 0 ? -1 : index + 1,
                        score = index < 0 ? 0 : Score(ranked[index]),
                        voteCounter = VoteCount(id),
                    });
                }
                response.rankLeaderboardList.Add(list);
            }
            return response;
        }

        /// <summary>
        /// The album's sales: each vote adds five percent of its base sales.
        /// </summary>
        double Score(Album album)
        {
            return album.baseSales * (1 + 0.05 * VoteCount(album.id));
        }

        int VoteCount(string albumId)
        {
            HashSet<string> voters;
            return state.Votes.TryGetValue(albumId, out voters) ? voters.Count : 0;
        }

        /// <summary>
        /// null: no such album; else whether the user wrote it.
        /// </summary>
        bool? Owned(string albumId, UserRecord user)
        {
            Album album;
            if (!state.Albums.TryGetValue(albumId ?? "", out album))
                return null;
            return album.authorId == user.ZenmetorId;
        }
    }
}
