/*
 * Button handlers that only post the audio close or open notification; AudioActive observes these
 * and does the actual state change.
 */
using UnityEngine;

public class AudioSettingControl : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}

    public void CloseAudio(){
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_AUDIO_CLOSE);
    }

    public void OpenAudio(){
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_AUDIO_OPEN);
    }
}
