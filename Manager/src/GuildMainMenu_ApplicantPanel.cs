/*
 * Shows one pending applicant's name, style, fans and a single fame-rank icon, and hides the rank
 * group when the server sent no base info. The accept and reject buttons send this row's
 * ZenmetorId to the owning menu's shared handler, with true for accept and false for reject.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row for one pending applicant; the owning menu must set Owner, Applicant and ZenmetorId before
/// UpdateVisuals is called.
/// </summary>
public class GuildMainMenu_ApplicantPanel : MonoBehaviour
{
	public Text UserNameText;
	public GameObject RankGroup;
	public Text StyleNumberText;
	public Text FansNumberText;

	public string ZenmetorId { get; set; }
	public GuildMainMenu Owner { get; set; }
	public GuildMainMenu.Applicant Applicant { get; set; }


	public void UpdateVisuals()
	{
		// Colons in the name are shown as spaces, so "First:Last" reads "First Last".
		UserNameText.text = Applicant.applicant.name.Replace(":", " ");
		
		if (Applicant.userBaseInfo != null)
		{
			Safe.SetActive(StyleNumberText, true);
			Safe.SetActive(FansNumberText, true);
			StyleNumberText.text = Applicant.userBaseInfo.style.ToString();
			FansNumberText.text = StarUtilities.FormatNumber(Applicant.userBaseInfo.fans);
			Safe.SetActive(RankGroup, true);
			int rank = StarUtilities.GetNextFameRankIndex(Applicant.userBaseInfo.fame / 100.0f);
			// This flips the fame rank index into a child slot: index 1 maps to 4 and 5 maps to 0,
			// and anything outside 1–5 is clamped into 0–4. For example, an index of 2 gives 4 - 1
			// = 3.
			rank = Mathf.Clamp(4 - (rank - 1), 0, 4);
			// At most one of the first five children is active, and any slot the group lacks is
			// skipped.
			for (int i = 0; i <= 4; ++i)
			{
				if (i < RankGroup.transform.childCount)
				{
					RankGroup.transform.GetChild(i).gameObject.SetActive(rank == i);
				}
			}
		}
		else
		{
			// Without base info the texts are blanked but left active, and only the rank group is
			// hidden.
			StyleNumberText.text = string.Empty;
			FansNumberText.text = string.Empty;
			Safe.SetActive(RankGroup, false);
		}
	}
	
	public void OnAcceptButtonClick()
	{
		Owner.OnAcceptRejectApplicationClick_(ZenmetorId, true);
	}
	
	public void OnRejectButtonClick()
	{
		Owner.OnAcceptRejectApplicationClick_(ZenmetorId, false);
	}
}
