/*
 * Holds references to one guest row's texts and icons, which AddNPCEntry fills in and switches on
 * or off by project type and consumable.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarProjectCompleteAssistance : MonoBehaviour
{
    public Text NameText = null;
    public Text ProfessionText = null;
    public Text NumFansText = null;
    public Text RelationshipValueText = null;
    public GameObject Heart = null;
    public GameObject MartiniGlass = null;
    public GameObject dateFragranceIcon = null;
    public GameObject hangoutFragranceIcon = null;
    public GameObject professionalFragranceIcon = null;
}
