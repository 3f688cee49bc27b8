/*
 * On Awake, passes the var field to StarQuestEventHandler.SetVarChange.
 */
using gtUnity;
using UnityEngine;

public class StarSetVarOnAwake : MonoBehaviour
{
	private string @var = string.Empty;

	private void Awake()
	{
		StarQuestEventHandler.SetVarChange(this.@var);
	}
}
