using UnityEngine;

/// <summary>
/// The push map page; it keeps the level grade the normal detail page hands to the push map tool bar.
/// </summary>
public class PushMapController : MonoBehaviour
{
	public int pushMapGrade;

	public void SetPushMapGrade (int grade)
	{
		pushMapGrade = grade;
	}
}
