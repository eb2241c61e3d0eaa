/*
 * Tail record that mixes shop data (price, price type string, bought flag), display strings,
 * upgrade cost values and combat stats, with its skills stored as a list of int ids.
 */
using LitJson;

public class Tail
	{
		public int id;
		public string name;
		public bool isBought;
		public int level;
		public int topLevel;
		public int price;
		public string priceTpye;
		
		public string desc;
		
		public string image;
		
		public string model;
		
		public System.Collections.Generic.List<int> skills;
		public int prefabId, unlockLevel, consumeMoneyValue;
		/// <summary>
		/// Both lists are filled and read elsewhere, and nothing here makes their lengths match.
		/// </summary>
		public System.Collections.Generic.List<float> attackTimes, attackSpeedPercents;
		public int topStarLevel, growValue, firstPhaseUpgradeCostValue, upgradeBaseValue;
		public int survive, fightingRate, scalePercent, reborn, runSpeedPercent;
		
	}
