/*
 * Exercises the reward service through the shared ServiceFactory when the component starts. It
 * collects rewards by string codes and checks the resulting coin, diamond, strength, tool, card,
 * tail and pet values with Assert.assertEquals. All checks act on the same shared services, so
 * each expected value depends on the state that earlier calls left behind. Tail and pet checks
 * come in pairs: the first collection is checked, then a second collection of the same code is
 * expected to raise the level from 1 to 2.
 */
using UnityEngine;

/// <summary>
/// give prize test.
/// 
/// </summary>

public class GivePrizeTest:MonoBehaviour {

	int level = 1;
	int startCoinCount;
	int startDiamondCount;
	int startWaterCount;
	int startDieRushCount;
	int startLifeRealyCount;
	int startScoreUpCount;

	/// <summary>
	/// Runs the checks in a fixed order against shared services; each expected value holds only for
	/// the state left by the calls before it, so reordering them or running them twice can change
	/// the outcome.
	/// </summary>
	void Start() {
		TestGiveCoinSuccese ();
		TestGiveDiamondSuccese ();
		TestGiveWaterSuccese ();
		TestGiveDieRushSuccese ();
		TestGiveLifeRealySuccese ();
		TestGiveScoreUpSuccese ();

		// For "b000" and "p001", the called methods parse the digits after the first letter as the
		// tail or pet id, giving 0 and 1.
		TestFirstWordIsC ("c000");
		TestFirstWordIsBFirstSuccese("b000");
		TestFirstWordIsPFirstSuccese("p001");
	}

	void TestGiveCoinSuccese() {
		// Code "t008" is expected to leave the coin count read from the user info service at 100.
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t008", 100);
		Assert.assertEquals ("The coinCount is not equal to the atcual coinCount", 100, ServiceFactory.SharedFactory.GetUserInfoService ().GetCoinCount ());
	}

