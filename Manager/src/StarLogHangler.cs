/*
 * A MonoBehaviour whose Start and Update callbacks both do nothing.
 */
using UnityEngine;

public class StarLogHangler : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
