/*
 * Each frame, moves this object to 0.3 times the local position of the parent's first-child scroll
 * view, so it moves less.
 */
using UnityEngine;

public class CloudeTrans : MonoBehaviour {

	UIScrollView thisScoreview;
	void Start () {
		
		thisScoreview=this.transform.parent.GetChild(0).GetComponent<UIScrollView>();
		
	}
	

	void Update () {
		
		if(thisScoreview!=null)
			this.transform.localPosition=thisScoreview.transform.localPosition*0.3f;
		
	}
}