	void TestGiveCoinFailed() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t008", 100);
		Assert.assertEquals ("it's wrong coinCount i know", 900, ServiceFactory.SharedFactory.GetUserInfoService ().GetCoinCount ());
	}
	
	void TestGiveDiamondSuccese() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t009", 100);
		Assert.assertEquals ("The diamondCount is not equal to the atcual diamondCount", 100, ServiceFactory.SharedFactory.GetUserInfoService ().GetDiamondCount ());
	}
	
	void TestGiveDiamondFailed() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t009", 100);
		Assert.assertEquals ("it's wrong diamondCount i know", 900, ServiceFactory.SharedFactory.GetUserInfoService ().GetDiamondCount ());
	}
	
	void TestGiveWaterSuccese() {
		// Collects 5 under "t010" but checks GetStrengthCount against 10, not against the
		// collected amount.
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t010", 5);
		Assert.assertEquals ("The waterCount is not equal to the atcual waterCount", 10, ServiceFactory.SharedFactory.GetUserInfoService ().GetStrengthCount ());
	}
	
	void TestGiveWaterFailed() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t010", 5);
		Assert.assertEquals ("it's wrong waterCount i know", 100, ServiceFactory.SharedFactory.GetUserInfoService ().GetStrengthCount ());
	}

	void TestGiveDieRushSuccese() {
		// Tool rewards are read back from the tool service by TOOL_TYPE: "t001" is checked against
		// DIE_RUSH, "t003" against LIFE_RELAY and "t002" against SCORE_MULTIPLIER_UP.
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t001", 1);
		Assert.assertEquals ("The DieRushCount is not equal to the atcual DieRushCount", 1, ServiceFactory.SharedFactory.GetToolService ().GetToolCount (TOOL_TYPE.DIE_RUSH));
	}
	
	void TestGiveDieRushFaild() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t001", 1);
		Assert.assertEquals ("it's wrong DieRushCount i know", 10, ServiceFactory.SharedFactory.GetToolService ().GetToolCount (TOOL_TYPE.DIE_RUSH));
	}
	void TestGiveLifeRealySuccese() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t003", 1);
		Assert.assertEquals ("The LifeRealyCount is not equal to the atcual LifeRealyCount", 1, ServiceFactory.SharedFactory.GetToolService ().GetToolCount (TOOL_TYPE.LIFE_RELAY));
	}
	void TestGiveLifeRealyFailed() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t003", 1);
		Assert.assertEquals ("it's wrong LifeRealyCount i know", 10, ServiceFactory.SharedFactory.GetToolService ().GetToolCount (TOOL_TYPE.LIFE_RELAY));
	}
	void TestGiveScoreUpSuccese() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t002", 1);
		Assert.assertEquals ("The ScoreUpCount is not equal to the atcual ScoreUpCount", 1, ServiceFactory.SharedFactory.GetToolService ().GetToolCount (TOOL_TYPE.SCORE_MULTIPLIER_UP));
	}
	void TestGiveScoreUpFaild() {
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward ("t002", 1);
		Assert.assertEquals ("it's wrong LifeRealyCount i know", 10, ServiceFactory.SharedFactory.GetToolService ().GetToolCount (TOOL_TYPE.SCORE_MULTIPLIER_UP));
	}
	void TestFirstWordIsC(string type) {
		// The int returned by CollectReward is used as the id of the card to look up, whose
		// topStar is expected to be 3.
		int id = ServiceFactory.SharedFactory.GetRewardService ().CollectReward (type, 1);
		Card card = ServiceFactory.SharedFactory.GetCardService ().GetCard (id);
		Assert.assertEquals ("The topStar is not equal to the atcual topStar", 3, card.topStar);
	}
	void TestFirstWordIsBFirstSuccese(string type) {
		// type.Remove(0, 1) drops the leading letter, so "b000" becomes "000" and int.Parse gives
		// tail 0; the tail is read before collecting to confirm it starts unbought at level 1.
		Tail tailBefore = ServiceFactory.SharedFactory.GetTailService ().GetTail (int.Parse (type.Remove (0, 1)));
		Assert.assertEquals ("The isBought is not equal to the atcual isBought", false, tailBefore.isBought);
		Assert.assertEquals ("The level is not equal to the atcual level",1,tailBefore.level);
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward (type, 1);
		Tail tailAfter=ServiceFactory.SharedFactory.GetTailService().GetTail (int.Parse (type.Remove (0, 1)));
		Assert.assertEquals ("The isBought is not equal to the atcual isBought", true, tailAfter.isBought);
		Assert.assertEquals ("The level is not equal to the atcual level",1,tailAfter.level);

		// Must run after the collection above, because it expects the tail to be bought already.
		TestFirstWordIsBSecondSuccese(type);
	}
	void TestFirstWordIsBSecondSuccese(string type) {
		Tail tailBefore = ServiceFactory.SharedFactory.GetTailService ().GetTail (int.Parse (type.Remove (0, 1)));
		Assert.assertEquals ("The isBought is not equal to the atcual isBought", true, tailBefore.isBought);
		Assert.assertEquals ("The level is not equal to the atcual level",1,tailBefore.level);
		// A second collection of an owned tail keeps it bought and raises its level from 1 to 2.
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward (type, 1);
		Tail tailAfter=ServiceFactory.SharedFactory.GetTailService().GetTail (int.Parse (type.Remove (0, 1)));
		Assert.assertEquals ("The isBought is not equal to the atcual isBought", true, tailAfter.isBought);
		Assert.assertEquals ("The level is not equal to the atcual level",2,tailAfter.level);
	}

	void TestFirstWordIsPFirstSuccese(string type) {
		// Unlike the tail check, the pet is read only after collecting; "p001" yields pet id 1,
		// expected at level 1.
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward (type, 1);
		Pet pet=ServiceFactory.SharedFactory.GetPetDataService().GetPet (int.Parse (type.Remove (0, 1)));
		Assert.assertEquals ("The level is not equal to the atcual level",1,pet.level);
		TestFirstWordIsPSecondSuccese(type);
		
	}
	void TestFirstWordIsPSecondSuccese(string type) {
		// Collecting the same pet code again is expected to raise its level to 2.
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward (type, 1);
		Pet pet=ServiceFactory.SharedFactory.GetPetDataService().GetPet (int.Parse (type.Remove (0, 1)));
		Assert.assertEquals ("The level is not equal to the atcual level",2,pet.level);
	}

}
