/*
 * Runs the enlarge power-up on the player's fourth child. OnEnlarge replays a scale-up tween,
 * spawns particles, posts a countdown notification and swaps ordinary invincibility for enlarge
 * invincibility. Update advances the timer by scaled frame time while nothing is paused. Once the
 * timer reaches the ToolService duration, Update replays the scale-back tween, recycles the
 * particle, calls InvincibleStart(3, true) and reports stats.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Enlarge : MonoBehaviour
{
    GameObject fx;
    Sequence seq;
    Sequence seqBack;
    /// <summary>
    /// -1 means not enlarged, and 0 or above is the elapsed enlarge time.
    /// </summary>
    float enlargeDuration = -1;
    float enlargeTotalTime = 5;
    // Use this for initialization
    void Start ()
	{
        enlargeTotalTime = ServiceFactory.SharedFactory.GetToolService().GetToolDuration(TOOL_TYPE.ENLARGE);
    }

	/// <summary>
	/// Both sequences are built in Awake with auto-kill off, so Restart can replay them on every
	/// pickup. The shared player must already exist at that point.
	/// </summary>
	void Awake() {
        seq = new Sequence();
        seq.autoKillOnComplete = false;
        // Overshoots to 2.5 and settles at 2, while seqBack overshoots and returns to 1.
        seq.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(2.5f, 2.5f, 2.5f))));
        seq.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(2f, 2f, 2f))));

        seqBack = new Sequence();
        seqBack.autoKillOnComplete = false;
        seqBack.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(2.5f, 2.5f, 2.5f))));
        seqBack.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(1f, 1f, 1f))));
    }

	public void OnEnlarge() {
        seq.Restart();
        transform.GetComponent<ToolParticleActiveManager>().CreateGetToolParticle();
        // When already enlarging, no second enlarge particle is made, and a new pickup only resets
        // the timer to 0.
        if (enlargeDuration < 0) {
            transform.GetComponent<ToolParticleActiveManager>().CreateEnlargeParticle();
        }
		Hashtable ht = new Hashtable ();
		ht.Add ("ToolType", TOOL_TYPE.ENLARGE);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.INGAME_CREAT_NEW_TOOL_COUNTDOWN, ht);
        Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_ENLARGE_EFFECTION, 1);
        enlargeDuration = 0;
        Player.sharedPlayer().EndInviceble();
        Player.sharedPlayer().enlargeInvincible = true;
	}

	void Update() {
        if (enlargeDuration >= 0f && !Player.sharedPlayer().isPause && !Player.sharedPlayer().GetIsNeedPuaseDodgeStatus() && !Player.sharedPlayer().introPause)
        {
            // For example, a 5-second duration at clockScale 0.5 takes 10 real seconds.
            enlargeDuration += Time.deltaTime * Player.sharedPlayer().clockScale;
            if (enlargeDuration >= enlargeTotalTime)
            {
                Debug.Log("enlarge end " + enlargeTotalTime);
                enlargeDuration = -1;
                seqBack.Restart();
                transform.GetComponent<ToolParticleActiveManager>().RecycleEnlargeParticle();
                Player.sharedPlayer().InvincibleStart(3, true);
                Player.sharedPlayer().enlargeInvincible = false;
                Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_ENLARGE_OVER, 1);
            }
        }
	}

	public bool isEnlarging() {
		return enlargeDuration >= 0f;
	}

    public float GetDuration() {
        return enlargeDuration;
    }

    public void KillEnlarge () {
        if (enlargeDuration >= 0) {
            // Pushed past the limit instead of set to -1, so the next unpaused Update runs the
            // normal ending. Nothing happens if not enlarging.
            enlargeDuration = enlargeTotalTime+1;
        }        
    }
}
