using UnityEngine;
using gtUnity.gtDebug;

public class StarDebugScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Button hook that opens the gtDebugConsole.
    /// </summary>
    public void OpenDebug()
    {
        gtDebugConsole.Display();
    }
}
