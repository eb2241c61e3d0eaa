/*
 * Unity behaviour that requests the full info for event 1 on Start and checks the returned
 * EventInfo against a fixed expected fixture in the success callback. The fixture has four
 * landmark prize tiers whose prize types, counts and mark counts follow a formula in the tier
 * index. It also has four final rank brackets, each checked value by value, and the event's daily
 * time window, limits, score multiplier and map text. The failure callback only asserts that its
 * argument is null and logs.
 */
using UnityEngine;

public class EventServiceGetAllEventInfoTest : MonoBehaviour {

#region callbacks

	/// <summary>
	/// Passes only when the result handed in is null.
	/// </summary>
	public void GetAllEventInfoResultFailed(EventInfo result) {

		Assert.assertNull ("allEventInfo",result);
		Debug.Log ("test Failed complete");

	}

	/// <summary>
	/// Each Assert call takes a message, then the expected constant, then the actual field of the
	/// returned EventInfo, so a changed fixture on the service side means changing the constants
	/// here.
	/// </summary>
	public void GetAllEventInfoSuccess(EventInfo ei) {
		Assert.assertEquals ("The event id is not equal to the actual event id", 1, ei.eventId);
		Assert.assertEquals ("The event name is not equal to the atcual event name", "Jump", ei.name);
		Assert.assertEquals ("The eventType is not equal to the atcual eventType", 1, ei.eventType);

		// Four landmark tiers are expected, and index i holds two prizes whose type and count
		// scale with i+1. For index 2, prize 0 is type "3" with count 3, prize 1 is type "6" with
		// count 6, and the mark count is 3000.
		for (int index=0; index<4;++index) {
			Assert.assertEquals ("The event id is not equal to the atcual event id", 1, ei.eventLandMarkPrize [index].eventId);
			//landMarkPrize
			Assert.assertEquals ("The eventLandMarkPrize prizeType1 is not equal to the atcual eventLandMarkPrize prizeType", (index+1)+"", ei.eventLandMarkPrize [index].markPrize [0].type);
			// Prize types are compared as strings, so the expected number is turned into text with
			// +"" while counts stay integers.
			Assert.assertEquals ("The eventLandMarkPrize prizeCount1 is not equal to the atcual eventLandMarkPrize prizeCount", index+1, ei.eventLandMarkPrize [index].markPrize [0].count);
			// Multiplication binds before the string concatenation, so index 0 gives "2", not
			// "12".
			Assert.assertEquals ("The eventLandMarkPrize prizeType2 is not equal to the atcual eventLandMarkPrize prizeType", (index + 1) *2+"", ei.eventLandMarkPrize [index].markPrize [1].type);
			Assert.assertEquals ("The eventLandMarkPrize prizeCount2 is not equal to the atcual eventLandMarkPrize prizeCount", (index + 1)*2, ei.eventLandMarkPrize [index].markPrize [1].count); 
			Assert.assertEquals ("The eventLandMarkPrize id markCount not equal to the atcual eventLandMarkPrize markCount", (index+1)*1000, ei.eventLandMarkPrize [index].markCount);
		}

		//finalrankprize
		Assert.assertEquals ("The event id is not equal to the atcual event id", 1, ei.eventFinalRankPrize [0].eventId);
		// The rank brackets are expected to be contiguous: 1 to 10, 11 to 30, 31 to 60 and 61 to
		// 100. Only the first bracket is checked for a second prize.
		Assert.assertEquals ("The eventFinalRankPrize rankStart is not equal to the atcual eventFinalRankPrize rankStart",1, ei.eventFinalRankPrize [0].rankStart);
		Assert.assertEquals ("The eventFinalRankPrize rankEnd is not equal to the atcual eventFinalRankPrize rankEnd",10, ei.eventFinalRankPrize [0].rankEnd);
		// 1+"" yields the string "1", matching the string-typed prize type.
		Assert.assertEquals ("The eventFinalRankPrize prizeType1 is not equal to the atcual eventFinalRankPrize prizeType", 1+"", ei.eventFinalRankPrize [0].rankPrize [0].type);
		Assert.assertEquals ("The eventFinalRankPrize prizeCount1 is not equal to the atcual eventFinalRankPrize prizeCount",4, ei.eventFinalRankPrize [0].rankPrize [0].count);
		Assert.assertEquals ("The eventFinalRankPrize prizeType2 is not equal to the atcual eventFinalRankPrize prizeType", 8+"", ei.eventFinalRankPrize [0].rankPrize [1].type);
		Assert.assertEquals ("The eventFinalRankPrize prizeCount2 is not equal to the atcual eventFinalRankPrize prizeCount",9, ei.eventFinalRankPrize [0].rankPrize [1].count);

		Assert.assertEquals ("The event id is not equal to the atcual event id", 1, ei.eventFinalRankPrize [1].eventId);
		Assert.assertEquals ("The eventFinalRankPrize rankStart is not equal to the atcual eventFinalRankPrize rankStart",11, ei.eventFinalRankPrize [1].rankStart);
		Assert.assertEquals ("The eventFinalRankPrize rankEnd is not equal to the atcual eventFinalRankPrize rankEnd",30, ei.eventFinalRankPrize [1].rankEnd);
		Assert.assertEquals ("The eventFinalRankPrize prizeType is not equal to the atcual eventFinalRankPrize prizeType", 2+"", ei.eventFinalRankPrize [1].rankPrize [0].type);
		Assert.assertEquals ("The eventFinalRankPrize prizeCount is not equal to the atcual eventFinalRankPrize prizeCount",3, ei.eventFinalRankPrize [1].rankPrize [0].count);

		Assert.assertEquals ("The event id is not equal to the atcual event id", 1, ei.eventFinalRankPrize [2].eventId);
		Assert.assertEquals ("The eventFinalRankPrize rankStart is not equal to the atcual eventFinalRankPrize rankStart",31, ei.eventFinalRankPrize [2].rankStart);
		Assert.assertEquals ("The eventFinalRankPrize rankEnd is not equal to the atcual eventFinalRankPrize rankEnd",60, ei.eventFinalRankPrize [2].rankEnd);
		Assert.assertEquals ("The eventFinalRankPrize prizeType is not equal to the atcual eventFinalRankPrize prizeType", 3+"", ei.eventFinalRankPrize [2].rankPrize [0].type);
		Assert.assertEquals ("The eventFinalRankPrize prizeCount is not equal to the atcual eventFinalRankPrize prizeCount",2, ei.eventFinalRankPrize [2].rankPrize [0].count);

		Assert.assertEquals ("The event id is not equal to the atcual event id", 1, ei.eventFinalRankPrize [3].eventId);
		Assert.assertEquals ("The eventFinalRankPrize rankStart is not equal to the atcual eventFinalRankPrize rankStart",61, ei.eventFinalRankPrize [3].rankStart);
		Assert.assertEquals ("The eventFinalRankPrize rankEnd is not equal to the atcual eventFinalRankPrize rankEnd",100, ei.eventFinalRankPrize [3].rankEnd);
		Assert.assertEquals ("The eventFinalRankPrize prizeType is not equal to the atcual eventFinalRankPrize prizeType", 4+"", ei.eventFinalRankPrize [3].rankPrize [0].type);
		Assert.assertEquals ("The eventFinalRankPrize prizeCount is not equal to the atcual eventFinalRankPrize prizeCount",1, ei.eventFinalRankPrize [3].rankPrize [0].count);


		Assert.assertEquals ("The eventType  is not equal to the atcual eventType ", 1, ei.eventType);
		Assert.assertEquals ("The eventBackGroundName  is not equal to the atcual eventBackGroundName ", "http://www.baidu.com", ei.eventBackGroundName);
		Assert.assertEquals ("The limitCount  is not equal to the atcual limitCount ", 1, ei.limitCount);
		Assert.assertEquals ("The limitType  is not equal to the atcual limitType ", 1, ei.limitType);
		// The expected daily window runs from 5:20 to 7:40. The hour field is read under its name
		// dailyStartTimeHhour as it stands.
		Assert.assertEquals ("The dailyStartTimeHour  is not equal to the atcual dailyStartTimeHour ", 5, ei.dailyStartTimeHhour);
		Assert.assertEquals ("The dailyStartTimeMinute  is not equal to the atcual dailyStartTimeMinute ", 20, ei.dailyStartTimeMinute);
		Assert.assertEquals ("The dailyEndTimeHour  is not equal to the atcual dailyEndTimeHour ", 7, ei.dailyEndTimeHour);
		Assert.assertEquals ("The dailyEndTimeMinute  is not equal to the atcual dailyEndTimeMinute ", 40, ei.dailyEndTimeMinute);
		Assert.assertEquals ("The scoreMutipleCharacterId  is not equal to the atcual scoreMutipleCharacterId ",5, ei.scoreMutipleCharacterId0);
		// The multiplier is compared through its string form, so 23.5 must format as "23.5". That
		// conversion follows the current culture, so a comma decimal separator would give "23,5"
		// and fail.
		Assert.assertEquals ("The characterScoreMutiple  is not equal to the atcual characterScoreMutiple ","23.5",ei.characterScoreMutiple0+"");
		Assert.assertEquals ("The lvMap  is not equal to the atcual lvMap ","你是我的眼", ei.lvMap);
		Debug.Log ("test succese complete");
	}
  
#endregion

#region unity

	void Start () {
		EventServiceAsync eventService=new EventServiceAsync ();
		// Event id 1 matches the eventId values that the success callback expects in every tier
		// and bracket.
		eventService.getAllEventInfo (1, GetAllEventInfoSuccess);
	}

#endregion


}
