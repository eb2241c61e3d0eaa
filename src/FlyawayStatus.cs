using UnityEngine;

/// <summary>
/// The flight of one obstacle knocked away (ObstacleFlyaway): the axes it flies along, its speeds,
/// its spin and its height above the launch point.
/// </summary>
public class FlyawayStatus {
	public Vector3 up;
	public Vector3 forward;
	public Vector3 right;
	public float gravity;
	public float velocityX;
	public float velocityY;
	public float velocityZ;
	public float rotateVelocityX;
	public float rotateVelocityZ;
	public float localY;
	public bool finished;
}
