using UnityEngine;

/// <summary>
/// An object of the road that moves side to side; its height stays that of its place on the road.
/// </summary>
public class SideMover : MonoBehaviour {
	public float GetLocalY() {
		return transform.localPosition.y;
	}
}
