/*
 * Unity behaviour that requests the active event info list from EventServiceAsync on Start and
 * logs when the success callback receives the result.
 */
using UnityEngine;

public class EventServiceGetActiveEventInfoListTest : MonoBehaviour {
#region callbacks

	public void GetActiveEventInfoListResultFailed(GetActiveEventInfoListResult result) {
		Assert.assertNull ("GetActiveEventInfoList",result);
		Debug.Log ("test failed complete");
	}

	/// <summary>
	/// Logs without asserting anything, so any result delivered here counts as success.
	/// </summary>
	public void GetActiveEventInfoListResultSuccess(GetActiveEventInfoListResult result) {

		Debug.Log ("test Success complete");
	}

#endregion

#region unity

	void Start () {
		EventServiceAsync eventService =new EventServiceAsync ();
		eventService.getActiveEventInfoList (GetActiveEventInfoListResultSuccess);
			                     
	}
	
#endregion

}
