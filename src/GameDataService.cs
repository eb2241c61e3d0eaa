/*
 * Reads the balance tables once, in the constructor, into one parsed JSON tree that every getter
 * walks again on each call. Tables keyed by quality, top level or top star use that number's
 * decimal text as the object key. Levels index arrays from zero, so level n reads entry n - 1.
 * Numbers are read through their text, so a value written in the JSON as an integer or as a
 * decimal reads the same.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// The game's balance tables, read from "GameData": pet top levels, score multipliers and draw
/// probabilities per quality, the card draw probabilities per character (cumulative, by currency and
/// single or five draw), the cost and currency of reaching each pet level per quality (entry 0 is
/// level 1), per tail top level the cost, its currency and the multiplier of
/// each level (entry 0 is level 1), and per card top star the multiplier of each character's card by level.
/// </summary>
public class GameDataService : IGameDataService {
	private JsonData data;

	public GameDataService() {
		data = JsonMapper.ToObject(((TextAsset)Resources.Load("GameData")).text);
	}

	/// <summary>
	/// Each tail level entry is a triple of cost, currency and multiplier. For example, topLevel 5
	/// and tailLevel 3 read tailLevels["5"][2], whose element 2 is what GetTailScoreMultiplyValue
	/// returns.
	/// </summary>
	private JsonData TailLevel(int topLevel, int tailLevel) {
		return data["tailLevels"][topLevel.ToString()][tailLevel - 1];
	}

	/// <summary>
	/// Parsing the value's text lets both integer and double JSON values become floats. The
	/// invariant culture keeps the decimal point from depending on the device's locale.
	/// </summary>
	private float Float(JsonData value) {
		return float.Parse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
	}

	private float[] Floats(JsonData list) {
		float[] values = new float[list.Count];
		for (int i = 0; i < list.Count; i++) {
			values[i] = Float(list[i]);
		}
		return values;
	}

	public float GetTailScoreMultiplyValue(int topLevel, int tailLevel) {
		return Float(TailLevel(topLevel, tailLevel)[2]);
	}

	public int GetCostForNextTailLevel(int topLevel, int tailLevel) {
		return int.Parse(TailLevel(topLevel, tailLevel)[0].ToString());
	}

	public string GetCostTypeForNextTailLevel(int topLevel, int tailLevel) {
		return TailLevel(topLevel, tailLevel)[1].ToString();
	}

	public float GetPetScoreMultiplier(int quality, int level) {
		return Float(data["petScoreMultiplier"][quality.ToString()][level - 1]);
	}

	public int GetPetTopLevelForQuality(int currentQuality) {
		// Unlike the other getters, this casts the JSON value directly instead of parsing its
		// text, so the table must store it as a JSON integer.
		return (int)data["petTopLevel"][currentQuality.ToString()];
	}

	/// <summary>
	/// Each entry is a pair of cost and currency code, the same one GetCostTypeOfUpgradePet reads.
	/// Level 1 reads entry 0.
	/// </summary>
	public int GetCostOfUpgradePet(int quality, int level) {
		return int.Parse(data["petUpgradeCost"][quality.ToString()][level - 1][0].ToString());
	}

	public string GetCostTypeOfUpgradePet(int quality, int level) {
		return data["petUpgradeCost"][quality.ToString()][level - 1][1].ToString();
	}

	public float[] GetBuyPetCoinProbability() {
		return Floats(data["buyPetCoinProbability"]);
	}

	public float[] GetBuyPetDiamondProbability() {
		return Floats(data["buyPetDiamondProbability"]);
	}

	public int GetTopLevelForStar(int currentStar) { throw new System.NotSupportedException(); }
	public int GetStartLevelForStar(int topStar) { throw new System.NotSupportedException(); }
	public int GetStartStarForStar(int topStar) { throw new System.NotSupportedException(); }
	public int GetExpOfFeedCard(int topStar, int cardLevel) { throw new System.NotSupportedException(); }
	/// <summary>
	/// characterId is a position in the array under the top star's key, not a key, so characters
	/// must be listed in id order from 0. For example, topstar 3, level 2 and character 1 read
	/// ["3"][1][1].
	/// </summary>
	public float GetCardScoreMultiplier(int topstar, int level, int characterId) { return Float(data["cardScoreMultiplier"][topstar.ToString()][characterId][level - 1]); }
	public int GetExpForNextCardLevel(int topStar, int cardLevel) { throw new System.NotSupportedException(); }
	public int GetCostOfFeedCard(int topStar, int cardLevel) { throw new System.NotSupportedException(); }
	public float GetCardSkillValue(int cardLevel, int star, int characterId, int skillId) { throw new System.NotSupportedException(); }
	public float GetCardSkillTopValueMax(int skillId) { throw new System.NotSupportedException(); }
	/// <summary>
	/// Each call builds a new array from the JSON, so a caller may change the one it gets without
	/// affecting later calls.
	/// </summary>
	public float[] GetBuyCardCoinProbability() { return Floats(data["buyCardCoinProbability"]); }
	public float[] GetBuyCardFiveCoinProbability() { return Floats(data["buyCardFiveCoinProbability"]); }
	public float[] GetBuyCardDiamondProbability() { return Floats(data["buyCardDiamondProbability"]); }
	public float[] GetBuyCardFiveDiamondProbability() { return Floats(data["buyCardFiveDiamondProbability"]); }
	public float GetTailSkillValue(int tailId, int tailLevel, int skillId) { throw new System.NotSupportedException(); }
	public float GetTailSkillTopValue(int tailId, int skillId) { throw new System.NotSupportedException(); }
	public float GetTailSkillTopValueMax(int skillId) { throw new System.NotSupportedException(); }
	public int GetSkillCount() { throw new System.NotSupportedException(); }
	public string GetSkillName(int skillId) { throw new System.NotSupportedException(); }
	public System.Collections.Generic.IList<string> GetTipsData() { throw new System.NotSupportedException(); }
}
