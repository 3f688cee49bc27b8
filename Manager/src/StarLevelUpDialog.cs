using gtUnity.Objects;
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

	private static StarLevelUpDialog Instance
	{
		get { return gtStaticComponent<StarLevelUpDialog>.Instance; }
	}

	public static void playRankEAnimation(QuestEventData eventData)
	{
		if (Instance == null)
		{
			return;
		}
		List<string> ranks = StarUtilities.FameRanksName;
		Safe.SetText(Instance.rankNameText, ranks.Count > 0 ? ranks[0] : string.Empty);
		Safe.SetActive(Instance.window, true);
		if (Instance.rankAnimator != null)
		{
			Instance.rankAnimator.SetTrigger("rank_e");
		}
	}

	public void Close()
	{
		Safe.SetActive(window, false);
	}
}
