using AppProtos;

/// <summary>
/// The rank and score of an album on a leaderboard (/api/rankleaderboard).
/// </summary>
public class RestRankLeaderboard : RestWrapper<RestRankLeaderboard, RankLeaderboardRequest, RankLeaderboardResponse>
{
    public RestRankLeaderboard(string leaderboardKey, string albumId, Success success, Failure failure)
        : base(new RankLeaderboardRequest(), "/api/rankleaderboard", success, failure)
    {
        RankLeaderboard rankLeaderboard = new RankLeaderboard();
        rankLeaderboard.key = leaderboardKey;
        rankLeaderboard.albumIds.Add(albumId);
        PayloadSent.rankLeaderboard.Add(rankLeaderboard);
    }
}
