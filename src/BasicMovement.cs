using UnityEngine;

/// <summary>
/// Moves an object along the road: each frame it steps its RoadFollower (which carries the
/// follower's root) while started, and moves the object itself inside that root: sideways from
/// lane to lane (lanes Player.WIDTH apart, index 0 in the middle), up in jumps under gravity and
/// down in dives. Used by the player and by road-following creatures (fish, monsters).
/// </summary>
public class BasicMovement : MonoBehaviour {
	public RoadFollower roadFollower;
	public int currentLeftRightIndex;
	/// <summary>
	/// The local y the object stands on, the y a dive goes down to, and how long going down or
	/// back up takes.
	/// </summary>
	public float groundLevel;
	public float downLevel;
	public float downTransitionTime;
	public float normalGravity;
	public float normalVelocityY;

	public bool isTurnning;
	public bool isJumping;
	public bool isDown;
	public float downDuration = -1f;

	private bool moving;
	private float velocityY;
	private float gravity;
	private float downTime;
	private float turnFromX;
	private float turnDuration = -1f;
	private float turnTime;
	private SpecialRoadPath nowSpecialRoadPath;

	public float GetVelocityY() {
		return velocityY;
	}

	public void SetVelocityY(float value) {
		velocityY = value;
	}

	public float GetGravity() {
		return gravity;
	}

	/// <summary>
	/// Setting gravity leaves the ground: the object moves under it until it lands again.
	/// </summary>
	public void SetGravity(float value) {
		gravity = value;
		isJumping = true;
	}

	public float GetNormalGravity() {
		return normalGravity;
	}

	public float GetNomalVlocity() {
		return normalVelocityY;
	}

	public float GetCurrentGroundLevel() {
		return groundLevel;
	}

	/// <summary>
	/// Sets speed on the follower, keeping its place on the current road. The player's run also
	/// starts its step sound.
	/// </summary>
	public void StartMove(float speed, bool playStepSound = true) {
		roadFollower.speed = speed;
		roadFollower.setCurrentProportion(roadFollower.getCurrentProportion());
		moving = true;
		if (playStepSound) {
			JinxAudioService.AudioService.PlaytAudio("Step", 1f);
		}
	}

	/// <summary>
	/// Stops following the road; with nothing under it the object only moves under gravity.
	/// </summary>
	public void PauseMove() {
		moving = false;
	}

	public void ReStartMove() {
		moving = true;
	}

	/// <summary>
	/// Rises height units in time, then falls back under the same gravity.
	/// </summary>
	public void Jump(float height, float time) {
		velocityY = 2f * height / time;
		SetGravity(-2f * height / (time * time));
	}

	public void Down(float time) {
		isDown = true;
		isJumping = false;
		velocityY = 0;
		downDuration = 0;
		downTime = time;
	}

	/// <summary>
	/// Ends a dive; the object goes back up to the ground and the player's own dive state ends.
	/// </summary>
	public void EndDown() {
		isDown = false;
		downDuration = -1f;
		SendMessage("EndSwimDown", SendMessageOptions.DontRequireReceiver);
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWIMDOWN_END);
	}

	public bool isInMiddleLayer() {
		return transform.localPosition.y > Player.HEIGHT_DOWN && transform.localPosition.y < Player.HEIGHT_UP;
	}

	public void TurnLeft(float time) {
		currentLeftRightIndex--;
		StartTurn(time);
	}

	public void TurnRigth(float time) {
		currentLeftRightIndex++;
		StartTurn(time);
	}

	/// <summary>
	/// Bounces back from a side wall (reflectVector is the wall in the follower root's space) to
	/// the lane on the other side.
	/// </summary>
	public void moveBackLeftRight(Vector3 reflectVector, GameObject sideWall) {
		currentLeftRightIndex += reflectVector.x < transform.localPosition.x ? 1 : -1;
		StartTurn(turnTime);
	}

	public void SetToMiddle() {
		currentLeftRightIndex = 0;
		completeLeftRightMovement();
		transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
	}

	public void completeLeftRightMovement() {
		if (turnDuration >= 0) {
			turnDuration = turnTime;
			UpdateTurn();
		}
	}

	public void EnterSpecialRoadTrigger(SpecialRoadPath specialRoadPath) {
		nowSpecialRoadPath = specialRoadPath;
	}

	public void ExitSpecialRoadTrigger(SpecialRoadPath specialRoadPath) {
		if (nowSpecialRoadPath == specialRoadPath) {
			nowSpecialRoadPath = null;
		}
	}

	public SpecialRoadPath GetNowSpecialRoadPath() {
		return nowSpecialRoadPath;
	}

	public void SlopeDownHasComplete() {
		throw new System.NotSupportedException();
	}

	private void StartTurn(float time) {
		isTurnning = true;
		turnFromX = transform.localPosition.x;
		turnTime = time;
		turnDuration = 0;
	}

	/// <summary>
	/// At the end of a lane change the player replays an up or down pressed during it.
	/// </summary>
	private void UpdateTurn() {
		float t = turnTime > 0 ? Mathf.Clamp01(turnDuration / turnTime) : 1;
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Lerp(turnFromX, currentLeftRightIndex * Player.WIDTH, t), p.y, p.z);
		if (t >= 1) {
			turnDuration = -1;
			isTurnning = false;
			SendMessage("ReverceUpOrDown", SendMessageOptions.DontRequireReceiver);
		}
	}

	void Update() {
		float dt = Player.dt;
		if (moving) {
			roadFollower.UpdatePosition();
		}
		if (turnDuration >= 0) {
			turnDuration += dt;
			UpdateTurn();
		} else {
			// Out of a lane change the lane is where the object stands (a split branch recentres the player).
			currentLeftRightIndex = Mathf.RoundToInt(transform.localPosition.x / Player.WIDTH);
		}
		Vector3 p = transform.localPosition;
		float step = Mathf.Abs(groundLevel - downLevel) / downTransitionTime * dt;
		if (isDown) {
			downDuration += dt;
			p.y = Mathf.MoveTowards(p.y, downLevel, step);
			if (downDuration >= downTime) {
				EndDown();
			}
		} else if (isJumping) {
			velocityY += gravity * dt;
			p.y += velocityY * dt;
			// The ground is under the object only while it follows the road; an upward gravity (a down glide's end,
			// PlayerDownEnd) brings it back up to the ground.
			if (moving && (velocityY <= 0 && p.y <= groundLevel || gravity > 0 && p.y >= groundLevel)) {
				p.y = groundLevel;
				velocityY = 0;
				isJumping = false;
			}
		} else if (p.y < groundLevel) {
			p.y = Mathf.MoveTowards(p.y, groundLevel, step);
		}
		transform.localPosition = new Vector3(transform.localPosition.x, p.y, p.z);
	}
}
