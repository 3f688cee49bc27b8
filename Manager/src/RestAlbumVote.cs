/*
 * Builds the vote request for one album; NetworkManager.RestCall sends it and RestWrapper hands
 * the reply or error to the callbacks.
 */
using AppProtos;

/// <summary>
/// Likes an album (/api/votealbums).
/// </summary>
public class RestAlbumVote : RestWrapper<RestAlbumVote, VoteAlbumsRequest, VoteAlbumsResponse>
{
    public RestAlbumVote(string albumId, Success success, Failure failure)
        : base(new VoteAlbumsRequest(), "/api/votealbums", success, failure)
    {
        PayloadSent.albumIds.Add(albumId);
    }
}
