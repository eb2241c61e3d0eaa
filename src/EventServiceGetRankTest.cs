/// <summary>
/// Callback handlers that check a nearby-rank result for the current user against fixed expected
/// data. The failure handler passes the result to a null check and logs. The success handler checks
/// three parts of the result in turn. It expects the user's own entry to hold 100 in every numeric
/// field. It then expects 50 higher entries counting up from 101 and 50 lower entries counting down
/// from 99, so the two lists sit directly on either side of the user's own score.
/// </summary>
public class EventServiceGetRankTest:UnityEngine.MonoBehaviour
{
	public EventServiceGetRankTest ()
	{
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//获取我的数据排名
	public void GotRankResultFailed(NearByRank near){
		Assert.assertNull("nearbyrank", near);
		
		UnityEngine.Debug.Log ("test complete");
	}
	
	public void GotRankResultSuccess(NearByRank near){
		// Every entry, including the user's own, is expected to belong to event 1.
		Assert.assertEquals("This rank's event id is not equal to the actual event id",1,near.userSelf.eventId);
		Assert.assertEquals("This rank's score is not equal to the actual score",100,near.userSelf.eventScore);
		Assert.assertEquals("This rank's maxDist is not equal to the actual maxDist",100,near.userSelf.user.stats.maxDist);
		Assert.assertEquals("This rank's maxScore is not equal to the actual maxScore",100,near.userSelf.user.stats.maxScore);
		Assert.assertEquals("This rank's maxLevel is not equal to the actual maxLevel",100,near.userSelf.user.stats.maxLevel);
		Assert.assertEquals("This rank's cardCount is not equal to the actual cardCount",100,near.userSelf.user.stats.cardCount);
		Assert.assertEquals("This rank's maxStar is not equal to the actual maxStar",100,near.userSelf.user.stats.maxStar);
		// The user's own openId is the string "100", and the expected name is "A100", built by
		// appending the number to "A".
		Assert.assertEquals("This rank's userId is not equal to the actual userId",100+"",near.userSelf.user.openId);
		Assert.assertEquals("This rank's userNmae is not equal to the actual userName","A"+100,near.userSelf.user.name);
		
		// Reads higherRanks indices 0 to 49, so that list must hold at least 50 entries. Index 0
		// is expected to be closest to the user, with values rising by one per entry: index 0
		// holds 101 and index 49 holds 150.
		for (int i = 0;i<50;i++ ){
			Assert.assertEquals("This rank's score is not equal to the actual score",1,near.higherRanks[i].eventId);
			Assert.assertEquals("This rank's score is not equal to the actual score",101+i,near.higherRanks[i].eventScore);
			Assert.assertEquals("This rank's maxDist is not equal to the actual maxDist",101+i,near.higherRanks[i].user.stats.maxDist);
			Assert.assertEquals("This rank's maxScore is not equal to the actual maxScore",101+i,near.higherRanks[i].user.stats.maxScore);
			Assert.assertEquals("This rank's maxLevel is not equal to the actual maxLevel",101+i,near.higherRanks[i].user.stats.maxLevel);
			Assert.assertEquals("This rank's cardCount is not equal to the actual cardCount",101+i,near.higherRanks[i].user.stats.cardCount);
			Assert.assertEquals("This rank's maxStar is not equal to the actual maxStar",101+i,near.higherRanks[i].user.stats.maxStar);
			// The openId is the numeric value as a string and the name prefixes it with A, so
			// index 0 expects "101" and "A101".
			Assert.assertEquals("This rank's userId is not equal to the actual userId",(101+i)+"",near.higherRanks[i].user.openId);
			Assert.assertEquals("This rank's userId is not equal to the actual userId","A"+(101+i),near.higherRanks[i].user.name);
		}
		// Reads lowerRanks indices 0 to 49 with values falling by one per entry: index 0 holds 99,
		// just below the user's 100, and index 49 holds 50. This matches the values the top-N test
		// expects for its first 50 entries.
		for (int i = 0;i<50;i++ ){
			Assert.assertEquals("This rank's score is not equal to the actual score",1,near.lowerRanks[i].eventId);
			Assert.assertEquals("This rank's score is not equal to the actual score",99-i,near.lowerRanks[i].eventScore);
			Assert.assertEquals("This rank's maxDist is not equal to the actual maxDist",99-i,near.lowerRanks[i].user.stats.maxDist);
			Assert.assertEquals("This rank's maxScore is not equal to the actual maxScore",99-i,near.lowerRanks[i].user.stats.maxScore);
			Assert.assertEquals("This rank's maxLevel is not equal to the actual maxLevel",99-i,near.lowerRanks[i].user.stats.maxLevel);
			Assert.assertEquals("This rank's cardCount is not equal to the actual cardCount",99-i,near.lowerRanks[i].user.stats.cardCount);
			Assert.assertEquals("This rank's maxStar is not equal to the actual maxStar",99-i,near.lowerRanks[i].user.stats.maxStar);
			// The same string rule applies here, so index 49 expects "50" and "A50".
			Assert.assertEquals("This rank's userId is not equal to the actual userId",(99-i)+"",near.lowerRanks[i].user.openId);
			Assert.assertEquals("This rank's userId is not equal to the actual userId","A"+(99-i),near.lowerRanks[i].user.name);
		}
		UnityEngine.Debug.Log ("test complete");
	}
	
}
