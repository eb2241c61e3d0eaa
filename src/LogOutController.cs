using UnityEngine;

public class LogOutController : MonoBehaviour {

	private GameObject controller;
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_LOG_OUT_PAGE_SHOW);
		// The page is the first child. It is shown and hidden by activating it, so the child must
		// exist before Start runs.
		controller = this.transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void LogOutPageShow () {
		controller.SetActive(true);
	}
	
	private void LogOutPageHide () {
		controller.SetActive(false);
	}
	
	// Signs out and goes back to the start, where the next sign-in takes place.
	public void Logout () {
		MsdkService.SharedMsdkService.Logout();
		LogOutPageHide();
		Application.LoadLevel(Application.loadedLevelName);
	}
}
