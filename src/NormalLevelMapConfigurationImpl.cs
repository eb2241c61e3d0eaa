using UnityEngine;


public class  NormalLevelMapConfigurationImpl : LevelMapConfiguration {
	/// <summary>
	/// Left empty because this mode returns constant values and has nothing to load.
	/// </summary>
	public override void LoadData () {
	}
	public override int GetLoopBackGroundIdx () {
		return 17;
	}
	
	public override float GetStartSpeed () {
		return 25;
	}
}
