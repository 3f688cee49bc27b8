/*
 * Fills one row of the project review list with either a guest NPC's details or the player's own
 * name, fan count and sales contribution.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity.Manager;

public class StarProjectReviewNPCEntry : MonoBehaviour 
{
	public Text NPC_name;
	public Text fanCountText;
	public Text styleScoreText;
	public Text relationshipValue;

	public Text salesContribution;

	public Image heartIcon;
	public Image friendIcon;

	void Start()
	{
	}

	void Update()
	{
	}

	public void SetupForNPC(StarContactManager.ContactDefinition contact, int npcSalesContribution)
	{
		var npcManager = StarGameManager.Instance.GetComponent< StarNPCManager >();
		// The contact's npcIndex selects the NPC from StarNPCManager.npcList. The heart icon shows
		// only for romantic contacts and the friend icon only for professional ones, so other
		// contact types show neither.
		var npcDef = npcManager.npcList[contact.npcIndex];

		Safe.SetText(NPC_name, npcDef.GetFullName());
		Safe.SetText(fanCountText, StarUtilities.FormatNumber(npcDef.GetFans()));
		Safe.SetText(styleScoreText, StarUtilities.FormatNumber(npcDef.style));
		Safe.SetText(relationshipValue, contact.GetRelationshipLevelIndex().ToString());

		Safe.SetText(salesContribution, "+" + StarUtilities.FormatNumber(npcSalesContribution));
		Safe.SetActive(heartIcon, (contact.type == StarContactManager.ContactDefinition.ContactType.Romantic));
		Safe.SetActive(friendIcon, (contact.type == StarContactManager.ContactDefinition.ContactType.Professional));
	}

	public void SetupForPlayer(string playerName, int playerFans, int playerSalesContribution)
	{
		// Only the name, fans and sales are set, so the style, relationship and icon fields keep
		// whatever the row already shows.
		Safe.SetText(NPC_name, playerName);
		Safe.SetText(fanCountText, StarUtilities.FormatNumber(playerFans));
		Safe.SetText(salesContribution, "+" + StarUtilities.FormatNumber(playerSalesContribution));
	}
}
