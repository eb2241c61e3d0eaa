/*
 * Callback handlers that check a top-N event ranking result against fixed expected data. The
 * failure handler passes the result to a null check, and the success handler expects entries in
 * descending order of score.
 */
using UnityEngine;

public class EventServiceGetEventTopNTest: MonoBehaviour {
	public EventServiceGetEventTopNTest () {
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void GetEventTopNResultFailed(GetEventTopNResult result){
		Assert.assertNull("EventTopN",result);
		
		Debug.Log("test ailed complete");
		
	}
	
	public void GetEventTopNResultSuccess(GetEventTopNResult result){
		// Reads indices 0 to 49, so the list must hold at least 50 entries; entry i carries 99 - i
		// in its score and every stat field, so index 0 holds 99 and index 49 holds 50.
		for (int i = 0;i<50 ;i++ ){
		//使用断言比较1能否得到正确的数据
			Assert.assertEquals("This rank's score is not equal to the actual score",1,result.rankList[i].eventId);
			Assert.assertEquals("This rank's score is not equal to the actual score",99-i,result.rankList[i].eventScore);
			Assert.assertEquals("This rank's maxDist is not equal to the actual maxDist",99-i,result.rankList[i].user.stats.maxDist);
			Assert.assertEquals("This rank's maxScore is not equal to the actual maxScore",99-i,result.rankList[i].user.stats.maxScore);
			Assert.assertEquals("This rank's maxLevel is not equal to the actual maxLevel",99-i,result.rankList[i].user.stats.maxLevel);
			Assert.assertEquals("This rank's cardCount is not equal to the actual cardCount",99-i,result.rankList[i].user.stats.cardCount);
			Assert.assertEquals("This rank's maxStar is not equal to the actual maxStar",99-i,result.rankList[i].user.stats.maxStar);
			// The openId is that same number as a string, and the name puts A before it, so entry
			// 0 expects "99" and "A99".
			Assert.assertEquals("This rank's userId is not equal to the actual userId",(99-i)+"",result.rankList[i].user.openId);
			Assert.assertEquals("This rank's userId is not equal to the actual userId","A"+(99-i),result.rankList[i].user.name);
		}
		Debug.Log ("test Success complete");
	}
}
