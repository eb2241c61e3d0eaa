using UnityEngine;

/// <summary>
/// The two branches of a start section. When the follower leaves one of them, RoadFollower
/// returns the other to the pool and clears both.
/// </summary>
public class RoadCretor : MonoBehaviour {
	public static Path leftStartSection;
	public static Path rightStartSection;
}
