using UnityEngine;
using UnityEngine.Events;

public class StarInputHandlerWindow : MonoBehaviour
{
	public UnityEvent close;
	public string windowName;

	// Use this for initialization
	void Start()
	{
		// Registers the close event under windowName.
		StarGameManager.Instance.GetComponent<StarInputHandler>().RegisterWindow(windowName, close);
	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Closes every other registered window and leaves this one open.
	/// </summary>
	public void CloseOtherWindows()
	{
		StarGameManager.Instance.GetComponent<StarInputHandler>().CloseAll(windowName);
	}
}
