using UnityEngine;
using System.Collections;

/// <summary>
/// The game's side of the sign-in and pay SDK. A payment goes to the SDK with the loading spinner
/// up; the SDK's answer is posted as UI_SDK_PAY_SUCCESS or UI_SDK_PAY_FAIL. A paid payment puts
/// the bought diamonds in the wallet; a failed one takes the spinner down and tells the player.
/// The player signs in as the game starts: the signed-in account becomes the user, unless another
/// account is saved, when the player chooses between the two (UI_SDK_DIF_ACCOUNT). Logging out
/// forgets the saved account.
/// </summary>
public class MsdkService : MonoBehaviour
{
	public static string PAY_DIAMOND_COUNT_KEY = "PAY_DIAMOND_COUNT_KEY";

	private static MsdkService sharedMsdkService;

	// The last sign-in's answer, kept while the player chooses between its account and the saved one.
	private Msdk.LoginRet signedIn;

	public static MsdkService SharedMsdkService {
		get {
			if (!sharedMsdkService) {
				GameObject go = new GameObject ("MsdkService");
				DontDestroyOnLoad (go);
				sharedMsdkService = go.AddComponent<MsdkService> ();
			}
			return sharedMsdkService;
		}
	}

	void Awake ()
	{
		sharedMsdkService = this;
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_SDK_PAY_SUCCESS);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_SDK_PAY_FAIL);
	}

	public void LaunchPay (int diamondCount)
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_LOADING_JUHUA_PANEL_SHOW);
		Msdk.Pay (diamondCount, PayAnswer);
	}

	private void PayAnswer (int diamondCount, bool paid)
	{
		Hashtable data = new Hashtable ();
		data.Add (PAY_DIAMOND_COUNT_KEY, diamondCount);
		NotificationCenter.DefaultCenter.PostNotification (this, paid ? NotificationConstant.UI_SDK_PAY_SUCCESS : NotificationConstant.UI_SDK_PAY_FAIL, data);
	}

	void SDKPaySuccess (Notification notif)
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_LOADING_JUHUA_PANEL_HIDE);
		ServiceFactory.SharedFactory.GetUserInfoService ().AddRealDiamondCount ((int)notif.data [PAY_DIAMOND_COUNT_KEY]);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
	}

	void SDKPayFail ()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_LOADING_JUHUA_PANEL_HIDE);
		ConmonPop.passShowSimpleMessage (this, Vector3.zero, "支付失败", true);
	}

	public void Login ()
	{
		Msdk.Login (LoginAnswer);
	}

	private void LoginAnswer (Msdk.LoginRet answer)
	{
		signedIn = answer;
		if (PlayerPrefs.HasKey (UserService.USER_OPEN_ID) && ServiceFactory.SharedFactory.GetUserService ().GetUserOpenID () != answer.openId)
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SDK_DIF_ACCOUNT);
		else
			UseSignedIn ();
	}

	private void UseSignedIn ()
	{
		IUserService user = ServiceFactory.SharedFactory.GetUserService ();
		user.SetUserOpenID (signedIn.openId);
		user.SetUserOpenKey (signedIn.accessToken);
		user.SetUserPayToken (signedIn.payToken);
	}

	public void Logout ()
	{
		Msdk.Logout ();
		PlayerPrefs.DeleteKey (UserService.USER_OPEN_ID);
	}

	public void DiffAccount_UseLogin ()
	{
		Msdk.SwitchUser (true);
		UseSignedIn ();
	}

	public void DiffAccount_UseLocal ()
	{
		Msdk.SwitchUser (false);
	}
}
