/*
 * Listens for the daily-welfare notification and replaces this object's children with a fresh
 * panel from a prefab. It then plays a sound and turns on one of two nested objects, chosen by the
 * type carried in the notification data.
 */
using UnityEngine;

public class DailyWelfareController : MonoBehaviour {
	public static string DAILY_WELFARE_TYPE = "DAILY_WELFARE_TYPE";
	// Use this for initialization
	void Start () {
		
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_SHOW_DAILY_WELFARE_PANEL);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void ShowDailyWelfarePanel (Notification notif) {
		for (int i=0; i<this.transform.childCount; i++) {
			Destroy(this.transform.GetChild(i).gameObject);
		}
		// Destroy takes effect only at frame end, so detaching takes the old panels off this
		// transform at once.
		this.transform.DetachChildren();

		GameObject dailyWelfareController = Instantiate(Resources.Load("PagePrefab/dailyWelfareController")) as GameObject;
		dailyWelfareController.transform.parent = this.transform;
		dailyWelfareController.transform.localScale = Vector3.one;
		dailyWelfareController.transform.localPosition = Vector3.zero;
		
		UIAudioController.sharedUIAudio().buySuccessAudio.Play();

		// Types other than the two checked leave both nested objects as the prefab has them.
		string type = notif.data[DAILY_WELFARE_TYPE].ToString();	   
		if (type == "t011") {
			dailyWelfareController.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
		} else if (type == "t012") {
			dailyWelfareController.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
		}
		
	}
}
