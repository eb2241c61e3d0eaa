/*
 * Posts the setting panel hide notification when ClickThis is invoked.
 */
using UnityEngine;

public class SettingClose : MonoBehaviour 
{

    void Start () {

    }

    void Update () {

    }
	
	void OnClick()
	{

    }

    public void ClickThis(){
        NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SETTING_PANEL_HIDE);
    }
}
