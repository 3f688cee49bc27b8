/*
 * Holds a dialog's text fields and button handling: OnClick calls BtnCallBack with null when set,
 * otherwise fires the Animator's "hide" trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarTransitionDialog : MonoBehaviour
{
	public Text Title;

	public Text mainText;

	public Text BtnText;

	public StarDialogManager.ButtonClicked BtnCallBack;

	public Animator BoxAnimator;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void OnClick()
	{
		if (this.BtnCallBack != null)
		{
			this.BtnCallBack(null);
		}
		else
		{
			this.BoxAnimator.SetTrigger("hide");
		}
	}
}
