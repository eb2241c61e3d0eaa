/*
 * Handles the event detail page buttons: starting the game and returning to the pre-match view
 * forward to the parent's EventDetailActiveController, and the score-multiplier button posts a
 * show notification.
 */
using UnityEngine;
using System.Collections;

/***
 *  赛事详情页左上角的button，会将试图切换到进入比赛之前的视图。
 * */

public class EventDetailButton : MonoBehaviour {


    private Transform playerCardInfo;


	// Use this for initialization
	void Start () {
	
	}

    private void StartEventGame()
    {
        transform.parent.GetComponent<EventDetailActiveController>().StartEventGame();
    }
    


    /// <summary>
    /// Show 积分倍率详情
    /// </summary>
    private void ScoreMultipleDetailShow()
    {
        Hashtable ht = new Hashtable();
        // The true flag marks the request as coming from the event detail page.
        ht.Add(ScoreMultipleDetailController.IS_EVENT_DETAIL_PAGE, true);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_SCORE_MULTIPLE_DETAIL_SHOW, ht);
    }

    private void ReturnToNormal()
    {
        transform.parent.GetComponent<EventDetailActiveController>().ReturnToNormal();
    }

}
