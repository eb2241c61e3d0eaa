using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Sways the main camera while the follower runs through a branch of a split road.
/// StartTurnCamera turns it by angle about y and shifts it by offsetX and offsetZ over time;
/// EndTurnCamera brings it back over time.
/// </summary>
public class TurningCamera : MonoBehaviour {
	public bool hasSwayedCamera;
	public bool hasEndSwayCamera;
	private Vector3 localPositionBeforeSway;
	private Quaternion localRotationBeforeSway;

	public void StartTurnCamera(float angle, float offsetX, float offsetZ, float time) {
		hasSwayedCamera = true;
		Transform cam = Camera.main.transform;
		localPositionBeforeSway = cam.localPosition;
		localRotationBeforeSway = cam.localRotation;
		HOTween.To(cam, time, new TweenParms().Prop("localPosition", cam.localPosition + new Vector3(offsetX, 0, offsetZ)));
		HOTween.To(cam, time, new TweenParms().Prop("localRotation", cam.localRotation * Quaternion.Euler(0, angle, 0)));
	}

	public void EndTurnCamera(float time) {
		hasEndSwayCamera = true;
		Transform cam = Camera.main.transform;
		HOTween.To(cam, time, new TweenParms().Prop("localPosition", localPositionBeforeSway));
		HOTween.To(cam, time, new TweenParms().Prop("localRotation", localRotationBeforeSway));
	}
}
