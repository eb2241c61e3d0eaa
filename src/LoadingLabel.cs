/*
 * Cycles the label text through one to three dots, advancing on even frames. It also endlessly
 * tweens the second child of its grandparent back and forth by the rotate offset.
 */
using UnityEngine;
using Holoville.HOTween;

public class LoadingLabel : MonoBehaviour {

	private UILabel label;
	private int count;
	public Vector3 rotate;
	private GameObject moveObj;

	// Use this for initialization
	void Start () {
		label = transform.GetComponent<UILabel>();
		moveObj = transform.parent.parent.transform.GetChild (1).gameObject;
		HOTween.To (moveObj.transform, 1, new TweenParms ().Prop ("localEulerAngles", rotate, true).Loops (-1, LoopType.Yoyo).Ease (EaseType.EaseInOutBack));
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.frameCount%2==0) {
			if(count==0){
				label.text = "Loading.";
			}else if(count == 1){
				label.text = "Loading..";
			}else if(count == 2){
				label.text = "Loading...";
			}
			// Wraps the counter at 3 so the dots repeat: 0, 1, 2, 0.
			count = (count+1)%3;
		}
	}
}
