using AppProtos;

/// <summary>
/// Enters a stored album in the leaderboards (/api/publishalbums); the reply holds its keys.
/// </summary>
public class RestPublishAlbums : RestWrapper<RestPublishAlbums, PublishAlbumsRequest, PublishAlbumsResponse>
{
    public RestPublishAlbums(Album album, Success success, Failure failure)
        : base(new PublishAlbumsRequest(), "/api/publishalbums", success, failure)
    {
        PayloadSent.albums.Add(album);
    }
}
