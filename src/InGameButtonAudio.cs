using UnityEngine;

public class InGameButtonAudio : MonoBehaviour {
	
	/// <summary>
	/// 点击音效
	/// </summary>
	private AudioSource clickSound;
	
	
	// Use this for initialization
	void Start () {
		// Index 46 requires at least 47 AudioSource components on this object, otherwise this
		// throws.
		clickSound = GetComponents<AudioSource>()[46];
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_SHOW_CLICK_EFFECT);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Invoked by the notification center for UI_SHOW_CLICK_EFFECT.
	/// </summary>
	private void ShowClickEffect(Notification notif){
		clickSound.Play();
	}
}
