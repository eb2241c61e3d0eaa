/*
 * Subscribes to the rank show and hide notifications on start; RankShow and RankHide switch the
 * fourth child on and off.
 */
using UnityEngine;

public class PropertyControler : MonoBehaviour {

	
	void Start () {
	
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_RANK_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_RANK_HIDE);



	}
	


	void Update () {
	
	}

	void RankShow()
	{
		transform.GetChild (3).gameObject.SetActive (true);
	}

	void RankHide()
	{
		transform.GetChild (3).gameObject.SetActive (false);
	}
}
