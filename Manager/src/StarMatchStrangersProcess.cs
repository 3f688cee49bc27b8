using UnityEngine;
using AppProtos;


/// <summary>
/// An empty component with no behaviour.
/// </summary>
public class StarMatchStrangersProcess : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


}
