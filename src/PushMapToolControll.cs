using UnityEngine;

/// <summary>
/// The push map's tool bar. Its panel (child 0) shows once a level's detail page is passed on, with the boost tools
/// the player holds (each count a UITotalTool), and hides when a market opens; its start posts START_GAME_PUSH_MAP,
/// which the map page answers by starting the chosen grade's run.
/// </summary>
public class PushMapToolControll : MonoBehaviour
{
	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.SHOW_PUSH_MAP_TOOL_CONTROLL);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.HIDE_PUSH_MAP_TOOL_CONTROLL);
	}

	void ShowPushMapToolControll ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
	}

	void HidePushMapToolControll ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}

	void StartGame ()
	{
		HidePushMapToolControll ();
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.START_GAME_PUSH_MAP);
	}
}
