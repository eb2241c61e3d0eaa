/*
 * On start, multiplies the object's local x position by the screen's aspect ratio divided by
 * 640:1136, keeping y and z.
 */
using UnityEngine;

public class FixScreenXProportion : MonoBehaviour {

	void Start () {
		float current  = Screen.width*1f/Screen.height;
		float defaulte = 640f/1136f;
		if(current != defaulte){
			float xPosition = this.transform.localPosition.x;
			float result  = current/defaulte*xPosition;
			this.transform.localPosition = new Vector3(result,this.transform.localPosition.y,this.transform.localPosition.z);
		}
	}
	
	void Update () {
	
	}
}
