/*
 * On enable, chains one linear localScale tween per myScale entry into a sequence, each lasting
 * the matching time entry, and plays it; disabling kills it.
 */
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween;

public class MyTweenScale : MonoBehaviour {
	private Sequence myTweens;
	public Vector3[] myScale;
	public float[] time;
	// Use this for initialization
	void Start () {
	}
	void OnEnable(){
		myTweens = new Sequence();
		for (int i=0;i<myScale.Length;i++) {
			myTweens.Append(HOTween.To(transform,time[i],new TweenParms().Prop("localScale",myScale[i]).Ease(EaseType.Linear)));
		}
		myTweens.Play();
	}
	void OnDisable(){
		myTweens.Kill();
	}
}
