/*
 * Toggles a panel that blocks background input and pauses reward auto-triggering while any blocker
 * is up.
 */
using UnityEngine;

using gtUnity.Manager;
using gtUnity.Objects;

public class StarInputBlocker : MonoBehaviour
{
    public GameObject inputBlockerPanel;

    /// <summary>
    /// Shared by every blocker. Auto-triggering resumes only when the count drops below 1, so
    /// Enable and Disable calls must pair up.
    /// </summary>
    private static int numBlocking = 0;

    void Start ()
    {
    }

    void Update ()
    {
    }

    public void EnableBackgroundInput ()
    {
        if (inputBlockerPanel != null)
        {
            inputBlockerPanel.SetActive(false);
            numBlocking--;
            if (gtRewardManager.Exists() && numBlocking < 1) {
                gtRewardManager.Instance.PauseRewardAutotrigger (false);
            }
        }
    }


    public void DisableBackgroundInput ()
    {
        if (inputBlockerPanel != null)
        {
            inputBlockerPanel.SetActive(true);
            inputBlockerPanel.transform.localPosition = Vector3.zero;
            numBlocking++;
            if (gtRewardManager.Exists()) {
                gtRewardManager.Instance.PauseRewardAutotrigger (true);
            }
        }
    }
}
