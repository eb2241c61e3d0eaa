/*
 * Keeps the music toggle in step with the stored music status. It registers for the music open and
 * close notifications and applies the saved state on start. Each toggle shows one of two children,
 * saves 1 or 0 and forwards it to UIAudioController as the music volume.
 */
using UnityEngine;

public class MusicActive : MonoBehaviour {	
	// Use this for initialization
	void Start () {
		
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_MUSIC_CLOSE);
		
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_MUSIC_OPEN);
		

		// Only 1 means on; any other stored value starts the toggle in the closed state.
		int musicStatus = ServiceFactory.SharedFactory.GetUserInfoService().GetMusicStutas ();
		
		if (musicStatus == 1) {
			OpenMusic();
		} else {
			CloseMusic();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	public void OpenMusic(){

		base.transform.GetChild (0).transform.gameObject.SetActive (true);
		base.transform.GetChild (1).transform.gameObject.SetActive (false);

		// Saving before reading back means SetMusicVolumes receives the new value, 1 here and 0 in
		// CloseMusic.
		ServiceFactory.SharedFactory.GetUserInfoService().SetMusicStutas(1);
        UIAudioController.sharedUIAudio ().SetMusicVolumes (ServiceFactory.SharedFactory.GetUserInfoService ().GetMusicStutas ());
		
	}
	
	public void CloseMusic(){
		
		// Child 1 is the off view and child 0 the on view, the same layout the audio toggle uses.
		base.transform.GetChild (1).transform.gameObject.SetActive (true);
		base.transform.GetChild (0).transform.gameObject.SetActive (false);


		ServiceFactory.SharedFactory.GetUserInfoService().SetMusicStutas(0);
        UIAudioController.sharedUIAudio().SetMusicVolumes(ServiceFactory.SharedFactory.GetUserInfoService().GetMusicStutas());
	}	
}
