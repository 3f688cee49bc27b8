/*
 * A MonoBehaviour whose Update polls for W and A key releases; neither branch acts.
 */
using UnityEngine;

public class TransformLogger : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.W))
		{
		}
		if (Input.GetKeyUp(KeyCode.A))
		{
			RectTransform component2 = base.GetComponent<RectTransform>();
			if (component2 != null)
			{
			}
		}
	}
}
