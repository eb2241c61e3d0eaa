/*
 * Declares the skill contract: loading the game-wide skill list, firing skills directly or by task
 * id, and reading the bonuses skills add to tools, flight energy, coins, the magnet and scores
 * before and after a run. It also supplies description strings for tails, pets and cards.
 */
using System.Collections.Generic;
using UnityEngine;
public interface ISkillService
{
	//auto load function-whole game 
	void SetAllGameSkillList ();
	//active skill
	void FireSkill(Skill skill);
	void GetAllSkillList();
	void GetAllBuffList();

	void ClearSkillList();
	void FireSkillWithTaskID(int taskid);
	/// <summary>
	/// Keyed by TOOL_TYPE, so each tool kind can report its own list of extra permanent skills.
	/// </summary>
	List<GetToolPermanetSkill> GetToolExtraSkill(TOOL_TYPE toolType);
	bool GetPerManertIsContinsKey(string keySkillNumber);

	//post-game multiple
	PostGameBonusData GetPostGameMultiplierDelta ();

	//pre-game multipiler
	List<UIScroreAddData> GetPreGameScoreMultiplierDelta ();

	float GetPermanantSkillsUp(TOOL_TYPE type);
	float GetFligthStatusEnergyBottleExtraUp();
	float GetFligthStatusEnergyConsumptionDown();
	float GetFligthStatusCoinGetAddPercent();
	float GetDoubleCoinExtraPercent();
	float GetEnlargeCoinExtraIncrease();
	bool GetIfcanDierushFromMyserious();

	//return Post-game extra data
	UIScoreDetailJieSuanExtra GetPostGameSkillDetail ();

	//return pre-game extra data
	List<UIScoreDetailLeftSkill> GetLeftSkillDetail ();
	UIScoreDetailLeftSkill GetTollSkillDetail(TOOL_TYPE type);

	float GetMagnetScoreExtraIncrease();

	string GetTailSkillsDescription(int currentTailID);
	string GetNowPetSkillsDes(int currentPetID);

	string GetNowClicleCardSkillsDes(int currentCardID);
	string GetNowClicleCardSkillsDesInTujian(int currentCharcterID);
}
