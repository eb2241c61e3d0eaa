/*
 * Tilts world gravity sideways when the player switches lanes, then eases it back to zero.
 * onSwitchLeft and onSwitchRight set gravityX to plus or minus 4 and start a linear ramp lasting
 * leftRightTime / 0.3. Each frame, Update applies gravityX along the player's parent right axis,
 * then advances the ramp.
 */
using Holoville.HOTween;
using UnityEngine;

public class SwitchLaneParticleForcer : MonoBehaviour
{
    // Local
    public float gravityX;
    private Tweener tweenLeft;
    private Tweener tweenRight;

    private float maxForceLeftRight = 4.0f;
    private float maxAngleUpwards = 8.0f;

    public float tailStart;
    public float tailEnd;
    public float tailDuration;
    public float TailTotaltime;
    /// <summary>
    /// Setting tailDuration to 0 arms the ramp in Update, which starts from the current gravityX.
    /// </summary>
    public void startTweenTailGravityX(float _TailTotaltime,float _tailEnd)
    {
        tailStart = gravityX;
        tailEnd = _tailEnd;
        tailDuration = 0;
        TailTotaltime = _TailTotaltime;
    }
    private float timeFactor = 0.3f;
    // Use this for initialization
    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_SWITCH_LEFT);
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_SWITCH_RIGHT);
    }
    // Update is called once per frame
    void Update()
    {
        // This uses gravityX from before this frame's ramp step.
        Physics.gravity = Player.sharedPlayer().transform.parent.right.normalized
                        * gravityX;

        if (tailDuration >= 0)
        {
            tailDuration += Player.dt;
            // With leftRightTime 0.3 the ramp lasts 1 s, so after 0.5 s gravityX is 4 + (0 - 4) *
            // 0.5 = 2.
            float t = tailDuration / TailTotaltime;
            gravityX = tailStart + (tailEnd - tailStart) * t;
            if(t >= 1)
            {
                gravityX = tailEnd;
                // A negative tailDuration stops the ramp until the next switch.
                tailDuration = -1;
            }
        }
    }
    void onSwitchLeft()
    {
        gravityX = maxForceLeftRight;
        startTweenTailGravityX(Player.sharedPlayer().leftRightTime / timeFactor,0);
    }

    void onSwitchRight()
    {
        gravityX = -maxForceLeftRight;
        startTweenTailGravityX(Player.sharedPlayer().leftRightTime / timeFactor,0);
    }
}
