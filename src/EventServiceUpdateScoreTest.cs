/*
 * Unity behaviour that submits a score of 1000 for event 1 on Start, with multiplier 1 and member
 * slots 0, 1, 2 and -1. The success callback then asserts that the result reports user rank 1 and
 * event id 1.
 */
using UnityEngine;

public class EventServiceUpdateScoreTest : MonoBehaviour {

#region callbacks

	public void UpdateScoreResultFailed(UpdateScoreResult result) {
		
		Assert.assertNull ("UpdateScore",result);
		Debug.Log ("test Failed complete");
		
	}

	public void UpdateScoreResultSuccess(UpdateScoreResult result) {

		Assert.assertEquals ("userRank is not equal to actual userRank",1,result.userRank);
		Assert.assertEquals ("EVENTID is not equal to actual EVENTID",1,result.eventId);
		Debug.Log ("test success complete");

	}


#endregion

#region unity

	void Start () {
		UpdateScoreParam param=new UpdateScoreParam ();
		param.eventId = 1;
		param.openId ="test";
		param.score = 1000;
		param.scoreMultiple =1;
		param.member1 =0;
		param.member2 =1;
		param.member3 =2;
		param.member4 =-1;
		EventServiceAsync eventService=new EventServiceAsync ();
		eventService.updateScore (param, UpdateScoreResultSuccess);
	}
#endregion

}
