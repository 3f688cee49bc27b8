using gtUnity.Objects;
using gtUnity;
using gtUnity.Manager;
using UnityEngine;
using UnityEngine.UI;

// The tip bar over the HUD: a quest shows a hint in it (the string named by the event's first
// parameter) and takes it away again.
public class StarTipBar : MonoBehaviour
{
	public GameObject bar;
	public Text tipText;

	private static StarTipBar Instance
	{
		get { return gtStaticComponent<StarTipBar>.Instance; }
	}

	public static void enableTip(QuestEventData eventData)
	{
		if (Instance != null)
		{
			Safe.SetText(Instance.tipText, gtVariableTable.GetString(eventData.eventParams[0]));
			Safe.SetActive(Instance.bar, true);
		}
	}

	public static void disableTip(QuestEventData eventData)
	{
		if (Instance != null)
		{
			Safe.SetActive(Instance.bar, false);
		}
	}
}
