/*
 * On start, sets local x to half of 640 scaled by the aspect ratio relative to 640:1136, minus a
 * fixed distance.
 */
using UnityEngine;

public class FixScreenXproportionNew : MonoBehaviour {

	void Start () {
		float distance = 124.7722f;
		float defaulte = 640f/1136f;
		float current  = Screen.width*1f/Screen.height;
		float target   = 640f * (current / defaulte);
		float x = this.transform.localPosition.x;
		if(current != defaulte){
			// Example: a 3:4 screen gives target ≈ 852, so x ≈ 301.
			x = target/2 - distance;
		}
		this.transform.localPosition = new Vector3(x,this.transform.localPosition.y,this.transform.localPosition.z);
	}
}
