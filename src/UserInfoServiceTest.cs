/*
 * Checks the user info service's slot locking and strength count at startup, logging "true" or an
 * error message for each check. It then logs the strength count every 30 seconds.
 */
using UnityEngine;

public class UserInfoServiceTest : MonoBehaviour
{
	public float duration=0;

	void Start ()
	{
		// Deleting the stored slot key first means slot 0 is checked from its default state.
		PreviewLabs.PlayerPrefs.DeleteKey("SOLTS_KEY");
		if(ServiceFactory.SharedFactory.GetUserInfoService().IsSlotLocked(0))			
			Debug.Log("true");
		else
			Debug.Log("error in IsSlotLocked");
			
		ServiceFactory.SharedFactory.GetUserInfoService().SetSlotLocked(1,true);
		if(ServiceFactory.SharedFactory.GetUserInfoService().IsSlotLocked(1))			
			Debug.Log("true");
		else
			Debug.Log("error in SetSlotLocked");

		if(ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount()==5)				
			Debug.Log("true");
		else
			Debug.Log("error in GetUserInfoService and CheckAndInitializeStrength");

		ServiceFactory.SharedFactory.GetUserInfoService().AddStrengthCount(-2,true);
		// The expected 3 is the 5 checked above minus the 2 just added.
		if(ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount()==3)				
			Debug.Log("true");
		else
			Debug.Log("error in AddStrengthCount");
	}
	
	void Update ()
	{
		duration+=Time.deltaTime;
		if(duration>=30) {
			Debug.Log(ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount());
			duration=0;
		}
	}
}
