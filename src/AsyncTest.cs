/*
 * Keeps the object named "Spinner" rotating. A button loads another scene additively in the
 * background, then moves that scene's "HomePageTest" under the first child of "MainUIRoot".
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class AsyncTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject go = GameObject.Find ("Spinner");
		// Each 0.2-second loop adds 10 degrees about Z. Incremental looping with -1 keeps it
		// turning indefinitely.
		HOTween.To(go.transform,0.2f,new TweenParms().Prop("localRotation", Quaternion.Euler(0,0,10), true).Loops(-1, LoopType.Incremental).Ease(EaseType.Linear));
	
	}

	void OnGUI(){
		if (GUI.Button(new Rect(100,100,100,100),"load")) {
			StartCoroutine(loadObject());
		}
		if (GUI.Button(new Rect(300,100,100,100),"test")) {
			Debug.Log("a a a ");
		}
	}

	IEnumerator loadObject(){
		AsyncOperation async = Application.LoadLevelAdditiveAsync("TestAdditiveLoad");
		yield return async;
		Debug.Log("Loading complete");
		GameObject go = GameObject.Find ("HomePageTest");
		go.transform.parent = GameObject.Find ("MainUIRoot").transform.GetChild(0);
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = Vector3.one;
	}
}
