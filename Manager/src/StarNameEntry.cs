using gtUnity.Objects;
using gtUnity.Manager;
using UnityEngine;
using UnityEngine.UI;

// The dialog where the player names the character; a quest opens it. Confirm takes the two names
// when neither is empty.
public class StarNameEntry : MonoBehaviour
{
	public GameObject window;
	public InputField firstNameField;
	public InputField lastNameField;

	private static StarNameEntry Instance
	{
		get { return gtStaticComponent<StarNameEntry>.Instance; }
	}

	public static void enterName(QuestEventData eventData)
	{
		if (Instance != null)
		{
			Instance.firstNameField.text = StarPlayerInfo.Instance.m_CharacterFirstName;
			Instance.lastNameField.text = StarPlayerInfo.Instance.m_CharacterLastName;
			Safe.SetActive(Instance.window, true);
		}
	}

	public void OnConfirm()
	{
		string firstName = StarTextFilter.FilterText(firstNameField.text.Trim());
		string lastName = StarTextFilter.FilterText(lastNameField.text.Trim());
		if (firstName.Length == 0 || lastName.Length == 0)
		{
			return;
		}
		StarPlayerInfo.Instance.m_CharacterFirstName = firstName;
		StarPlayerInfo.Instance.m_CharacterLastName = lastName;
		Safe.SetActive(window, false);
	}
}
