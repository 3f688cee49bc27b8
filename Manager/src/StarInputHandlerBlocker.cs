using UnityEngine;

public class StarInputHandlerBlocker : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Hands this object to the game manager's input handler as the full-screen blocker.
        StarGameManager.Instance.GetComponent<StarInputHandler>().SetInputBlocker(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
