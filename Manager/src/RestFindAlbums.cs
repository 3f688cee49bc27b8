/*
 * Builds a find request for several albums or for one; NetworkManager.RestCall sends it and
 * RestWrapper passes on the outcome.
 */
using System.Collections.Generic;
using AppProtos;

/// <summary>
/// Albums by id (/api/findalbums).
/// </summary>
public class RestFindAlbums : RestWrapper<RestFindAlbums, FindAlbumsRequest, FindAlbumsResponse>
{
    public RestFindAlbums(List<string> albumIds, Success success, Failure failure)
        : base(new FindAlbumsRequest(), "/api/findalbums", success, failure)
    {
        PayloadSent.albumIds.AddRange(albumIds);
    }

    /// <summary>
    /// A single id becomes a one-element list, so both forms send the same request.
    /// </summary>
    public RestFindAlbums(string albumId, Success success, Failure failure)
        : this(new List<string> { albumId }, success, failure)
    {
    }
}
