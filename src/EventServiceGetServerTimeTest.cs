using UnityEngine;

public class EventServiceGetServerTimeTest : MonoBehaviour {

#region callbacks

	public void GetServerTimeSuccess(GetServerTimeResult result) {
		
		// Expects the server time to equal the unbiased local clock as read when this callback
		// runs.
		Assert.assertEquals ("The server Date  is not equal to the atcual server Date ", UnbiasedTime.Instance.Now (), result.nowTime);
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
