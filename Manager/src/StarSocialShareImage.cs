/*
 * Shares the rendered main album image. ShareMainAlbumPNG keeps the image path and caption in
 * static fields, because the dialog callbacks receive no data. If Facebook is logged in, it offers
 * a choice between the system share sheet and posting to Facebook. Otherwise it opens the system
 * share sheet at once.
 */
using UnityEngine;
using gtUnity;
using Objects = gtUnity.Objects;
using gtUnity.Objects;
using System;
using System.IO;

/// <summary>
/// Share image using system image share dialog. The image will pop up a window that let users select share to other's share options
/// include face book, twitter, etc.
/// </summary>
public class StarSocialShareImage : MonoBehaviour
{
    /// <summary>
    /// Set by ShareMainAlbumPNG and read by both share callbacks.
    /// </summary>
    private static string photoPath = null;
    private static string shareCaption = null;

    public static void ShareMainAlbumPNG(string localizedCaption)
    {
        string absoluteFilePath = Application.persistentDataPath + "/main_album.png";

        absoluteFilePath = StarAlbumRenderer.GetMainAlbumTextureFilePath();

        // If the album image has not been written, nothing is shared and the stored path and
        // caption stay unchanged.
        if (!System.IO.File.Exists(absoluteFilePath))
        {
            return;
        }
        photoPath = absoluteFilePath;
        shareCaption = localizedCaption;

        if (ASocialManager.Instance.IsFacebookLoggedIn())
        {

            // The buttons map in order to OnShareToOthers, no action for cancel, and
            // OnShareToFacebook.
            Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialogTripleButton(gtVariableTable.GetString("general_share_cover"), gtVariableTable.GetString("general_share_to"),
                gtVariableTable.GetString("general_others"), gtVariableTable.GetString("general_cancel"),
                gtVariableTable.GetString("general_facebook"),
                OnShareToOthers, null, OnShareToFacebook, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
        else
        {
          OnShareToOthers(null);
        }

    }

    public void callShareMainAlbum()
    {
        StarAnalyticsEvents.AlbumShareEvent();
        ShareMainAlbumPNG(gtUnity.gtVariableTable.GetStringWithFailedLoc("album_share_ios"));
    }

    private static void OnShareToOthers(object unused)
    {
        Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
        // photoPath stays null until ShareMainAlbumPNG has found the file.
        if (String.IsNullOrEmpty(photoPath))
        {
            return;
        }

        AJavaTools.Util.ShareLocalImage(photoPath, shareCaption, string.Empty);
    }

    private static void OnShareToFacebook(object unused)
    {
        Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
        if (String.IsNullOrEmpty(photoPath))
        {
            return;
        }

        // Only the image path is sent to Facebook. The caption is used only by the system share
        // sheet.
        ASocialManager.Instance.PostPhotoToFacebook(photoPath);
    }
}
