using UnityEngine;

public class UITotalDiamond : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_REFRESH_DIAMOND_COUNT, null);
		// Sets the initial count right away rather than waiting for the first refresh notice.
		RefreshDiamondCount();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void RefreshDiamondCount()
	{
		int count = ServiceFactory.SharedFactory.GetUserInfoService().GetDiamondCount();
		// The label is fetched on each call, so a UILabel must stay on this object.
		gameObject.GetComponent<UILabel>().text = "" + count;
	}
}
