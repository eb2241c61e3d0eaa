using UnityEngine;

public class HomeAndPlayerPage : MonoBehaviour {

	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter.AddObserver (this,NotificationConstant.UI_PLAYERPAGE_AND_HOME);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void PlayerpageAndHome(){
		// Expects the page as the first child; each notification flips its active state.
		GameObject page = transform.GetChild (0).gameObject;
		if (!page.activeSelf) {
			page.SetActive (true);
		} else {
			page.SetActive (false);
		}
	}
}
