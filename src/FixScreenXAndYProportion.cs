/*
 * Scales the object equally on x and y by the screen's aspect ratio relative to 640:1136.
 */
using UnityEngine;

public class FixScreenXAndYProportion : MonoBehaviour {

	void Start () {
		this.gameObject.transform.localScale = new Vector3(Screen.width*1f/Screen.height/(640f/1136f),Screen.width*1f/Screen.height/(640f/1136f), 1f);
	}
	
	void Update () {
	
	}
}
