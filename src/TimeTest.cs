using UnityEngine;
using System;

public class TimeTest : MonoBehaviour {
	int diff;
	DateTime date1=new DateTime(1971,7,7,16,20,0);
	/// <summary>
	/// Captured once when the component is created, not when Start runs.
	/// </summary>
	DateTime date2=System.DateTime.Now;

	// Use this for initialization
	void Start () {
		// Total whole seconds between the two dates; for example 1 day 2 hours gives
		// 86400+7200=93600.
		diff=(date2-date1).Days*24*60*60+(date2-date1).Hours*3600+(date2-date1).Minutes*60+(date2-date1).Seconds;
		Debug.Log(diff);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
