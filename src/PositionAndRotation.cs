/*
 * Plain holder pairing a world position with a rotation.
 */
using UnityEngine;

public class PositionAndRotation {
	public Vector3 position;
	public Quaternion rotation;
}
