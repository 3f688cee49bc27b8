/*
 * Drives the inspiration meter and the song promotion panel on the HUD. While no recording is
 * under way, the fill bar animates toward the player's current inspiration. Full-meter particles
 * play, and a sound fires, whenever the bar reaches 1. Once the "recording_started" variable is
 * non-zero, it switches to the promotion view. That view shows the album cover, the current song's
 * sales, and a bracket rank fetched from the server. The top-song tab methods drive an Animator
 * and track whether a tab is open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using gtUnity;

using System;

public class StarInspMeter : MonoBehaviour {
    private Animator m_animator;
    private bool m_tabopen;

    public GameObject m_fill_meter;
    public GameObject m_fill_icon;
	public ParticleSystem fullParticles;
	public ParticleSystem fullParticlesBurst;
    public float tipMin;
    public float tipMax;
    public GameObject creationObject;
    public GameObject promotionObject;
    public RawImage albumImage;
    private bool inSongLoop = false;

    /// <summary>
    /// Value currently drawn on the bar, which can lag behind the player's real inspiration while
    /// the bar animates.
    /// </summary>
    private float inspAmount = 0;
    /// <summary>
    /// Inspiration at the start of the current bar animation, or -1 when idle; it fixes the
    /// animation speed.
    /// </summary>
    private float inspAmount_start = -1;
    
    public Text promotionSales;
    /// <summary>
    /// Last sales figure written to promotionSales; -1 forces the first refresh.
    /// </summary>
    private long salesAmount = -1;

    public Text activeAlbumRankText;
    public GameObject activeAlbumRankGroup;
	public GameObject[] m_songs_cards;

    private short m_insp;

    // Use this for initialization
    void Start () {

        m_insp = (short)StarGameManager.Instance.m_Player.m_CurInsp;

        inspAmount = m_insp;

        m_tabopen = false;
        m_animator = gameObject.GetComponent<Animator>();
        Image fill_image = m_fill_meter.GetComponent<Image>();
        RectTransform fill_icon_rect = m_fill_icon.GetComponent<RectTransform>();
        fill_image.fillAmount = StarGameManager.Instance.m_Player.m_CurInsp / (float)StarGameManager.Instance.m_Player.m_GoalInsp;
        // The icon's x position follows the fill edge: fill times bar width, minus icon width plus
        // 15, capped at 122. Example: width 200, fill 0.5 and icon width 30 give 100 - 45 = 55.
        fill_icon_rect.anchoredPosition = new Vector2(Math.Min(122f, fill_image.fillAmount * m_fill_meter.GetComponent<RectTransform>().sizeDelta.x - (fill_icon_rect.sizeDelta.x + 15f)), fill_icon_rect.anchoredPosition.y);
        if(fill_image.fillAmount == 1.0f && ! fullParticles.gameObject.activeSelf)
        {
            fullParticles.gameObject.SetActive(true);
            fullParticles.Clear();
            fullParticles.Play();
        }
        else if(fill_image.fillAmount != 1.0f)
        {
            fullParticles.gameObject.SetActive(false);
        }

		if(fill_image.fillAmount == 1.0f && ! fullParticlesBurst.gameObject.activeSelf)
		{
			fullParticlesBurst.gameObject.SetActive (true);
			fullParticlesBurst.Clear ();
			fullParticlesBurst.Play ();
		} 
        else if (fill_image.fillAmount != 1.0f)
        {
            fullParticlesBurst.gameObject.SetActive(false);
        }

        bool recording = gtVariableTable.GetValue(gtHelpers.Hash("recording_started")) == 0 ? false : true;
        inSongLoop = recording;
        creationObject.SetActive(!recording);
        promotionObject.SetActive(recording);
        if (recording)
        {
            // The cover is loaded once from disk and cached on StarGameManager, so later meters
            // reuse it without reading the file again.
            if (StarGameManager.Instance.activeAlbumCover == null)
            {
                if (System.IO.File.Exists(StarAlbumRenderer.GetActiveAlbumTextureFilePath()))
                {

                    byte[] textureData = System.IO.File.ReadAllBytes(StarAlbumRenderer.GetActiveAlbumTextureFilePath());

                    Texture2D albumCover = new Texture2D(256, 256, TextureFormat.RGB24, false);
                    albumCover.name = "InspirationMeterCreatedOnStart";
                    // LoadImage resizes the texture to the file's real dimensions, so the 256x256
                    // size is only a starting value. true marks it non-readable, which frees the
                    // CPU copy.
                    albumCover.LoadImage(textureData, true);// image is the byte[]
                    StarGameManager.Instance.activeAlbumCover = albumCover;
                }
            }
           
            if (StarGameManager.Instance.activeAlbumCover != null)
            {
                albumImage.texture = StarGameManager.Instance.activeAlbumCover;
            }
        }
        RefreshActiveAlbumBracketRank();
	}

    /// <summary>
    /// The rank group starts hidden and is shown only when a rank is found. If there is no current
    /// song, no album is returned, or a request fails, it stays hidden.
    /// </summary>
    private void RefreshActiveAlbumBracketRank()
    {
        Safe.SetActive(activeAlbumRankGroup, false);
        StarPlayerInfo.SongInfo songInfo = StarGameManager.Instance.m_Player.GetCurrentSong();
        if(songInfo == null) {
            return;
        }

        RestFindAlbums findUserAlbums = new RestFindAlbums(songInfo.m_AlbumID,
            (RestFindAlbums findUserAlbumsSuccess) => {
                List<AppProtos.Album> albums = findUserAlbumsSuccess.PayloadReply.albums;
                if (albums.Count == 0) { return; }
                AppProtos.Album album = albums[0];

                // A final rank other than -1 is shown directly; otherwise the live leaderboard is
                // queried for the album's bracket.
                bool hasFinalRank = album.finalBracketRank != -1;
                if (hasFinalRank)
                {
                    Safe.SetActive(activeAlbumRankGroup, true);
                    Safe.SetText(activeAlbumRankText, "#" + album.finalBracketRank);
                }
                else {
                    RestRankLeaderboard findRanks = new RestRankLeaderboard(
                        album.bracketKey,
                        album.id,
                        (RestRankLeaderboard findRanksSuccess) => {
                            List<AppProtos.LeaderboardEntry> ranks = findRanksSuccess.PayloadReply.rankLeaderboardList[0].leaderboardEntries;
                            AppProtos.LeaderboardEntry playerRank = ranks[0];
                            // The votes' sales are what the album sells beyond its base sales.
                            StarGameManager.Instance.m_Player.VotesReceived(album.id, playerRank.voteCounter, (long)(playerRank.score - album.baseSales));
                            if (playerRank.rank != -1)
                            {
                                Safe.SetActive(activeAlbumRankGroup, true);
                                Safe.SetText(activeAlbumRankText, "#" + playerRank.rank);
                            }
                        },
                        (AppProtos.Error findRanksFail) => {
                        }
                    );
                    // Coroutines run on StarGameManager, not on this meter.
                    StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(findRanks));
                }
            },
            (AppProtos.Error findUserAlbumsFail) => {
            }
        );
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(findUserAlbums));
    }

	// Update is called once per frame
	void Update () {
        Image fill_image = m_fill_meter.GetComponent<Image>();
        // activeSelf acts as a latch, so the sound and particle restart happen once each time the
        // bar reaches full, not every frame.
        if(fill_image.fillAmount == 1.0f && ! fullParticles.gameObject.activeSelf)
        {
            fullParticles.gameObject.SetActive(true);
            fullParticles.Clear();
            fullParticles.Play();
            StarSFXManager.TriggerSFX(sfxTriggerEvent.OnInspirationFull);
        }
        else if (fill_image.fillAmount != 1.0f)
        {
            fullParticles.gameObject.SetActive(false);
        }

        if (fill_image.fillAmount == 1.0f && !fullParticlesBurst.gameObject.activeSelf)
        {
            fullParticlesBurst.gameObject.SetActive(true);
            fullParticlesBurst.Clear();
            fullParticlesBurst.Play();
        }
        else if (fill_image.fillAmount != 1.0f)
        {
            fullParticlesBurst.gameObject.SetActive(false);
        }

        bool recording = gtVariableTable.GetValue(gtHelpers.Hash("recording_started")) == 0 ? false : true;
        if (!recording)
        {
            inSongLoop = recording;
            creationObject.SetActive(true);
            promotionObject.SetActive(false);

            // The bar moves at twice the remaining distance per second, measured from
            // inspAmount_start, so any change takes about half a second. Example: from 10 to 30
            // the speed is 40 per second. Overshoot snaps to the target and resets the start to
            // -1.
            if(inspAmount != StarGameManager.Instance.m_Player.m_CurInsp)
            {
                if (inspAmount_start == -1)
                {
                    inspAmount_start = (int)inspAmount;
                }

                int delta = inspAmount_start > StarGameManager.Instance.m_Player.m_CurInsp ? -1 : 1;
                inspAmount += delta * (Time.deltaTime * Mathf.Abs(inspAmount_start - StarGameManager.Instance.m_Player.m_CurInsp) * 2);
                if ((delta == 1 && inspAmount > StarGameManager.Instance.m_Player.m_CurInsp) || 
                    (delta == -1 && inspAmount < StarGameManager.Instance.m_Player.m_CurInsp))
                {
                    inspAmount = StarGameManager.Instance.m_Player.m_CurInsp;
                    inspAmount_start = -1;
                }

                m_insp = (short)StarGameManager.Instance.m_Player.m_CurInsp;
                RectTransform fill_icon_rect = m_fill_icon.GetComponent<RectTransform>();
                fill_image.fillAmount = inspAmount / StarGameManager.Instance.m_Player.m_GoalInsp;
                fill_icon_rect.anchoredPosition = new Vector2(Math.Min(122f, fill_image.fillAmount * m_fill_meter.GetComponent<RectTransform>().sizeDelta.x - (fill_icon_rect.sizeDelta.x + 15f)), fill_icon_rect.anchoredPosition.y);
            }
        }
        else if(!inSongLoop)
        {
            inSongLoop = recording;
            creationObject.SetActive(false);
            promotionObject.SetActive(true);
        }   
        // Sales text is refreshed only while in the song loop and when the song's figure differs
        // from the last one shown.
        if(inSongLoop && salesAmount != StarGameManager.Instance.m_Player.GetCurrentSong().ClientSideProjectSales)
        {
            salesAmount = StarPlayerInfo.Instance.GetCurrentSong().TotalSales;
            Safe.SetText(promotionSales, StarUtilities.FormatNumber(salesAmount, false));
        }
	}

    public void ChangeAlbumArt()
    {
    }

    /// <summary>
    /// If a tab is already open, it is closed before the requested one opens; the same pattern
    /// applies to tabs 2 and 3.
    /// </summary>
    public void TopSong1Open()
    {
        if (m_tabopen)
        {
            m_animator.SetTrigger("closeTopSong");
        }
        m_animator.SetTrigger("openTopSong1");
        m_tabopen = true;
    }

    public void TopSong2Open()
    {
        if (m_tabopen)
        {
            m_animator.SetTrigger("closeTopSong");
        }
        m_animator.SetTrigger("openTopSong2");
        m_tabopen = true;
    }

    public void TopSong3Open()
    {
        if (m_tabopen)
        {
            m_animator.SetTrigger("closeTopSong");
        }
        m_animator.SetTrigger("openTopSong3");
        m_tabopen = true;
    }

    public void TopSongClose()
    {
        m_tabopen = false;
        m_animator.SetTrigger("closeTopSong");
    }

    /// <summary>
    /// Does nothing while another dialog is open; otherwise it shows an okay dialog. At 100% or
    /// more the "has inspiration" strings are used, and below that the "need inspiration" strings.
    /// </summary>
    public void OnMeterClick()
    {
        if (StarDialogManager.Instance.isDialogOpened())
        {
            return;
        }

		float percent = StarGameManager.Instance.m_Player.m_CurInsp / (float)StarGameManager.Instance.m_Player.m_GoalInsp;
        string title = percent >= 1 ? gtVariableTable.GetString("general_has_inspiration_title") : gtVariableTable.GetString("general_need_inspiration_title");
        string desc = percent >= 1 ? gtVariableTable.GetString("general_has_inspiration") : gtVariableTable.GetString("general_need_inspiration");
        StarDialogManager.Instance.SetupOkayDialog(title, desc);
        StarDialogManager.Instance.Show();
    }
}
