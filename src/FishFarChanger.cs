/*
 * Shows or hides this object's first child for the fish-far notifications subscribed in Awake, so
 * the object needs at least one child.
 */
using UnityEngine;

public class FishFarChanger : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_SHOW_FISH_FAR);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_HIDE_FISH_FAR);
	}
	void ShowFishFar(){
		transform.GetChild(0).gameObject.SetActive(true);
	}
	void HideFishFar(){
		transform.GetChild(0).gameObject.SetActive(false);
	}
}
