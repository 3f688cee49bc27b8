using AppProtos;

/// <summary>
/// Stores an album of the player (/api/upsertalbums); the reply holds it with its server id.
/// </summary>
public class RestUpsertAlbums : RestWrapper<RestUpsertAlbums, UpsertAlbumsRequest, UpsertAlbumsResponse>
{
    public RestUpsertAlbums(Album album, Success success, Failure failure)
        : base(new UpsertAlbumsRequest(), "/api/upsertalbums", success, failure)
    {
        PayloadSent.albums.Add(album);
    }
}
