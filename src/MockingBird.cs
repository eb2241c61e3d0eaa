/*
 * Unity component that keeps a string-keyed dictionary and a list of OperatorData records.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MockingBird: MonoBehaviour{
	
	private  IDictionary<string, string> userOperatorRecord = new  Dictionary<string, string> ();
	private  IList<OperatorData> OperatorRecordList = new List<OperatorData> ();
	
	#region operator record
	void Awake()
	{
		// Awake replaces the collections made by the field initializers, so any entries added
		// before Awake are lost.
		userOperatorRecord = new  Dictionary<string, string> ();
		OperatorRecordList = new List<OperatorData> ();
	}
	//user operator record
	public  void OperatorRecord ()
		{
		}
	#endregion
}
