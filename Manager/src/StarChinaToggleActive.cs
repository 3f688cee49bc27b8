using UnityEngine;

public class StarChinaToggleActive : MonoBehaviour
{
	public bool chinaActiveState = false;

	// Use this for initialization
	void Awake()
	{
		// The object deactivates itself on Awake when chinaActiveState is true and stays active
		// when false.
		gameObject.SetActive(!chinaActiveState);
	}
}
