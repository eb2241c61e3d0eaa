/*
 * Plays a reward effect and then removes the daily welfare panel: HideDailyWelfarePanel freezes
 * MyButton input and spawns the particle, and WaitForPlayFX waits 0.7 s, posts
 * UI_MARKET_CARD_DAILY_WELFARE and calls DestroyThisPanel.
 */
using UnityEngine;
using System.Collections;

public class DailyWelfareControllerHide : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void HideDailyWelfarePanel(){
		MyButton.isFreeze = true;

		GameObject lingqushezi = Instantiate(Resources.Load("particles/meirimianfei_lingqu")) as GameObject;
		lingqushezi.transform.parent = this.transform;
		lingqushezi.transform.localPosition = new Vector3(-26,235,-100);
		lingqushezi.transform.localScale = Vector3.one;

		StartCoroutine(WaitForPlayFX());
	}

	void DestroyThisPanel(){
		MyButton.isFreeze = false;

		// Destroys the parent, so this component and the spawned effect go with it.
		Destroy(transform.parent.gameObject);
	}

	IEnumerator WaitForPlayFX(){
		yield return new WaitForSeconds(0.7f);
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_MARKET_CARD_DAILY_WELFARE);
		DestroyThisPanel();
	}
}
