/*
 * Shows albums one at a time from the head of NetworkManager's albumMsgs list, using two
 * RawImages: one on screen and one filled off screen. QueueAlbum requests the head entry's album.
 * The callbacks then add sales (from the leaderboard when no final score exists) and the author
 * and sender names, and render the album into the queued image, which FinishedLoading marks ready.
 * FetchNextAlbum acknowledges and removes the shown entry, then swaps the images and slides the
 * new one in. Update drives fetching while the feed is open, and the loading, ready and changing
 * flags keep requests and tweens from overlapping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;

public class StarAlbumFeed : MonoBehaviour
{
	public Text userName;
	public Text userGuild;
	public Text songName;
	public Text songGenre;
	public Text sales;
	public Text promoter;

	public Button likeButton;
	public Button shareButton;
	public Button skipButton;
	public Button profileButton;

	public GameObject promotionBar;
	public GameObject songBar;
	public GameObject hideButtonImage;
	public GameObject songSales;
	public GameObject nameBar;

	public GameObject message;
	public GameObject waitMessage;

	public ParticleSystem salesParticles;

	/// <summary>
	/// Holds what one feed entry needs for display. QueueAlbum seeds it from the albumMsgs entry,
	/// and the request callbacks fill in the rest.
	/// </summary>
	public struct AlbumInfo
	{
		public string msgID;
		public string senderID;
		public string senderName;

		public string albumID;
		public string userID;
		public string userName;
		public string userGuild;
		public string songName;
		public string songGenre;
		public long sales;

		public PlayerSave.AlbumSave content;

		public AlbumFeedMsg.DeliveryType deliveryType;

		public float baseSales;
		public string bracketKey;
		public string globalKey;
	}

	/// <summary>
	/// True from the start of an album request until FinishedLoading. While it is set, QueueAlbum
	/// starts no new request unless failed is set.
	/// </summary>
	private bool loading;
	/// <summary>
	/// Until this is set, HideCurrentAlbum does nothing and FinishedLoading shows the album at
	/// once.
	/// </summary>
	private bool hasDisplayedFirstAlbum = false;

	/// <summary>
	/// currentAlbum and queuedAlbum trade places each time an album is shown, and previousAlbum is
	/// the image that last slid out.
	/// </summary>
	public RawImage currentAlbum;
	public RawImage previousAlbum;
	public RawImage queuedAlbum;

	bool open;

	/// <summary>
	/// queuedAlbumReady means the off-screen image holds a rendered album. currentAlbumReady means
	/// an album is on screen, which stops Update from fetching.
	/// </summary>
	bool queuedAlbumReady;
	bool currentAlbumReady;

	bool barsOpen = true;
	bool infoOpen = true;
	bool barsChanging;
	bool infoChanging;
	/// <summary>
	/// Set by any failure in the request chain. Update then calls QueueAlbum, which skips its busy
	/// checks, and clears the flag.
	/// </summary>
	bool failed;

	AlbumInfo currentAlbumInfo;
	AlbumInfo queuedAlbumInfo;

	public void Open()
	{
		DisableButtons();

		open = true;

		GetComponent<RectTransform>().localScale = new Vector2(1, 1);

		int currentTime = (int)gtHelpers.GetCurrentTimeSeconds();
		// Stores now plus SecondsBetweenAlbumViews, which defaults to 1800; for example, 1000 +
		// 1800 = 2800.
		StarGameManager.Instance.lastTimeViewedAlbumFeed = currentTime + DesignVariables.GetValue<int>("SecondsBetweenAlbumViews", 1800);
	}

	public void Close()
	{
		BackKeyManager.Instance.RemoveFromStack(gameObject);

		gtGameManager.StartSceneTransition(StarGameManager.Instance.GetPreviousLocation());
	}

	private void FetchNextAlbum()
	{
		// The head of albumMsgs is the album on screen, so it is acknowledged (for server
		// messages) and removed before the next head is queued.
		if (hasDisplayedFirstAlbum == true && !string.IsNullOrEmpty(currentAlbumInfo.albumID))
		{
			// ack the album we just deleted
			if (currentAlbumInfo.deliveryType == AlbumFeedMsg.DeliveryType.ServerMessage)
			{
				StarAckProcess.AckMessage(currentAlbumInfo.msgID, AppProtos.AckEntry.NotificationType.NotificationUserAlbumBroadcast);
			}

			NetworkManager.Instance.userInfo.albumMsgs.RemoveFirst();
			// Clearing the info makes the follow-up call from Update, made once the queued album
			// is ready, skip this block so a second entry is not removed.
			currentAlbumInfo = new AlbumInfo();
		}

		// With nothing prepared, the current album slides out and a request for the new head
		// starts. Update calls back in here once FinishedLoading sets queuedAlbumReady.
		if (!queuedAlbumReady)
		{
			HideCurrentAlbum(currentAlbum);
			QueueAlbum(queuedAlbum);
		}
		else
		{
			HideCurrentAlbum(currentAlbum);

			// The queued image, which holds the fetched album, becomes the shown one.
			RawImage shownAlbum = currentAlbum;
			currentAlbum = queuedAlbum;
			queuedAlbum = shownAlbum;

			currentAlbumInfo = queuedAlbumInfo;
			ShowInfo();
			FillInInformation();

			// Cleared before the slide-in so the next QueueAlbum call is not blocked.
			queuedAlbumReady = false;
			ShowCurrentAlbum();
		}
	}

	void QueueAlbum(RawImage swapImage)
	{
		// After a failure the busy checks are skipped, so Update can restart the chain after an
		// entry was dropped.
		if (!failed)
		{
			if (loading || queuedAlbumReady)
			{
				return;
			}
		}

		// With no entries left, HideInfo slides the bars out and shows the empty-feed message.
		if (NetworkManager.Instance.userInfo.albumMsgs.Count == 0)
		{
			HideInfo();
			return;
		}

		// Only the head entry is requested. Its album ID, sender, message ID and delivery type
		// seed a fresh queuedAlbumInfo.
		var message = NetworkManager.Instance.userInfo.albumMsgs.First.Value;
		queuedAlbumInfo = new AlbumInfo();
		queuedAlbumInfo.albumID = message.albumID;
		queuedAlbumInfo.senderID = message.senderID;
		queuedAlbumInfo.msgID = message.msgID;
		queuedAlbumInfo.deliveryType = message.deliveryType;

		List<string> albumIDs = new List<string>();
		albumIDs.Add(queuedAlbumInfo.albumID);

		var restCall = new RestFindAlbums(albumIDs, FinishedRequesting, AlbumRequestFailed);
		StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));

		// swapImage becomes the render target that the user-info callbacks use later.
		queuedAlbum = swapImage;

		loading = true;
	}

	public void FinishedRequesting(RestFindAlbums albumResponse)
	{
		// Only the first album in the reply is read, and only its first content entry is used for
		// the cover.
		var album = albumResponse.PayloadReply.albums[0];
		queuedAlbumInfo.songName = album.songName;
		queuedAlbumInfo.songGenre = album.genre;
		queuedAlbumInfo.userID = album.authorId;

		queuedAlbumInfo.baseSales = (float)album.baseSales;
		queuedAlbumInfo.bracketKey = album.bracketKey;
		queuedAlbumInfo.globalKey = album.globalKey;

		queuedAlbumInfo.content = StarAlbumEditor.ConvertByteArrayToAlbumCover(album.content[0]);
		// A blocked author's message is dropped; the flag makes Update start a fetch for the next
		// entry.
		if (StarPlayerInfo.Instance.IsBlockedPlayerId(album.authorId))
		{
			DropQueuedMessage();
			failed = true;
			return;
		}

		if (album.finalScore == -1)
		{
			// final score hasn't been calculated yet, so manually let's find the player's score
			RestRankLeaderboard restRankRequest = new RestRankLeaderboard(album.bracketKey, album.id, rankCall =>
			{
				// Sales come from the score of the first entry of the first leaderboard in the
				// reply.
				long sales = (long)rankCall.PayloadReply.rankLeaderboardList[0].leaderboardEntries[0].score;
				FinishedRequestingSales(sales);
			}, fail =>
			{
				DropQueuedMessage();
				failed = true;
			});
			StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restRankRequest));
		}
		else
		{
			// Otherwise sales is finalScore plus projectSales, cast to long; for example, 1200 +
			// 300 = 1500.
			FinishedRequestingSales((long)(album.finalScore + album.projectSales));
		}
	}

	private void DropQueuedMessage()
	{
		// Server-delivered entries are acknowledged here the same way FetchNextAlbum acknowledges
		// a shown one.
		if (queuedAlbumInfo.deliveryType == AlbumFeedMsg.DeliveryType.ServerMessage)
		{
			StarAckProcess.AckMessage(queuedAlbumInfo.msgID, AppProtos.AckEntry.NotificationType.NotificationUserAlbumBroadcast);
		}

		// Removed by album ID rather than RemoveFirst, since the dropped entry is the queued one.
		AlbumFeedMsg memorizedMessage = NetworkManager.Instance.userInfo.FindAlbumFeedMessage(queuedAlbumInfo.albumID);
		if (memorizedMessage != null)
		{
			NetworkManager.Instance.userInfo.albumMsgs.Remove(memorizedMessage);
		}
	}

	public void FinishedRequestingSales(long sales)
	{
		queuedAlbumInfo.sales = sales;

		List<string> ids = new List<string>();
		ids.Add(queuedAlbumInfo.userID);
		// The sender is looked up only when it is set and differs from the author, so a single
		// request covers both names.
		if (queuedAlbumInfo.userID != queuedAlbumInfo.senderID && !string.IsNullOrEmpty(queuedAlbumInfo.senderID))
			ids.Add(queuedAlbumInfo.senderID);

		StarFindUserBaseInfoProcess.FindUserBaseInfo(ids, FinishedFindingUser, FailedFindingUser);
	}

	public void AlbumRequestFailed(AppProtos.Error error)
	{
		// The server's message is used first, then the album_feed_album_no_longer_available text,
		// then the album_feed_find_album_data text.
		string errorMessage = error != null ? error.message.ToString() : null;
		if (string.IsNullOrEmpty(errorMessage))
		{
			errorMessage = gtVariableTable.GetString("album_feed_album_no_longer_available");
			if (string.IsNullOrEmpty(errorMessage))
			{
				errorMessage = gtVariableTable.GetString("album_feed_find_album_data");
			}
		}

		// Show error popup
		if (StarDialogManager.Instance != null)
		{
			string title = gtVariableTable.GetStringWithFailedLoc("album_feed_find_album_data");
			StarDialogManager.Instance.SetupDialog(title, errorMessage, gtVariableTable.GetStringWithFailedLoc("general_ok"), (x) =>
			{
				StarDialogManager.Instance.Hide();

			}, null, null);
			StarDialogManager.Instance.Show();
		}

		// The entry is dropped whether or not the dialog could be shown, and failed makes Update
		// queue the next one.
		DropQueuedMessage();
		failed = true;
	}

	public void FinishedFindingUser(RestFindUserBaseInfo restFindUserBaseInfo)
	{
		// The reply is passed to SuccessFindUserInfo before the lookups below read the author and
		// sender info.
		StarFindUserBaseInfoProcess.SuccessFindUserInfo(restFindUserBaseInfo);
		AppProtos.UserBaseInfo userBaseInfo = StarFindUserBaseInfoProcess.GetUserBaseInfo(queuedAlbumInfo.userID);

		if (userBaseInfo == null)
		{
			queuedAlbumInfo.userName = gtVariableTable.GetStringWithFailedLoc("album_feed_unknown_playerID");
			queuedAlbumInfo.userGuild = string.Empty;
		}
		else
		{

			// Colons in user names become spaces here, in FillInInformation and for the profile
			// page.
			queuedAlbumInfo.userName = userBaseInfo.username.Replace(":", " ");
			queuedAlbumInfo.userGuild = userBaseInfo.guildName;
		}

		if (queuedAlbumInfo.userID != queuedAlbumInfo.senderID && !string.IsNullOrEmpty(queuedAlbumInfo.senderID))
		{
			AppProtos.UserBaseInfo senderUserBaseInfo = StarFindUserBaseInfoProcess.GetUserBaseInfo(queuedAlbumInfo.senderID);
			if (senderUserBaseInfo != null)
			{
				queuedAlbumInfo.senderName = senderUserBaseInfo.username;
			}
		}

		// Render the album
		if (StarAlbumRenderer.Exists())
		{
			StarAlbumRenderer.Instance.Reset();
			// Renders into queuedAlbum, off screen; FinishedLoading marks it ready to be swapped in.
			StarAlbumRenderer.Instance.RenderAlbum(queuedAlbumInfo.content, queuedAlbum, TextureRenderer.RenderQuality.HIGH_RES, false, null, FinishedLoading);
		}
	}

	public void FailedFindingUser(AppProtos.Error error)
	{
		StarFindUserBaseInfoProcess.FailureFindUserInfo(error);
		// No popup here since it's an auxiliary service to bring
		// back the album feed info. We can be okay if it fails.

		queuedAlbumInfo.userName = gtVariableTable.GetStringWithFailedLoc("album_feed_unknown_playerID");
		queuedAlbumInfo.userGuild = string.Empty;

		// The album is still rendered, with a placeholder author name and no guild.
		if (StarAlbumRenderer.Exists())
		{
			StarAlbumRenderer.Instance.Reset();
			StarAlbumRenderer.Instance.RenderAlbum(queuedAlbumInfo.content, queuedAlbum, TextureRenderer.RenderQuality.HIGH_RES, false, null, FinishedLoading);
		}
	}

	public void FinishedLoading()
	{
		loading = false;
		queuedAlbumReady = true;

		// The first album is shown at once because nothing is on screen yet. Later albums wait for
		// FetchNextAlbum from Update or a button.
		if (!hasDisplayedFirstAlbum)
		{
			FetchNextAlbum();
		}
	}

	void FillInInformation()
	{
		// The promoter text changes only when the sender differs from the author. Otherwise it
		// keeps its old value, and ShowInfo decides whether the bar is visible.
		if (currentAlbumInfo.senderID != currentAlbumInfo.userID)
		{
			promoter.text = currentAlbumInfo.senderName;
		}

		userName.text = currentAlbumInfo.userName.Replace(":", " ");
		// An empty guild is shown as the general_no_label text.
		userGuild.text = currentAlbumInfo.userGuild == string.Empty ? gtVariableTable.GetString("general_no_label") : currentAlbumInfo.userGuild;
		songName.text = currentAlbumInfo.songName;
		songGenre.text = currentAlbumInfo.songGenre;
		// Written as a plain integer string, which LikeAnimationFinished parses back.
		sales.text = string.Empty + currentAlbumInfo.sales;
	}

	void HideCurrentAlbum(RawImage swapImage)
	{
		// Don't try to hide the current album if we haven't shown the first one
		if (!hasDisplayedFirstAlbum)
		{
			return;
		}

		DisableButtons();

		previousAlbum = swapImage;

		currentAlbumReady = false;

		// The outgoing image slides to x -700 while ShowCurrentAlbum slides the new one in from x
		// 700, so both move left together.
		gtUnity.gtTweener.AddTween(previousAlbum.GetComponent<gtUnity.UI.gtImage>(), 500, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenXRect(-700);
	}

	void ShowCurrentAlbum()
	{
		currentAlbumReady = true;

		// The image starts at (700, 13) and moves to x 0. The buttons are enabled again only when
		// this tween ends, in CurrentAlbumShown.
		currentAlbum.GetComponent<RectTransform>().anchoredPosition = new Vector2(700, 13);
		gtUnity.gtTweener.AddTween(currentAlbum.GetComponent<gtUnity.UI.gtImage>(), 500, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenXRect(0).WithCallback(CurrentAlbumShown, null);
	}

	void CurrentAlbumShown(gtEvent data)
	{
		EnableButtons();
	}

	public void OnSkipButtonClicked()
	{
		DisableButtons();
		FetchNextAlbum();
	}

	public void OnPromoteButtonClicked()
	{
		bool isFriends = false;

		if (NetworkManager.Instance.userInfo.m_User.friends.Contains(currentAlbumInfo.userID))
		{
			isFriends = true;
		}

		StarAnalyticsEvents.AlbumResharedEvent(isFriends);

		StarNoticeProcess.NotificationUserAlbumBroadcast(currentAlbumInfo.albumID, currentAlbumInfo.songName);

		// Sharing also counts as a like: it sends the vote and moves on to the next album.
		OnLikeButtonClicked();
	}

	public void OnLikeButtonClicked()
	{
		bool isFriends = false;

		if (NetworkManager.Instance.userInfo.m_User.friends.Contains(currentAlbumInfo.userID))
		{
			isFriends = true;
		}

		StarAnalyticsEvents.AlbumLikedEvent(isFriends);

		// Only a failure handler is given. On failure a dialog shows the server message, or an
		// empty body when there is none.
		RestAlbumVote request = new RestAlbumVote(currentAlbumInfo.albumID, null, (error) =>
		{
			string errorMessage = string.Empty;
			if (error != null)
			{
				errorMessage = error.message.ToString();
			}

			// Show error popup
			if (StarDialogManager.Instance != null)
			{
				string title = gtVariableTable.GetStringWithFailedLoc("album_feed_vote_fail");
				StarDialogManager.Instance.SetupDialog(title, errorMessage, gtVariableTable.GetStringWithFailedLoc("general_ok"), (x) =>
				{
					StarDialogManager.Instance.Hide();

				}, null, null);
				StarDialogManager.Instance.Show();
			}
		});

		StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(request));

		// The buttons stay disabled until the next album finishes sliding in.
		DisableButtons();

		StartCoroutine(LikeAnimationFinished());
	}

	public IEnumerator LikeAnimationFinished()
	{
		// Shows sales raised by 5% locally; for example, 1500 + 75 = 1575. int.Parse relies on the
		// plain integer text that FillInInformation writes.
		int newSalesValue = (int)(int.Parse(sales.text) + int.Parse(sales.text) * 0.05f);

		Safe.SetText(sales, newSalesValue.ToString());

		if (salesParticles != null)
		{
			salesParticles.Clear();
			salesParticles.Play();

			// Waits one particle-system duration before moving on. Without particles, the next
			// album is fetched at once.
			yield return new WaitForSeconds(salesParticles.duration);
		}

		FetchNextAlbum();
	}

	public void OnProfileButtonClicked()
	{
		gtStaticComponent<StarProfilePage>.Instance.InitializeProfile(currentAlbumInfo.userName.Replace(":", " "), currentAlbumInfo.userID);
		gtStaticComponent<StarProfilePage>.Instance.Open();
	}

	public void OnInfoButtonClicked()
	{
		StarDialogManager.Instance.SetupDialog(gtVariableTable.FillInString("%general_album_info_header%"), gtVariableTable.FillInString("%general_album_info_body%"), gtVariableTable.GetString("general_okay"), null, null, null);
		StarDialogManager.Instance.Show();
	}

	/// <summary>
	/// Slides the info bars in; ignored while any bar tween runs, and with the info already open
	/// only the promotion bar follows the album.
	/// </summary>
	void ShowInfo()
	{
		// This runs on every album shown, so after the first album only the promotion bar's
		// visibility changes here.
		if (infoChanging || barsChanging || infoOpen)
		{
			if (infoOpen)
			{
				promotionBar.SetActive(!(currentAlbumInfo.userID == currentAlbumInfo.senderID || string.IsNullOrEmpty(currentAlbumInfo.senderID)));
			}
			return;
		}

		// This is the only place the flag is set, so the first album counts as shown once the bars
		// start sliding in.
		hasDisplayedFirstAlbum = true;

		Safe.SetActive(message, false);
		Safe.SetActive(waitMessage, false);

		infoOpen = true;

		infoChanging = true;

		// Only the name bar tween clears infoChanging. The other bars use the same duration and
		// carry no callback.
		gtUnity.gtTweener.AddTween(nameBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(2).WithCallback(FinishedTogglingInfo, null);

		if (currentAlbumInfo.userID == currentAlbumInfo.senderID || string.IsNullOrEmpty(currentAlbumInfo.senderID))
		{
			promotionBar.SetActive(false);
		}
		else
		{
			promotionBar.SetActive(true);
		}

		gtUnity.gtTweener.AddTween(promotionBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-48);

		gtUnity.gtTweener.AddTween(songBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-231);

		gtUnity.gtTweener.AddTween(songSales.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-1);
		gtUnity.gtTweener.AddTween(hideButtonImage.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-176);
	}

	void HideInfo()
	{
		if (infoChanging || barsChanging || !infoOpen)
		{
			return;
		}

		// The empty-feed message or the waiting message is chosen by whether entries remain.
		if (NetworkManager.Instance.userInfo.albumMsgs.Count == 0)
		{
			Safe.SetActive(message, true);
		}
		else
		{
			Safe.SetActive(waitMessage, true);
		}

		infoOpen = false;

		infoChanging = true;

		// The bars move to their hidden positions, and ShowInfo later moves them back to the open
		// ones.
		gtUnity.gtTweener.AddTween(nameBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(50).WithCallback(FinishedTogglingInfo, null);

		if (currentAlbumInfo.userID == currentAlbumInfo.senderID)
		{
			promotionBar.SetActive(false);
		}
		else
		{
			promotionBar.SetActive(true);
		}

		gtUnity.gtTweener.AddTween(promotionBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(50);

		gtUnity.gtTweener.AddTween(songBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-307);
		gtUnity.gtTweener.AddTween(songSales.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-231);
		gtUnity.gtTweener.AddTween(hideButtonImage.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-307);
	}

	void FinishedTogglingInfo(gtEvent data)
	{
		infoChanging = false;
	}

	public void OnToggleBarsClicked()
	{
		// The bars can be toggled only while the info is fully open and no tween is running.
		if (barsChanging || infoChanging || !infoOpen)
		{
			return;
		}

		barsChanging = true;

		if (barsOpen)
		{
			barsOpen = false;
			gtUnity.gtTweener.AddTween(promotionBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(0);
			gtUnity.gtTweener.AddTween(songBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-307);
			gtUnity.gtTweener.AddTween(hideButtonImage.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-213);
			// The second tween rotates the hide button by 180 degrees, and its callback clears
			// barsChanging.
			gtUnity.gtTweener.AddTween(hideButtonImage.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, false).TweenZRotate(180).WithCallback(FinishedTogglingBars, null);
		}
		else
		{
			barsOpen = true;
			gtUnity.gtTweener.AddTween(promotionBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-48);
			gtUnity.gtTweener.AddTween(songBar.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-231);
			gtUnity.gtTweener.AddTween(hideButtonImage.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, true).TweenYRect(-176);
			// Rotating back to 0 restores the open state, and the callback clears barsChanging.
			gtUnity.gtTweener.AddTween(hideButtonImage.GetComponent<gtUnity.UI.gtImage>(), 200, gtUnity.gtTweener.EProgressStyle.Linear, true, false).TweenZRotate(0).WithCallback(FinishedTogglingBars, null);
		}
	}

	void FinishedTogglingBars(gtEvent data)
	{
		barsChanging = false;
	}

	void DisableButtons()
	{
		likeButton.interactable = false;
		shareButton.interactable = false;
		skipButton.interactable = false;
		profileButton.interactable = false;
	}

	void EnableButtons()
	{
		likeButton.interactable = true;
		shareButton.interactable = true;
		skipButton.interactable = true;
		profileButton.interactable = true;
	}

	void Start()
	{
		// infoOpen starts true, so this call runs, hides the bars and shows a message until the
		// first album arrives.
		HideInfo();

		BackKeyManager.Instance.AddToStack(gameObject, Close);
	}

	void OnLevelWasLoaded(int level)
	{
		// Each scene load calls Open, which sets open so that Update starts fetching.
		Open();
	}

	void Update()
	{
		// Fetches only when nothing is loading or on screen, the feed is open, the info bars are
		// not moving and entries exist.
		if (loading == false && currentAlbumReady == false && open == true && infoChanging == false && NetworkManager.Instance.userInfo.albumMsgs.Count > 0)
		{
			FetchNextAlbum();
		}

		// Let's at least load the first Album Request even if we had a failure
		if (failed)
		{
			QueueAlbum(queuedAlbum);
			// Cleared after QueueAlbum so that call skips its busy checks once.
			failed = false;
		}
	}
}
