using UnityEngine;
using UnityEngine.UI;

namespace gtUnity.Manager {

/// <summary>
/// The cover that hides a scene change: a full-screen image the game manager fades, a loading tip
/// on it, and an error dialog that can be shown over it while the cover stays up.
/// </summary>
public class gtSceneTransition : MonoBehaviour
{
    public Image image;
    public Text tipText;
    public GameObject errorDialog;
    public Text errorTitleText;
    public Text errorBodyText;
    public Text errorButtonText;
    public Button errorButton;

    /// <summary> The tips shown on the cover, one picked at random each time it goes up. </summary>
    public string[] tipArray;

    private StarDialogManager.ButtonClicked m_errorCallback;
    private object m_errorCallbackData;

    void Awake()
    {
        errorButton.onClick.AddListener( OnErrorButtonClick );
        errorDialog.SetActive( false );
    }

    public bool IsErrorDialogUp()
    {
        return errorDialog.activeSelf;
    }

    /// <summary> The button hides the dialog, then calls btnCallback with btnCallbackData. </summary>
    public void ShowErrorDialog( string title, string main, string btnText, StarDialogManager.ButtonClicked btnCallback, object btnCallbackData )
    {
        errorTitleText.text = title;
        errorBodyText.text = main;
        errorButtonText.text = btnText;
        m_errorCallback = btnCallback;
        m_errorCallbackData = btnCallbackData;
        errorDialog.SetActive( true );
    }

    public void ShowTip()
    {
        if( tipArray != null && tipArray.Length > 0 )
            tipText.text = tipArray[ Random.Range( 0, tipArray.Length ) ];
    }

    private void OnErrorButtonClick()
    {
        errorDialog.SetActive( false );
        if( m_errorCallback != null ) m_errorCallback( m_errorCallbackData );
    }
}
}
