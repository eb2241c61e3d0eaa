/*
 * Turns this object's first three children on or off; the handler names ShowBlood and HideBlood
 * match the notifications registered in Start.
 */
using UnityEngine;



public class JinXBloodController : MonoBehaviour
{
	void Start()
	{
		NotificationCenter.DefaultCenter.AddObserver(this,JinXNotificationConstant.JINX_BLOOD_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this,JinXNotificationConstant.JINX_BLOOD_HIDE);
	}
	/// <summary>
	/// Needs at least three children, because GetChild throws on an index out of range.
	/// </summary>
	void ShowBlood()
	{
		transform.GetChild(0).gameObject.SetActive(true);
		transform.GetChild(1).gameObject.SetActive(true);
		transform.GetChild(2).gameObject.SetActive(true);
	}
	void HideBlood()
	{
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);
		transform.GetChild(2).gameObject.SetActive(false);
	}
}
