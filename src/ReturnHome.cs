using UnityEngine;

/// <summary>
/// Closes the team selection screen, hiding its panels before telling the rest of the game.
/// </summary>
public class ReturnHome : MonoBehaviour {
	public GameObject playerListControlActive;	//缩到另一个界面而需要隐藏掉的内容
	public GameObject uiPlayerSelectControl;	//图鉴页面控制
	public GameObject rolePanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		uiPlayerSelectControl.SetActive(false);
		rolePanel.SetActive(false);
		// Clears the drag flag so the list does not resume a half-finished drag when the screen is
		// shown again.
		UIStageItemMove.isOnDrag = false;

		// Posted last, so listeners see the panels already hidden.
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_PLAYERPAGE_AND_HOME);
	}
}
