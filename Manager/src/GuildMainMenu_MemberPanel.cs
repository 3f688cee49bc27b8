/*
 * Fills one guild member row with its position, role label, name, style, fans and fame rank, and
 * sets which buttons are visible. Edit and profile clicks go to the owning GuildMainMenu. For the
 * player's own entry, the stats come from StarPlayerInfo's live values instead of the fetched
 * userInfo, and the row is highlighted.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity;

public class GuildMainMenu_MemberPanel : MonoBehaviour
{
    public Text NumberText;
    public Text MemberLevelText;
    public Text UserNameText;
    public GameObject RankGroup;
    public Text StyleNumberText;
    public Text FansNumberText;
    public Button EditButton;
    public GameObject SelectedGroup;
    public Button ProfileButton;

    public Image MiddlePanel;
    public Color IsMyPanelColor;

	public GuildMainMenu Owner { get; set; }
	public GuildMainMenu.Member Member { get; set; }
	
    public void UpdateVisuals()
    {
        // positionInList is zero-based but is shown starting at 1.
        NumberText.text = (Member.positionInList + 1).ToString();
        // CEO maps to guilds_ceo and Officer to guilds_producer. Every other level shows
        // guilds_member.
        string memberLevelStr = Member.level == GuildMainMenu.Member.ELevel.CEO ? "guilds_ceo" :
                                (Member.level == GuildMainMenu.Member.ELevel.Officer ? "guilds_producer" : "guilds_member");
        MemberLevelText.text = gtVariableTable.GetString(memberLevelStr);

        string memberDisplayName;
        if (Member.IsMyEntry)
        {
            memberDisplayName = StarPlayerInfo.Instance.m_CharacterFirstName + " " + StarPlayerInfo.Instance.m_CharacterLastName;
        }
        else
        {
            // Another member's username is preferred when present and non-empty; otherwise the
            // guild's stored name is used.
            memberDisplayName = Member.userInfo != null && !string.IsNullOrEmpty(Member.userInfo.username) ? Member.userInfo.username : Member.member.name;
        }
        UserNameText.text = memberDisplayName.Replace(":", " ");

        if (Member.userInfo != null)
        {
            Safe.SetActive(StyleNumberText, true);
            Safe.SetActive(FansNumberText, true);
            int displayStyle = Member.IsMyEntry ? StarPlayerInfo.Instance.m_CurStyle : Member.userInfo.style;
            StyleNumberText.text = displayStyle.ToString();
            // The player's own fan count is derived from current fame, not read from userInfo.
            int displayFans = Member.IsMyEntry ? StarUtilities.GetNumFans(StarPlayerInfo.Instance.m_CurFame) : Member.userInfo.fans;
            FansNumberText.text = StarUtilities.FormatNumber(displayFans);

            Safe.SetActive(RankGroup, true);
            float displayFame = Member.IsMyEntry ? StarPlayerInfo.Instance.m_CurFame : Member.userInfo.fame;
            int rank = StarUtilities.GetNextFameRankIndex(displayFame / 100.0f);

            // Normally we end up with: 5, 4, 3, 2, 1.  We use 0-4, so we invert it around0: 0, 1, 2, 3, 4.            
            rank = Mathf.Clamp(4 - (rank - 1), 0, 4);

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
			// With no userInfo, all stat widgets are hidden, even for the player's own entry.
			Safe.SetActive(StyleNumberText, false);
			Safe.SetActive(FansNumberText, false);
			Safe.SetActive(RankGroup, false);
		}

        // Edit appears when our level is above Member in the enum ordering, or on our own row.
        // Profile appears only on other members' rows.
        Safe.SetActive(EditButton, Owner.OurLevel > GuildMainMenu.Member.ELevel.Member || Member.IsMyEntry);
        Safe.SetActive(SelectedGroup, Member.IsMyEntry);
        Safe.SetActive(ProfileButton, !Member.IsMyEntry);
        // The highlight colour is applied only to our own row, and only when MiddlePanel is
        // assigned.
        if (MiddlePanel != null && Member.IsMyEntry)
            MiddlePanel.color = IsMyPanelColor;
    }

    public void OnEditButtonClick()
    {
        Owner.OnEditMemberButtonClick(Member);
    }

    public void OnProfileButtonClick()
    {
        Owner.OnMemberProfileButtonClick(Member);
    }
}
