/*
 * When PlayerNoumenon enters, this trigger flags the shared player to change camera ground and
 * sets the next ground level to a parent's recorded local Y plus the parent's local Y position.
 * The player then super jumps onto that level if it is below it, not sloping up and not already
 * auto-jumping. The player must also be invincible, or enlarged while noResponseToEnlarge is off.
 * Leaving the trigger clears both camera-ground flags.
 */
using UnityEngine;

public class CameraGroundChangeUp : MonoBehaviour
{
    public bool noResponseToEnlarge;
    LocalYRecorder localYRecorder;
    SideMover sideMover;

	// Use this for initialization
	void Start () {
        // A LocalYRecorder on a parent is preferred, and SideMover is only looked up when none
        // exists. One of the two must be present for OnTriggerEnter to read a Y value.
        localYRecorder = GetComponentInParent<LocalYRecorder>();
        if (localYRecorder == null) {
            sideMover = GetComponentInParent<SideMover>();
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.name=="PlayerNoumenon" ) {
            Player.sharedPlayer().shouldChangeCameraGround = true;
            Player.sharedPlayer().isInChangeCameraGroundTrigger = true;
            float currentY;
            if (localYRecorder != null) {
                currentY = localYRecorder.GetLocalY();
            } else {
                currentY = sideMover.GetLocalY();
            }
            // For example, a recorded Y of 2 and a parent local Y of 3 give a nextGroundLevel of
            // 5.
            Player.sharedPlayer().nextGroundLevel =  currentY + transform.parent.localPosition.y;
            if (!Player.sharedPlayer().isJumpingByAutoPilot) {
                if (Player.sharedPlayer().isInvincible() || (!noResponseToEnlarge &&Player.sharedPlayer().enlargeInvincible)) { // hard invincible or enlarge
                    if (Player.sharedPlayer().transform.localPosition.y < Player.sharedPlayer().nextGroundLevel && !Player.sharedPlayer().IsSlopingUp()) {
                        Player.sharedPlayer().isJumpingByAutoPilot = true;
                        // An enlarged player with a pending fall death gets control back and has
                        // the fall death cleared before jumping.
                        if (Player.sharedPlayer().fallDie && Player.sharedPlayer().enlargeInvincible) {
                            Debug.Log("cancel fall trigger when auto jump because it's enlarged");
                            Player.sharedPlayer().isControl = true;
                            Player.sharedPlayer().fallDie = false;
                        }
                        // Jump height is the gap up to the new ground plus 1 unit. For example, a
                        // player at y 2 with a level of 5 gets a height of 4.
                        Player.sharedPlayer().Superjump(Player.sharedPlayer().nextGroundLevel - Player.sharedPlayer().transform.localPosition.y + 1f, 0.37f);
                    }
                }
            }
		}
    }
    void OnTriggerExit(Collider other) {
        if (other.gameObject.name == "PlayerNoumenon") {
            Player.sharedPlayer().isInChangeCameraGroundTrigger = false;
            Player.sharedPlayer().shouldChangeCameraGround = false;
        }
    }
}
