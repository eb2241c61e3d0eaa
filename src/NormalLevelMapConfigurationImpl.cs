/*
 * Returns fixed values: loop background index 17 and start speed 25; LoadData does nothing.
 */
using UnityEngine;


public class  NormalLevelMapConfigurationImpl : LevelMapConfiguration {
	public void LoadData () {
	}
	public int GetLoopBackGroundIdx () {
		return 17;
	}
	
	public float GetStartSpeed () {
		return 25;
	}
}
