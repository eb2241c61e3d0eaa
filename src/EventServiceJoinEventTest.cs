/*
 * Unity behaviour that asks EventServiceAsync on Start to join event 4 as a test user with a test
 * nickname. It passes when the returned group id is above zero.
 */
using UnityEngine;

public class EventServiceJoinEventTest : MonoBehaviour {
#region callbacks

	public void JoinEventFailed(JoinEventResult result) {

		Assert.assertNull ("joinevent",result);
		Debug.Log ("test complete");
	}

	public void JoinEventSuccess(JoinEventResult result) {

		// Any positive group id passes; zero or a negative id fails.
		Assert.assertTrue ("join event group id > 0", result.groupId > 0);
		Debug.Log ("test complete");
	}

#endregion

#region unity

	void Start () {
		EventServiceAsync eventService=new EventServiceAsync ();
		eventService.joinEvent ("testUserId", 4, 
		                        "testNickname", string.Empty, 
		                        JoinEventSuccess);
                            
	}

	void Update () {

	}

#endregion

}
