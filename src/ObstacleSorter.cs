/*
 * While the game is not playing, each late update rebuilds childIndices and sorts them by each
 * child's world z, using this component as the comparer.
 */
using UnityEngine;
using System;
using System.Collections;



[ExecuteInEditMode]
public class ObstacleSorter : MonoBehaviour, IComparer {
	public int[] childIndices;
	public int Compare(object x, object y) 
	{
		int x_index = (int)x;
		int y_index = (int)y;
		Vector3 x_pos = this.transform.GetChild(x_index).position;
		return x_pos.z.CompareTo(this.transform.GetChild(y_index).position.z);
	}


	// Use this for initialization
	void Awake () {
	}
	
	void Sort () {

		childIndices = new int[this.transform.childCount];
		for(int i = 0 ; i < childIndices.Length ; ++i) {
			childIndices[i] = i;
			// Keeps only the name text before the first '(' and trims it, so "Rock (1)" becomes
			// "Rock".
			this.transform.GetChild(i).name = this.transform.GetChild(i).name.Split('(')[0].Trim();
		} 
		Array.Sort(childIndices,this);
	}

	void LateUpdate()
	{
		if(!Application.isPlaying)
		{
			Sort ();		
		}
	}
}
