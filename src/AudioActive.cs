/*
 * Keeps the audio toggle in step with the stored audio status. On start it registers for the audio
 * open and close notifications and applies the saved state. Each toggle swaps which of two child
 * objects is visible, saves 1 or 0 to the user info service and passes that value to
 * UIAudioController.
 */
using UnityEngine;

public class AudioActive : MonoBehaviour {

	void Start () {
        NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_AUDIO_CLOSE);
        NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_AUDIO_OPEN);

        // Any stored value other than 1 is treated as off.
        int audioStatus = ServiceFactory.SharedFactory.GetUserInfoService().GetAudioStutas ();
        if (audioStatus == 1) {
            OpenAudio();
        } else {
            CloseAudio();
        }

        // GeneralControler.cheatsList is emptied every time this component starts.
        GeneralControler.cheatsList.Clear ();
	}

    void Update () {

    }

    public void OpenAudio(){
        base.transform.GetChild (0).transform.gameObject.SetActive (true);
        base.transform.GetChild (1).transform.gameObject.SetActive (false);

        // The status is read back from the service after being saved, so the controller gets 1
        // here and 0 in CloseAudio.
        ServiceFactory.SharedFactory.GetUserInfoService().SetAudioStutas(1);
        UIAudioController.sharedUIAudio ().SetAudioVolmes (ServiceFactory.SharedFactory.GetUserInfoService ().GetAudioStutas ());
        GeneralControler.CheatsAdd_1 ();
    }

    /// <summary>
    /// Mirror of OpenAudio: child 1 is shown and child 0 hidden.
    /// </summary>
    public void CloseAudio(){
        base.transform.GetChild (1).transform.gameObject.SetActive (true);
        base.transform.GetChild (0).transform.gameObject.SetActive (false);

        ServiceFactory.SharedFactory.GetUserInfoService().SetAudioStutas(0);
        UIAudioController.sharedUIAudio ().SetAudioVolmes (ServiceFactory.SharedFactory.GetUserInfoService ().GetAudioStutas ());
        GeneralControler.CheatsAdd_1 ();
    }
}
