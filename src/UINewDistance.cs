using UnityEngine;

/// <summary>
/// The run's distance milestone: when the runner passes one (Player posts INGAME_NEW_DISTANCE_REACHED), child 0 shows
/// it ("500m") for showTime seconds.
/// </summary>
public class UINewDistance : MonoBehaviour
{
	public float showTime = 2f;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_NEW_DISTANCE_REACHED);
	}

	void NewDistanceReached ()
	{
		transform.GetChild(0).GetComponent<UILabel>().text = Player.sharedPlayer().GetLastDistance() + "m";
		transform.GetChild(0).gameObject.SetActive(true);
		CancelInvoke("Hide");
		Invoke("Hide", showTime);
	}

	void Hide ()
	{
		transform.GetChild(0).gameObject.SetActive(false);
	}
}
