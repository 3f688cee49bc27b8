/*
 * Shows the review dialog for a completed project. The static SetupDialog loads and instantiates
 * the review canvas prefab, then fills in the song title and type, the player's sales, up to four
 * guests' sales, the promotional bonus and the running total, and registers the dialog with the
 * back-key stack. Each contributor's sales are rounded separately and summed twice, once without
 * and once with the promotional multiplier. Closing the dialog queues the project's tweets,
 * decrements display_review_count, pops the review from the player info and destroys the canvas,
 * using the project stored in m_Project during setup.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;

public class StarProjectReview : MonoBehaviour
{
	public Text SongTitle;
	public Text SongType;

	public StarProjectReviewNPCEntry PlayerDisplay;
	public StarProjectReviewNPCEntry[] NpcList;
	public GameObject NpcListGob;

	public GameObject PerfumeBonusObject;
	public Text PerfumeBonusAmount;
	public Text TotalAmountText;
	public Text TotalAmountToDateText;

	public GameObject ShouldInviteFriendsNotice;

	public RawImage CoverArtPreview;


	//////////////////////////////////////////////////////
	static public StarProjectReview Instance { get; private set; }
	/// <summary>
	/// The first instance to wake becomes Instance and later ones do not replace it, while
	/// OnDestroy clears Instance for any dialog that is destroyed.
	/// </summary>
	void Awake()
	{
		if (Instance != null)
		{
			return;
		}

		Instance = this;
	}

	void OnDestroy()
	{
		Instance = null;
	}
	//////////////////////////////////////////////////////


	public void SetUpTweets( SProjectDef t_projectDef, SProjectRole t_projectRole )
	{
		// employeeTime is the first argument of the delayed tweet, where the instant tweet passes
		// 0; on the recording platform it is capped at k_SecondsInAnHour. This method reads
		// m_Project, so SetupDialog_ must have run first.
		uint employeeTime = (uint)t_projectRole.timeSeconds;

		if( t_projectDef.platform == "recording" && employeeTime > StarUtilities.k_SecondsInAnHour )
		{
			employeeTime = StarUtilities.k_SecondsInAnHour;
		}
	
		if ( !m_Project.m_ProjectTweetInstant.Equals (string.Empty))
		{
			// Mathf.Lerp clamps the rating to 0..1, so a rating of 0.5 with a fame range of 10..30
			// gives 20.
			float baseReward = Mathf.Lerp(t_projectRole.fameRewardMin, t_projectRole.fameRewardMax, m_Project.m_ProjectRating);

			float professionalFameMod = 1.0f;
			// The professional consumable multiplies a positive reward by kProfessionalBonus and a
			// negative one by 2 minus that bonus. With a bonus of 1.5, a reward of 20 becomes 30
			// and -20 becomes -10. The same multiplier is also passed to the tweet.
			if (m_Project.m_UsedConsumable == StarConsumableManager.ConsumableType.Professional)
			{
				if (baseReward < 0)
				{
					professionalFameMod = 2.0f - StarConsumableManager.kProfessionalBonus;
				}
				else
				{
					professionalFameMod = StarConsumableManager.kProfessionalBonus;
				}

				baseReward *= professionalFameMod;
			}

			StarHudTweeter.TweeterInfo newTweet = new StarHudTweeter.TweeterInfo (0, baseReward, m_Project.m_ProjectTweetInstant, m_Project.m_ProjectRating, null, professionalFameMod);
			StarPlayerInfo.Instance.QueueTweeter (newTweet);
		}

		if (!m_Project.m_ProjectTweetDelay.Equals (string.Empty))
		{
			StarHudTweeter.TweeterInfo newTweetB = new StarHudTweeter.TweeterInfo (employeeTime, 0, m_Project.m_ProjectTweetDelay);
			StarPlayerInfo.Instance.QueueTweeter (newTweetB);
		}

	}

	public void CloseDialog()
	{
		// m_Project is null only if setup never ran; in that case the dialog is still unregistered
		// and destroyed, but no tweets or counters change.
		if( m_Project != null )
		{
			// The definition is found by the hash of the stored name, and its roleName selects the
			// role whose fame range and duration SetUpTweets uses.
			SProjectDef t_projectDef = ProjectManager.Instance.GetProjectDefByName(gtHelpers.Hash( m_Project.m_ProjectDefName ));
			SProjectRole t_projectRole = ProjectManager.Instance.GetRoleById(t_projectDef.roleName);
			
			SetUpTweets( t_projectDef, t_projectRole );

			// The pending-review count is decremented and the chat windows are refreshed before
			// this review is popped from the player info.
			int num_reviews = gtVariableTable.GetValue("display_review_count");
			gtVariableTable.SetValue("display_review_count", num_reviews - 1);
			gtSingleton<StarChatUIManager>.Instance.RefreshChatWindows();

			StarPlayerInfo.Instance.PopProjectReview ();
		}
		BackKeyManager.Instance.RemoveFromStack(gameObject);
		GameObject.Destroy(gameObject);
	}

	static public void SetupDialog(StarPlayerInfo.CompletedProject p_Project)
	{
		GameObject g = (GameObject)Resources.Load ("HudPrefab/ProjectReviewCanvas");
		if (g == null) { return; }

		GameObject e = GameObject.Instantiate (g);
		// Placing the new canvas last among its siblings makes it draw over earlier UI.
		e.transform.SetAsLastSibling ();
		StarProjectReview rw = e.GetComponent<StarProjectReview> ();
		rw.SetupDialog_ (p_Project);
	}

	private StarPlayerInfo.CompletedProject m_Project;

	private void SetupDialog_(StarPlayerInfo.CompletedProject p_Project)
	{
		// m_Project is stored first so that CloseDialog can still finish the project if setup
		// returns early below. Those early returns also skip the back-key registration at the end.
		m_Project = p_Project;
		StarPlayerInfo.SongInfo Song = StarPlayerInfo.Instance.GetSongByNum (p_Project.m_ProjectSongID);

		if( StarGameManager.Instance.activeAlbumCover != null )
		{
			CoverArtPreview.texture = StarGameManager.Instance.activeAlbumCover;
		}

		// Promo bonus check
		var promoSalesMod = (m_Project.m_UsedConsumable== StarConsumableManager.ConsumableType.Promotional) ? StarConsumableManager.promoSalesBonus : 1.0f;

		// promoSalesMod is 1 unless the promotional consumable was used.
		int salesContribution = 0;
		// This total includes the promotion bonus. salesContribution holds the sales without it.
		int salesContributionWithPerfumeBonus = 0;

		// project title
		if (SongTitle != null)
		{
			SongTitle.text = Song.m_SongName;
		}

		// project type
		if (SongType != null)
		{
			SongType.text = Song.m_SongDescription1 + " " + Song.m_SongDescription2;
		}

		// list reviewers involved in the project
		if (NpcList == null || NpcList.Length == 0)
			return;
		StarNPCManager npcManager = StarGameManager.Instance.GetComponent<StarNPCManager>();
		if (npcManager == null)
			return;

		// Sales are rounded half up per contributor, once plain and once multiplied. For example,
		// base sales of 10.4 with a 1.5 multiplier add 10 to salesContribution and 16 (15.6 + 0.5,
		// truncated) to the bonus-inclusive total.
		var baseSales = StarSongSales.GetPlayerBaseSales();

		// Record contributed sales for the player
		var playerSales = (int)(baseSales + 0.5f);
		salesContribution += playerSales;
		salesContributionWithPerfumeBonus += (int)((baseSales * promoSalesMod) + 0.5f);

		// Player
		string playerName = string .Format("{0} {1}", 
			StarPlayerInfo.Instance.m_CharacterFirstName, StarPlayerInfo.Instance.m_CharacterLastName);
		PlayerDisplay.SetupForPlayer(playerName, 
			StarPlayerInfo.Instance.m_CurFans, 
			playerSales);

		// NPCs
		int actualNPCCount = 0;
		var guestlist = p_Project.GetGuestsDef();
		if ( guestlist != null && guestlist.Count > 0 )
		{
			// Disable the Invite Your Friend notice
			if (ShouldInviteFriendsNotice != null)
				ShouldInviteFriendsNotice.SetActive (false);


			foreach (var npcDefinition in guestlist) 
			{
				// Do not show more than four guests
				bool hideRow = (actualNPCCount >= 4);

				// Every guest's sales count toward both totals, but only the first four that fit
				// in NpcList get a row, because actualNPCCount advances only when a row is filled.
				var npcName = npcDefinition.GetFullName();
				StarContactManager.ContactDefinition contact;
				var npcSales = StarSongSales.GetNPCSales (npcName, baseSales, out contact);
				var salesCom = (int)(npcSales + 0.5f);
				salesContribution += salesCom;
				salesContributionWithPerfumeBonus += (int)((npcSales * promoSalesMod) + 0.5f);
				if (!hideRow && actualNPCCount < NpcList.Length)
				{
					NpcList[actualNPCCount].SetupForNPC (contact, salesCom);
					actualNPCCount++;
				}
			}
		}
		else
		{
			// Activate the Invite Your Friend notice
			Safe.SetActive(ShouldInviteFriendsNotice, true);
		}


		// Deactivate any extra NPCList
		for (var i = actualNPCCount; i < NpcList.Length; ++i)
		{
			// Rows not filled by a guest are hidden; with two guests and six rows, rows 2 through
			// 5 are turned off.
			NpcList[i].gameObject.SetActive(false);
		}

        // show perfume bonus
        var perfumeBonusAmt = ((promoSalesMod == 1.0f) ? 0 : (salesContributionWithPerfumeBonus - salesContribution));
		// The bonus is the difference between the two totals, forced to 0 when no multiplier
		// applied and floored at 0 for display. The bonus-inclusive total is sent to
		// UpdateClientSideProjectSales before TotalSales is read, so the to-date figure already
		// includes this project.
		Safe.SetText(PerfumeBonusAmount, "+" + StarUtilities.FormatNumber(Mathf.Max(0, perfumeBonusAmt)));

		// show total sales returns
		Safe.SetText(TotalAmountText, "+" + salesContributionWithPerfumeBonus.ToString("N0"));

		// update project breakdown on client
		Song.UpdateClientSideProjectSales(m_Project, salesContributionWithPerfumeBonus);

		// set total sales amount
		Safe.SetText(TotalAmountToDateText, Song.TotalSales.ToString("N0"));

		// The back key calls CloseDialog, so it closes the dialog by the same path as the close
		// button.
		BackKeyManager.Instance.AddToStack(gameObject, CloseDialog);
	}

    public void OnInfoButtonClicked()
    {
        // Joins the six localized body strings with newlines (none after the last) and shows them
        // in a popup with the localized title and an okay button.
        StringBuilder bodyText = new StringBuilder();
        bodyText.Append(gtVariableTable.GetString("general_magazine_info_body_1")).Append("\n");
        bodyText.Append(gtVariableTable.GetString("general_magazine_info_body_2")).Append("\n");
        bodyText.Append(gtVariableTable.GetString("general_magazine_info_body_3")).Append("\n");
        bodyText.Append(gtVariableTable.GetString("general_magazine_info_body_4")).Append("\n");
        bodyText.Append(gtVariableTable.GetString("general_magazine_info_body_5")).Append("\n");
        bodyText.Append(gtVariableTable.GetString("general_magazine_info_body_6"));

        PopupDialog.DoDialog(    gtVariableTable.GetString("general_magazine_info_title"),
                                    bodyText.ToString(),
                                    gtVariableTable.GetString("general_okay"));
    }
}
