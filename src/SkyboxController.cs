using UnityEngine;

/// <summary>
/// 天空背景控制
/// </summary>
public class SkyboxController : MonoBehaviour {
	
	/// <summary>
	/// 是否船有升高管卡时的效果
	/// </summary>
	public bool isAboveSea = false;
	
	// Use this for initialization
	void Start () {
		// Registers for the enter and exit sea notifications, which EnterSea and ExitSea handle.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_ENTER_SEA, null);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_EXIT_SEA, null);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void EnterSea(){
		// isAboveSea inverts the sky: the first child is shown on entering the sea when false, and
		// on exiting when true.
		transform.GetChild(0).gameObject.SetActive(!isAboveSea);
	}
	
	public void ExitSea(){
		transform.GetChild(0).gameObject.SetActive(isAboveSea);
	}
}
