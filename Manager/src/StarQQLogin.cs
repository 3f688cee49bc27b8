/*
 * Keeps a QQ login in PlayerPrefs and shows its state on a label. LoginSuccessCallback stores the
 * key/value pairs it is given and then starts StarLoginProcess.LogIn. isLoggedIn reads openID and
 * authToken back from PlayerPrefs. When logged in, a click asks the player to confirm logout.
 * Confirming deletes the stored keys, clears the network identities and wipes the save.
 */
using UnityEngine;
using gtUnity;
using gtUnity.Objects;
using Objects = gtUnity.Objects;
using UnityEngine.UI;


public class StarQQLogin : MonoBehaviour {

	// Login status text for changing both English and Chinese languages
	public Text loginStatus;
	
	public static bool isLoggedIn{
		get{
			// Both openID and authToken must be stored, because a missing key reads back as an
			// empty string.
			if(openID == string.Empty || authToken == string.Empty)
			{
				return false;
			}
			
			if(isExpired)
			{
			}
			return true;
		}
	}
	
	public static string openID{
		get{
			return PlayerPrefs.GetString("openID", string.Empty);
		}
	}
	
	public static string authToken{
		get{
			return PlayerPrefs.GetString("authToken", string.Empty);
		}
	}
	
	public static bool isExpired{
		
		get{
			int authExpiration = PlayerPrefs.GetInt("authExpiration", 0);
			if(authExpiration != 0)
			{
				return false;
			}
			else
			{
				return false;
			}
		}
	}
	
	public void Start(){
		UpdateTextWithLoginStatus();
	}
	
	// pop out message to update login status
	private void UpdateTextWithLoginStatus()
	{
		if(loginStatus == null)
		{
			return;
		}
		
		if(isLoggedIn)
		{
			// When logged in, the label offers logout, because Click then opens the logout dialog.
			loginStatus.text = gtUnity.gtVariableTable.FillInString("%general_log_out%");
		}
		else
		{
			loginStatus.text = "QQ";
		}
	}
	
	//s => Success Callback
	public void LoginSuccessCallback(string paramsValues)
	{
		// Input is semicolon-separated key:value pairs, so "openID:123;authToken:abc" stores two
		// PlayerPrefs strings. Each pair needs a colon, and any text after a second colon is
		// dropped.
		string[] pairs = paramsValues.Split(new char[]{';'}, System.StringSplitOptions.RemoveEmptyEntries);
		foreach(string pair in pairs)
		{
			PlayerPrefs.SetString(pair.Split(new char[]{':'})[0], pair.Split(new char[]{':'})[1]);
		}
		
		UpdateTextWithLoginStatus();
		
		StarLoginProcess.LogIn();
	}
	//f => Fail Callback
	public void LoginFailCallback(string paramsValues)
	{
		if(paramsValues.Contains("canceled"))
		{
		}
		else if(paramsValues.Contains("network"))
		{
		}
		
		UpdateTextWithLoginStatus();
	}
	
	
	public void Login(){
		// Only a logged-in player gets a dialog. Otherwise this does nothing.
		if(isLoggedIn)
		{
			if(gtUnity.Objects.gtStaticComponent<StarDialogManager>.Exists())
			{
				Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(gtUnity.gtVariableTable.FillInString("%leaderboard_empty_my_spot_title%"),
					gtUnity.gtVariableTable.FillInString("%general_log_out%"), 
					gtUnity.gtVariableTable.FillInString("%general_cancel%"),
					gtUnity.gtVariableTable.FillInString("%general_log_out%"),
					cancelClicked,LogoutClicked,null);
				
				gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
			}
		}
	}
	void cancelClicked(object data)
	{
		if(gtUnity.Objects.gtStaticComponent<StarDialogManager>.Exists())
		{
			gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
		}
	}
	void LogoutClicked(object data)
	{
		// Removing these keys makes isLoggedIn false on its next read.
		PlayerPrefs.DeleteKey("openID");
		PlayerPrefs.DeleteKey("authToken");
		PlayerPrefs.DeleteKey("authExpiration");
		
		// Now destroy the client login id from Framework
		NetworkUserProxy.Instance.FacebookLoginId = string.Empty;
		NetworkUserProxy.Instance.FacebookToken = string.Empty;
		NetworkUserProxy.Instance.ClientLoginId = string.Empty;
		NetworkUserProxy.Instance.PayloadSecurity.userId = string.Empty;
		NetworkUserProxy.Instance.PayloadSecurity.zenmetorId = string.Empty;
		NetworkUserProxy.Instance.ZenmetorId = string.Empty;

		// Reset save data
		StarGameManager.Instance.WipeSave(false);
	}
	
	
	public void Click(){
		
		Login();
		
	}
}
