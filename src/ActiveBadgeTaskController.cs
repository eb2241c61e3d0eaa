/*
 * Shows challenge-ball progress and a countdown in a badge panel. Start subscribes to a
 * notification, gets the ball service and caches the ball container, so it must run before
 * ShowChallangeBall. ShowChallangeBall reads a task id and a new-task flag from the notification,
 * sets each ball's fill from its percentage and sums them. The sum picks one of three states:
 * first ten-minute span running, second span running, or all done.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class ActiveBadgeTaskController : MonoBehaviour 
{
		IChallangeBallService  challangeBallService;

		/// <summary>
		/// Cached ball container; child i holds ball i of the service's list.
		/// </summary>
		GameObject challangeList;
		// Use this for initialization
		void Start () 
		{
			NotificationCenter.DefaultCenter.AddObserver( this,NotificationConstant.UI_SHOW_CHALLANGE_BALL);
			challangeBallService = ServiceFactory.SharedFactory.GetChallangeBallService();
			challangeList = transform.GetChild(0).GetChild(3).GetChild(1).gameObject;

		}

		// Update is called once per frame
		void Update () 
		{
				
		}

		public void ShowChallangeBall(Notification notif){
			float totalPerce = 0f;
			// Both keys must be present and boxed as int and bool, or the casts throw.
			int firstTaskId = (int)notif.data[BadgePageControllerNew.FIRST_UNCOMPLETE_TASK_ID_KEY];
			bool taskIsNew = (bool)notif.data[BadgePageControllerNew.BADGE_TASK_IS_NEW_KEY];
			IList<ChallangeBall> list = challangeBallService.GetChallangeBalls(firstTaskId, taskIsNew);
		for( int i = 0 ; i < list.Count ; i ++ ){
				// The container needs at least list.Count children, or GetChild throws.
				GameObject ball = challangeList.transform.GetChild(i).gameObject;
				ball.transform.GetChild(2).GetComponent<IconCutOffBlendModifier>().alpha = list[i].percentage;
				totalPerce += list[i].percentage;
			}

			// Each full unit of totalPerce stands for 600 seconds. For example, 0.25 leaves 0.75 *
			// 600 = 450 s, which shows as 7 minutes and 30 seconds.
			if(totalPerce < 1 ){
				float secondsLeft = (1-totalPerce)*600f;
				float minutesLeft = (secondsLeft/60);
				float secondsPart = (secondsLeft%60);
				int minutes = (int)Math.Floor(minutesLeft);
				int seconds = (int)Math.Floor(secondsPart);

				string timeText = string.Format("[c54101]{0}[-][0c5ba4]分[-][c54101]{1}[-]",minutes.ToString("f0"),seconds.ToString("f0"));
				transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<UILabel>().text =timeText;
				transform.GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive(true);
				transform.GetChild(0).GetChild(3).GetChild(3).gameObject.SetActive(true);
			}else if( totalPerce >= 1 && totalPerce <2 ){
				transform.GetChild(0).GetChild(3).GetChild(4).GetChild(0).gameObject.SetActive(false);
				transform.GetChild(0).GetChild(7).GetChild(0).GetComponent<UISprite>().width = 350;



				float secondsLeft = (1-(totalPerce-1))*600f;
				float minutesLeft = (secondsLeft/60);
				float secondsPart = (secondsLeft%60);
				int minutes = (int)Math.Floor(minutesLeft);
				int seconds = (int)Math.Floor(secondsPart);
				string timeText = string.Format("[c54101]{0}[-][0c5ba4]分[-][c54101]{1}[-]",minutes.ToString("f0"),seconds.ToString("f0"));
				transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<UILabel>().text =  timeText;
				transform.GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive(true);
				transform.GetChild(0).GetChild(3).GetChild(3).gameObject.SetActive(true);
			} else if ( totalPerce >= 2 ){
				transform.GetChild(0).GetChild(3).GetChild(4).GetChild(0).gameObject.SetActive(false);
				transform.GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive(false);
				transform.GetChild(0).GetChild(3).GetChild(3).gameObject.SetActive(false);
			}
		}
}
