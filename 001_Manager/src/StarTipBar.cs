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

	private static StarTipBar s_Instance;

	void Awake()
	{
		s_Instance = this;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
		{
			s_Instance = null;
		}
	}

	public static void enableTip(QuestEventData eventData)
	{
		if (s_Instance != null)
		{
			Safe.SetText(s_Instance.tipText, gtVariableTable.GetString(eventData.eventParams[0]));
			Safe.SetActive(s_Instance.bar, true);
		}
	}

	public static void disableTip(QuestEventData eventData)
	{
		if (s_Instance != null)
		{
			Safe.SetActive(s_Instance.bar, false);
		}
	}
}
