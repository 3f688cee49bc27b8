using UnityEngine;

public class StarInputHandlerButton : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Registers this object's Button so DisableButtons and EnableButtons reach it.
        StarGameManager.Instance.GetComponent<StarInputHandler>().RegisterButton(GetComponent<UnityEngine.UI.Button>());
    }

    // Update is called once per frame
    void Update()
    {
    }
}
