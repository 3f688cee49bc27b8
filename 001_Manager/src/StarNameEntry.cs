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

	private static StarNameEntry s_Instance;

	void Awake()
	{
		s_Instance = this;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
		{
			s_Instance = null;
		}
	}

	public static void enterName(QuestEventData eventData)
	{
		if (s_Instance != null)
		{
			s_Instance.firstNameField.text = StarPlayerInfo.Instance.m_CharacterFirstName;
			s_Instance.lastNameField.text = StarPlayerInfo.Instance.m_CharacterLastName;
			Safe.SetActive(s_Instance.window, true);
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
