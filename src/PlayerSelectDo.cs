/*
 * On click, it selects a player by index and posts a refresh notification. It parses the parent
 * object's name as that index and passes it to the PlayerSelectUI found under
 * "RolePanelContainer".
 */
using UnityEngine;

public class PlayerSelectDo : MonoBehaviour {
    private GameObject rolePanel;
        

    PlayerSelectUI playerSelectUIScript;
    // Use this for initialization
	void Start () {
        rolePanel = GameObject.Find("RolePanelContainer");
        playerSelectUIScript = rolePanel.transform.GetChild(0).GetComponent< PlayerSelectUI>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// The parent's name must be an integer string; otherwise int.Parse throws before anything
		// is selected or posted.
		int indexOfList = int.Parse (transform.parent.name);
        Debug.Log("难道用了这个脚本？？？？？？？");
		playerSelectUIScript.SelectFromIndex (indexOfList);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_PLAYER_LIST, null);


	}
	

}
