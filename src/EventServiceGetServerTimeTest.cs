using UnityEngine;

public class EventServiceGetServerTimeTest : MonoBehaviour {

#region callbacks

	public void GetServerTimeSuccess(GetServerTimeResult result) {
		
		// Expects the server time to be within a minute of the unbiased local clock as read when
		// this callback runs: the answer comes after a round trip, in whole seconds.
		Assert.assertTrue ("The server Date  is not equal to the atcual server Date ", System.Math.Abs ((UnbiasedTime.Instance.Now () - result.nowTime).TotalSeconds) < 60);
		Debug.Log ("test s complete");
		
		
	}

#endregion

#region unity

	void Start () {
			EventServiceAsync eventService=new EventServiceAsync ();
			eventService.getServerTime (GetServerTimeSuccess);
		}

#endregion


}
