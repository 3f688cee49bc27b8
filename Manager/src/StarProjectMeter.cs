using UnityEngine;
using UnityEngine.UI;

// The active project's meter on the location HUD: filled to the performance rating (0 to 1), with
// the audition bonus mark shown while the player's style earns it.
public class StarProjectMeter : MonoBehaviour
{
	public Image fillImage;
	public GameObject bonusIndicator;

	public void UpdateProjectMeter(float performanceRating, bool hasAuditionBonus)
	{
		if (fillImage != null)
			fillImage.fillAmount = Mathf.Clamp01(performanceRating);
		Safe.SetActive(bonusIndicator, hasAuditionBonus);
	}
}
