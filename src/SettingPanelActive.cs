/*
 * Shows or hides the settings panel, held as this object's first child, on the show and hide
 * notifications, and can post the logout page notification.
 */
using UnityEngine;

public class SettingPanelActive : MonoBehaviour
{
	private GameObject controlActive;

    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_SETTING_PANEL_SHOW);
        NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_SETTING_PANEL_HIDE);
		
        // The child is cached here, so SettingPanelShow and SettingPanelHide need Start to have
        // run first.
        controlActive = base.transform.GetChild (0).gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SettingPanelShow(){	
        controlActive.SetActive (true);
	}
	
	public void SettingPanelHide(){
        controlActive.SetActive (false);
	}

    /// <summary>
    /// Logout only posts the notification; this class does not hide the panel itself.
    /// </summary>
    public void Logout(){
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_LOG_OUT_PAGE_SHOW);
    }
}
