/*
 * Stores user identity values in PlayerPrefs through setters that skip blank input, and answers
 * most getters with fixed strings. GetUserOpenID reads storage, creating and saving a random id
 * when none exists. Before storing an id, SetUserOpenID can wipe stored preferences and reset the
 * newbie guide, doing this once for each bundle version's marker key.
 */
using UnityEngine;

public class UserService : IUserService, IJinxUserService {

	private const string USER_ID_KEY = "USER_ID_KEY";//用户ID KEY
	private const string USER_NIKE_NAME = "MY_NIKE_NAME";//用户昵称KEY
	public const string USER_OPEN_ID = "MY_OPEN_ID";//openID的KEY

	private const string USER_OPEN_KEY = "OPEN_KEY";//session 第二步获取openKey
	private const string USER_PAY_TOKEN = "OPEN_KEY";//支付token人物资产
	private const string USER_PF = "PF";//平台
	private const string USER_PF_KEY = "PF_KEY";//第二 步获得，和用户信息一起转

	private const string USER_ZONE_ID = "ZONE_ID";//区号固定为1
	private const string USER_SESSION_ID = "USER_SESSION_ID";

	private const string USER_SESSION_TYPE = "USER_SESSION_TYPE";
	private const string USER_PORTRAIT = "USER_PORTRAIT";//头像
	private const string INITIALIZE_DATA = "INITIALIZE_DATA";
	string nikeName;
	//用户昵称
	string openID;
	//openID 需要新手指引。


	public UserService() {

	}

	public void RefreshUserData() {
	}

	#region set
	#region smallMethod
	public void SetUserPortarit(string url) {
		
		// Input that is empty or only whitespace is ignored, leaving any stored value unchanged;
		// the other setters follow the same rule.
		if (url.Trim().Length == 0) {
			return;
		}
		PlayerPrefs.SetString(USER_PORTRAIT,url);
	}
	
	public void SetUserNikeName(string str) {
		
		if (str.Trim().Length == 0) {
			return;
		}
		PlayerPrefs.SetString(USER_NIKE_NAME, str);
	}
	
	public void SetUserOpenID(string str) {
		
		if (str.Trim().Length == 0) {
			return;
		}

		// The current bundle version becomes part of the marker key checked below, so a version
		// with no marker triggers the reset; for a version V, the key is "INITIALIZE_DATA" + V +
		// "MY_OPEN_ID".
		string RealVersion=new TrackedBundleVersion().current.version;
		Debug.LogWarning("---------------------------="+RealVersion);
		if(RealVersion.Equals("1.0.0.6")||RealVersion.Equals("1.0.0.7")||RealVersion.Equals("1.0.0.8")||RealVersion.Equals("1.0.0.9"))
		{//重签名
			
			
		}
		else 

		{
			//判断特定时期数据是否完好以确定是否初始化
			if(!PlayerPrefs.HasKey(INITIALIZE_DATA+RealVersion+USER_OPEN_ID))
			{//之前如果没有初始化
				//1清空所有PlayerPrefs数据
				PreviewLabs.PlayerPrefs.DeleteAll();
				//2设置新手指引初始化
				JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex((int)GuideType.StartGame);
				//3设置初始化已完成
				PlayerPrefs.SetInt(INITIALIZE_DATA+RealVersion+USER_OPEN_ID,1);
				//4保存
				PlayerPrefs.Save();
			}	
			
			
		}
		
		
		// Stored after the reset branch, so the id written here is not removed by that branch's
		// DeleteAll.
		PlayerPrefs.SetString(USER_OPEN_ID, str);
	}
	
	public void SetUserOpenKey(string str) {
		
		if (str.Trim().Length == 0) {
			return;
		}
		
		PlayerPrefs.SetString(USER_OPEN_KEY, str);
	}
	
	public void SetUserPayToken(string str) {
		
		if (str.Trim().Length == 0) {
			return;
		}
		PlayerPrefs.SetString(USER_OPEN_KEY, str);
	}
	
	public void SetUserPf(string str) {
		
		if (str.Trim().Length == 0) {
			return;
		}
		
		PlayerPrefs.SetString(USER_PF, str);
	}
	
	public void SetUserPf_Key(string str) {
		
		if (str.Trim().Length == 0) {
			return;
		}
		
		PlayerPrefs.SetString(USER_PF_KEY, str);
	}
	#endregion
	#endregion
	#region get
	#region smallMethod
	public string GetUserZoneId() {
		
		// Returns a fixed zone value without reading USER_ZONE_ID.
		return "1";
	}
	public string GetUserIconName() {
		// Takes the last path segment of the portrait URL and keeps the text before its first dot;
		// for example, "a/b/face.jpg" gives "face".
		string url=GetUserPortarit();
		string[] split=url.Split('/');
		string[] fileName=split[split.Length-1].Split('.');
		return fileName[0];
	}
	public string GetUserPortarit() {

		return "http://h.hiphotos.baidu.com/zhidao/wh%3D450%2C600/sign=c66936a9b13533faf5e39b2a9de3d129/b17eca8065380cd74e921d4aa144ad345882818d.jpg";
	}
	public string GetUserNikeName() {
		return "测试游客";
	}
	
	public string GetUserOpenID() {

		// The first call without a stored id creates one with Random.Range(1, int.MaxValue), which
		// excludes the maximum for ints. It saves the id at once so that later calls return the
		// same value.
		if(!PlayerPrefs.HasKey(USER_OPEN_ID))
		{
			string OpenIdString=Random.Range(1,int.MaxValue).ToString();
			PlayerPrefs.SetString(USER_OPEN_ID,OpenIdString);
			PlayerPrefs.Save();
			return OpenIdString;
		}
		return PlayerPrefs.GetString(USER_OPEN_ID);
		
		
	}
	
	public string GetUserOpenKey() {
	
		return "YOUR_OPEN_KEY";
	}
	
	public string GetUserPayToken() {
		return "YOUR_PAY_TOKEN";
	}
	
	public string GetUserPf() {
		return "YOUR_PF";
	}
	
	public string GetUserPf_Key() {
		return "YOUR_PF_KEY";
	}
	
	public string GetSession_Id() {
		
		return null;
	}
	
	public string GetSession_Type() {
		
		return null;
	}
	#endregion
	#endregion
}
