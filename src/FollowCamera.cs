using UnityEngine;

/// <summary>
/// On the player. While shouldFollowCamera is set, keeps the main camera's rig backward units
/// behind targetObject (along its forward axis) and height above it, looking at it.
/// CameraManager moves the target and sets height every frame.
/// </summary>
public class FollowCamera : MonoBehaviour {
	public GameObject targetObject;
	public float height;
	public float heightBackUp;
	public float backward;
	public float cameraBaseHeight;
	public float cameraBaseFront;
	public float jumpCameraTargetHeightRatio;
	public float jumpCameraHeightRatio;
	public float cameraFarClip;
	public bool shouldFollowCamera;

	void LateUpdate() {
		if (shouldFollowCamera) {
			AdjustCamera();
		}
	}

	/// <summary>
	/// Puts the rig in place at once, as after the player moved to another road.
	/// </summary>
	public void AdjustCamera() {
		Transform target = targetObject.transform;
		Transform rig = Camera.main.transform.parent;
		rig.position = target.position - target.forward * backward + target.up * height;
		rig.LookAt(target);
	}
}
