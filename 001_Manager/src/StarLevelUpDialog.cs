using System.Collections.Generic;
using gtUnity.Manager;
using UnityEngine;
using UnityEngine.UI;

// The rank-up popup. A quest plays it for the first fame rank, E: the popup opens with the rank's
// name and its animation; Close hides it.
public class StarLevelUpDialog : MonoBehaviour
{
	public GameObject window;
	public Text rankNameText;
	public Animator rankAnimator;

	private static StarLevelUpDialog s_Instance;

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

	public static void playRankEAnimation(QuestEventData eventData)
	{
		if (s_Instance == null)
		{
			return;
		}
		List<string> ranks = StarUtilities.FameRanksName;
		Safe.SetText(s_Instance.rankNameText, ranks.Count > 0 ? ranks[0] : string.Empty);
		Safe.SetActive(s_Instance.window, true);
		if (s_Instance.rankAnimator != null)
		{
			s_Instance.rankAnimator.SetTrigger("rank_e");
		}
	}

	public void Close()
	{
		Safe.SetActive(window, false);
	}
}
