/*
 * Music buttons that post the close or open notification for MusicActive to handle.
 */
using UnityEngine;

public class MusicSetingControl : MonoBehaviour 
{	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void CloseMusic(){
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_MUSIC_CLOSE);
		// Both music buttons also call GeneralControler.CheatsAdd_0.
		GeneralControler.CheatsAdd_0 ();
	}
	
	public void OpenMusic(){
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_MUSIC_OPEN);
		GeneralControler.CheatsAdd_0 ();
	}	
}
