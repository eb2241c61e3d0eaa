/// <summary>
/// Declares data loading plus getters for start speed and the looping background index.
/// </summary>
public interface LevelMapConfiguration
{
	void LoadData ();
	float GetStartSpeed ();
	int GetLoopBackGroundIdx ();
}
