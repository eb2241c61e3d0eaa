/*
 * Shows a diamond-shortage page when notified and keeps the needed count in a static field for the
 * buy path. DiamondRebirthCheckPageHide also sets Time.timeScale back to 1 and posts notifications
 * to resume and to hide the loading indicator, while DiamondRebirthCheckPageHideMidashi only hides
 * the page.
 */
using UnityEngine;
using System.Collections;

public class DiamondRebirthCheckPageController : MonoBehaviour {
	private GameObject controller;
	public static string NEED_DIAMOND_COUNT = "NEED_DIAMOND_COUNT";

	private static int costDiamond = 0;
	// Use this for initialization
	void Awake () {
		// Observers are registered in Awake but controller is cached in Start, so a show
		// notification arriving in between would find controller null.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_DIAMOND_REBIRTH_DIAMOND_SHORTAGE_CHECK_PAGE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_DIAMOND_REBIRTH_DIAMOND_SHORTAGE_CHECK_PAGE_HIDE);
	}

	void Start(){
		controller = transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void DiamondRebirthCheckPageShow(Notification notif){
		int needDiamondCount = (int)notif.data [NEED_DIAMOND_COUNT];
		costDiamond = needDiamondCount;
		controller.transform.GetChild (0).GetComponent<UILabel> ().text = "钻石不足";
		controller.SetActive (true);
	}

	void DiamondRebirthCheckPageHide(){
		controller.SetActive(false);

		Time.timeScale = 1;

		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_DIAMOND_REBIRTH_PAUSE_GO_ON);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_LOADING_JUHUA_PANEL_HIDE);
	}	

	//金钥匙取消就不加速了
	void DiamondRebirthCheckPageHideMidashi(){
		controller.SetActive(false);
	}		

	void GoToBuy(){
		// A count of zero or less, the initial value, means no shortage was recorded, so nothing
		// is posted.
		if (costDiamond <= 0) {
			return;
		}
		NotificationCenter.DefaultCenter.PostNotification (this,NotificationConstant.UI_SDK_PAY_FAIL);
	}	

	IEnumerator Pay() {
		Debug.LogWarning ("33333333333333333333333333");
		yield return null; //等待界面消失
		MyButton.isFreeze = false;

		MsdkService.SharedMsdkService.LaunchPay(costDiamond);
		Debug.LogWarning ("44444444444444444444444444444");
	}
}
