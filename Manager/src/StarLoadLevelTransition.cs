/*
 * On start, frees unreferenced assets, then runs the game manager's scene-entry coroutine.
 */
using gtUnity;
using UnityEngine;

public class StarLoadLevelTransition : MonoBehaviour
{
	private void Start()
	{
		Resources.UnloadUnusedAssets();
		base.StartCoroutine(StarGameManager.Instance.EnterScene());
	}
}
