using UnityEngine;

public class UITotalCoin : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_REFRESH_COIN_COUNT);
		// Fills the label at once so the total shows before any refresh notice arrives.
		RefreshCoinCount();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void RefreshCoinCount()
	{
		int coinCount = ServiceFactory.SharedFactory.GetUserInfoService().GetCoinCount();
		// The label is looked up on every refresh, so this object must keep its UILabel.
		gameObject.GetComponent<UILabel>().text = "" + coinCount;
	}
}
