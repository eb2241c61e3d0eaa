/*
 * Automatically lifts the player onto higher ground when it enters while invincible, or while
 * enlarged if noResponseToEnlarge is false, and is not already auto-jumping. The jump happens only
 * if the player is below the target level and not sloping up.
 */
using UnityEngine;

public class InvincibleAutoJump : MonoBehaviour {
    /// <summary>
    /// When true, the enlarge-invincible state alone does not start the jump.
    /// </summary>
    public bool noResponseToEnlarge = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "PlayerNoumenon"){
			//神龙要自动跳过
			var localY = GetComponentInParent<LocalYRecorder>().GetLocalY();
			// The target level is the recorded local Y plus the parent's local Y. It is stored on
			// the player before any check, so it changes even when no jump follows.
			var groundLevel = Player.sharedPlayer().nextGroundLevel =
			localY + transform.parent.localPosition.y;
			Debug.Log(" inxxxxxxxxxxxxxx ");
			if (! (Player.sharedPlayer().isJumpingByAutoPilot)) {
                if (Player.sharedPlayer().isInvincible() || (!noResponseToEnlarge && Player.sharedPlayer().enlargeInvincible)) {
                    Debug.Log(" inyyyyyyyyyyyyy ");
					if(Player.sharedPlayer().transform.localPosition.y < (groundLevel) &&  !Player.sharedPlayer().IsSlopingUp())
                    {
                        Debug.Log(" inzzzzzzzzzzzzz ");
                        Debug.Log("invincible swim up! " + Player.sharedPlayer().nextGroundLevel + " current local y "+Player.sharedPlayer().transform.localPosition.y+" "+Player.sharedPlayer().transform.position);
                        Player.sharedPlayer().isJumpingByAutoPilot = true;
                        // The jump height reaches 1 above the target, e.g. ground 5 with the
                        // player at 2 gives 4. The flag is set first so that later triggers do not
                        // start another jump, and FallDemise ignores the player meanwhile.
                        Player.sharedPlayer().Superjump(Player.sharedPlayer().nextGroundLevel- Player.sharedPlayer().transform.localPosition.y + 1, 0.37f);
                    }
                }
            }
		}
	}
}
