// Stands in for the HelpShift SDK's scene component: it starts the customer support plug-in.
using UnityEngine;
using Zenmetor.Plugins.ACustomerSupport;

public class HelpShiftHandler : MonoBehaviour
{
    public void Init()
    {
        CustomerSupport.Init();
    }
}
