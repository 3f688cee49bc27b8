using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One candidate row in the pick-new-CEO list; Owner, Member and ZenmetorId are filled in by
/// GuildMenuPickNewCEO.
/// </summary>
public class GuildMenuPickNewCEO_Panel : MonoBehaviour
{
	//	properties
	public GuildMenuPickNewCEO Owner { get; set; }
	
	public Text LabelNameText;
	public GameObject SelectedGroup;
	
	public GuildMainMenu.Member Member { get; set; }
	public string ZenmetorId { get; set; }

	public void OnPanelClick()
	{
		// Owner must be set before a click, or this throws.
		Owner.OnPanelClick(this);
	}

}
