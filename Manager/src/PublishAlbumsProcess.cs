/*
 * Publishes the first album from an upsert reply and records the server's results on the player's
 * current song. PublishAlbum stores the album id on the current song before the publish request
 * starts. The success callback then copies the bracket and global keys back onto that song and
 * broadcasts an album notice through StarNoticeProcess. InProgress is set when the request starts
 * and cleared either on success or when the failure dialog is dismissed.
 */
using UnityEngine;

using AppProtos;
using gtUnity;

public class PublishAlbumsProcess
{
    public static bool InProgress = false;

    public static void PublishAlbum(RestUpsertAlbums restUpsertAlbums)
    {

        // A null or empty upsert reply starts nothing and leaves InProgress unchanged.
        if (restUpsertAlbums != null
            && restUpsertAlbums.PayloadReply != null
            && restUpsertAlbums.PayloadReply.albums.Count > 0)
        {
            InProgress = true;
            Album album = restUpsertAlbums.PayloadReply.albums[0];
            // The id is written before publishing, so the current song carries the album id even
            // if the publish call fails.
            StarPlayerInfo.Instance.GetCurrentSong().m_AlbumID = album.id;

            RestPublishAlbums restPublishAlbums = new RestPublishAlbums(album, SuccessPublishAlbum, FailurePublishAlbum);
            StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restPublishAlbums));
        }

    }

    static void SuccessPublishAlbum(RestPublishAlbums restPublishAlbums)
    {
        InProgress = false;

        if (restPublishAlbums != null
            && restPublishAlbums.PayloadReply != null
            && restPublishAlbums.PayloadReply.albums != null
            && restPublishAlbums.PayloadReply.albums.Count > 0)
        {
            StarPlayerInfo.Instance.GetCurrentSong().m_BracketKey = restPublishAlbums.PayloadReply.albums[0].bracketKey;
            StarPlayerInfo.Instance.GetCurrentSong().m_GlobalKey = restPublishAlbums.PayloadReply.albums[0].globalKey;

            StarNoticeProcess.NotificationUserAlbumBroadcast(restPublishAlbums.PayloadReply.albums[0].id, StarPlayerInfo.Instance.GetCurrentSong().m_SongName);
        }
    }

    static void FailurePublishAlbum(Error error)
    {
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();

        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                "Publish Album Fail \n" + message,
                "Okay", DialogOkay, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    static void DialogOkay(object empty)
    {
        InProgress = false;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }
}
