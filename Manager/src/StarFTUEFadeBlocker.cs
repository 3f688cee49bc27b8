using UnityEngine;

// The tutorial's full-screen blocker behind the pointer: while it is up, touches outside the
// pointed-at object reach nothing.
public class StarFTUEFadeBlocker : MonoBehaviour
{
	public GameObject blocker;

	public void SetupBlocker()
	{
		Safe.SetActive(blocker != null ? blocker : gameObject, true);
	}

	public void HideBlocker()
	{
		Safe.SetActive(blocker != null ? blocker : gameObject, false);
	}
}
