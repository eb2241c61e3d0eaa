/*
 * Runs the magnet power-up timer. Start reads the total length from the tool service. OnMagnet
 * turns on the MagnetTrigger collider, sets magnetBuff, restarts the elapsed time at 0, adds a
 * task stat and posts a countdown notification. Update advances the time while the game is not
 * paused. When the total is reached it marks the magnet inactive, clears the buff, recycles the
 * particle and turns off the collider. KillMagnet ends an active magnet at the next unpaused
 * Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class MagnetManager : MonoBehaviour
{
    //总时间 
    private float totalTime = 0;
    //the duration of the current shield
    private float duration = -1;
    private GameObject fx;
    //磁铁触发器
    private GameObject magnetTrigger;
    public void Start()
    {
        totalTime = ServiceFactory.SharedFactory.GetToolService().GetToolDuration(TOOL_TYPE.MAGNET);
    }
    //磁铁效果开启
    public void OnMagnet()
    {
        if (null == magnetTrigger)
        {
            // Found by name once and cached for later pickups.
            magnetTrigger = GameObject.Find("MagnetTrigger").gameObject;
        }
        transform.GetComponent<ToolParticleActiveManager>().CreateGetToolParticle();
        // The particle is created only when no magnet is active, so picking up another during one
        // just restarts the timer.
        if (duration < 0)
        {
            transform.GetComponent<ToolParticleActiveManager>().CreateMagnetParticle();
        }
        magnetTrigger.GetComponent<Collider>().enabled = true;
        Player.sharedPlayer().magnetBuff = true;
        duration = 0;
        Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(
            TaskService.TARGET_TYPE_MAGNET_EFFECTION, 1);
        Hashtable parameters = new Hashtable();
        parameters.Add("ToolType", TOOL_TYPE.MAGNET);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_CREAT_NEW_TOOL_COUNTDOWN, parameters);
		
		StartCoroutine (startLoopMagnetAudio ());
    }
    private IEnumerator startLoopMagnetAudio()
    {
		yield return new WaitForSeconds(0.4f);
    }

    /// <summary>
    /// Gets the duration.
    /// </summary>
    /// <returns>The duration.</returns>
    public float GetDuration()
    {
        return duration;
    }

    // Update is called once per frame
    /// <summary>
    /// 磁铁Buff计时
    /// </summary>
    private void Update()
    {
        if (duration >= 0 && !Player.sharedPlayer().isPause
			&& !Player.sharedPlayer().GetIsNeedPuaseDodgeStatus()
			&& !Player.sharedPlayer().introPause) {

            // clockScale scales elapsed time, e.g. 0.5 makes the magnet last twice as long in real
            // time.
            duration += Time.deltaTime * Player.sharedPlayer().clockScale;
            //总时间到了
            if (duration >= totalTime)
            {
                duration = -1;
                //取消免疫
                Player.sharedPlayer().magnetBuff = false;
                //回收磁铁粒子
                transform.GetComponent<ToolParticleActiveManager>().RecycleMagnetParticle();
                //磁铁触发器关闭
                magnetTrigger.GetComponent<Collider>().enabled = false;

                //17.磁铁到时任务
                Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(
                    TaskService.TARGET_TYPE_MANGET_OVER, 1);
            }
        }
    }

    /// <summary>
    /// Kills the magnet.
    /// </summary>
    public void KillMagnet()
    {
        if (duration >= 0)
        {
            // Pushes the time past the total, so the normal expiry in Update runs on the next
            // frame where the pause checks pass.
            duration = totalTime + 1;
        }
    }
}
