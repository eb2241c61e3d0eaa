/// <summary>
/// Callback handlers for a user-rank result: the failure handler passes the result to a null check,
/// and the success handler expects a count of 9, then logs.
/// </summary>
public class EventServiceGetUserRankTest : UnityEngine.MonoBehaviour {
	public EventServiceGetUserRankTest ()
	{
	}
	// Use this for initialization
	void Start () {
	
	}
	public void GetUserRankFailed(GetUserRankResult result){
		Assert.assertNull("getUserRank", result);
	
		UnityEngine.Debug.Log ("test failed complete");
	}
	public void GetUserRankSuccess(GetUserRankResult result){
	
		Assert.assertEquals("The count  is not equal to the atcual count",9,result.count);		
		UnityEngine.Debug.Log ("test s complete");
	}
}
