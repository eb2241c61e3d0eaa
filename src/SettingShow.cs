/*
 * Opens the settings by posting show for the setting panel and hide for the side panel, then
 * empties GeneralControler.cheatsList.
 */
using UnityEngine;

public class SettingShow : MonoBehaviour {
	void Start () 
	{
	
	}
	void Update ()
	{
	
	}

    public void ClickThis(){
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SETTING_PANEL_SHOW);
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SIDE_PANEL_HIDE);

        GeneralControler.cheatsList.Clear ();
    }
}
