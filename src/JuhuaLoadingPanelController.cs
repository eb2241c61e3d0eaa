/*
 * Shows and hides an Inspector-assigned loading panel in response to two notifications, both
 * registered in Awake.
 */
using UnityEngine; 
public class JuhuaLoadingPanelController : MonoBehaviour {
	public	 GameObject  juHuaLoadingPanel;
	void  Awake(){
		NotificationCenter.DefaultCenter.AddObserver (this,NotificationConstant.UI_LOADING_JUHUA_PANEL_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this,NotificationConstant.UI_LOADING_JUHUA_PANEL_HIDE);
	}
	// Use this for initialization
	 void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// juHuaLoadingPanel must be assigned in the Inspector, otherwise activating it throws.
	/// </summary>
	public   void	LoadingPnaelShow(){
		juHuaLoadingPanel.gameObject.SetActive (true);
		Debug.LogError ("indeeed xianshi ");
	}
	public   void	LoadingPnaelHide(){
		juHuaLoadingPanel.gameObject.SetActive (false);
	}
}
