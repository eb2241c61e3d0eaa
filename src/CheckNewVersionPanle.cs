using UnityEngine;

public class CheckNewVersionPanle : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		NotificationCenter.DefaultCenter.AddObserver (this,NotificationConstant.NEWVERSION_PANL_SHOW);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void	NewVersionPanlShow(){
		// Expects the panel as this object's first child; a missing child makes GetChild throw.
		transform.GetChild (0).gameObject.SetActive (true);
	}
	void GoToDownLoadNewVersion(){
		Application.OpenURL("http://android.myapp.com/myapp/detail.htm?apkName=com.tencent.tmgp.hdpk");
		// Quits right after opening the store page.
		Application.Quit ();
	}
}
