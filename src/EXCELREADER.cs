/*
 * Builds, on Awake, a static table of upgrade values for each player counted in
 * PlayerDataProvider's data, and reports how many levels the current player's first attribute has.
 * PlayerUpdateData is keyed by player number from 1, then attribute 1 to 7, then level index from
 * 0. Only the player count comes from the data; every value is generated here. GetNowMaxLevel
 * reads the shared static, so it needs an Awake to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class EXCELREADER : MonoBehaviour
{
	/// <summary>
	/// Player number → attribute → level index → value. Each Awake replaces the whole table.
	/// </summary>
	public static Dictionary<int, Dictionary<int ,Dictionary<int ,float>>> PlayerUpdateData;

	void  Awake ()
	{
		writeDictionay ();
	}
	
	// Use this for initialization
	void  Start ()
	{
		
	}
	
	// Update is called once per frame
	void  Update ()
	{
		
	}
	//将人物模型强化属性 集合为一个字典 key一属性 values 属性等级
	private void writeDictionay()
	{
		LitJson.JsonData playerData = PlayerDataProvider.getPlayers ();
		// Only the count is used; zero players leaves the table empty.
		int playerCount = playerData.Count;
		PlayerUpdateData = new Dictionary<int, Dictionary<int, Dictionary<int, float>>> ();
		// Players are keyed from 1, so Globe index k maps to key k + 1 (see GetNowMaxLevel).
		for (int i =1; i<=playerCount; i++)
		{
			//获取更新属性数值2
			int atkBase1 = 20;
			Dictionary<int, float> dic1 = new Dictionary<int, float> ();
			// j runs 0 to 18, giving 19 levels valued (j+1)*100: j = 0 gives 100, j = 18 gives
			// 1900. The other six loops build identical tables.
			for (int j = 0; j < atkBase1-1; j++) 
			{
				// float.Parse's default style accepts the leading space, so " 100" parses to 100.
				string base1 = " " + (j+1) * 100;
				float baseNumber1 = float.Parse(base1);
				dic1.Add(j, baseNumber1);
			}
			//获取暴击属性数值
			int atkBase2 = 20;
			Dictionary<int, float> dic2 = new Dictionary<int, float> ();
			for (int j = 0; j <atkBase2-1; j++) 
			{
				string base2 = " " + (j+1) * 100;
				float baseNumber2 = float.Parse(base2);
				dic2.Add(j, baseNumber2);
			}
			//获取引导箱属性数值
			int addDefenceBase = 20;
			Dictionary<int, float> dic3 = new Dictionary<int, float> ();
			for (int j = 0; j <addDefenceBase-1; j++) 
			{
				string base3 = " " + (j+1) * 100;
				float baseNumber3 = float.Parse(base3);
				dic3.Add(j, baseNumber3);
			}
			//获取引导箱冷却
			int guideCDBase = 20;
			Dictionary<int, float> dic4 = new Dictionary<int, float> ();
			for (int j = 0; j <guideCDBase-1; j++) 
			{
				string base4 = " " + (j+1) * 100;
				float baseNumber4 = float.Parse(base4);
				dic4.Add(j, baseNumber4);
			}
			//获取漂浮护盾
			int floatShieldBase = 20;
			Dictionary<int, float> dic5 = new Dictionary<int, float> ();
			for (int j = 0; j <floatShieldBase-1; j++) 
			{
				string base5 = " " + (j+1) * 100;
				float baseNumber5 = float.Parse(base5);
				dic5.Add(j, baseNumber5);
			}
			//获取护盾强化
			int shieldStrengthBase = 20;
			Dictionary<int, float> dic6 = new Dictionary<int, float> ();
			for (int j = 0; j <shieldStrengthBase-1; j++) 
			{
				string base6 = " " + (j+1) * 100;
				float baseNumber6 = float.Parse(base6);
				dic6.Add(j, baseNumber6);
			}
			//获取关口护盾持续时间
			int shieldTimingBase = 20;
			Dictionary<int, float> dic7 = new Dictionary<int, float> ();
			for (int j = 0; j <shieldTimingBase-1; j++) 
			{
				string base7 = " " + (j+1) * 100;
				float baseNumber7 = float.Parse(base7);
				dic7.Add(j, baseNumber7);
			}

				// Attribute keys 1 to 7 map to the seven tables above in order.
				Dictionary<int, Dictionary<int, float>> dictionary = new Dictionary<int, Dictionary<int, float>> ();
				dictionary.Add(1, dic1);
				dictionary.Add(2, dic2);
				dictionary.Add(3, dic3);
				dictionary.Add(4, dic4);
				dictionary.Add(5, dic5);
				dictionary.Add(6, dic6);
				dictionary.Add(7, dic7);
				PlayerUpdateData.Add(i, dictionary);
		}
	}

	public static int GetNowMaxLevel()
	{
		int playerIndex = Globe.list_currentIndex;
		// Returns the level count of attribute 1, which is 19 with the tables above. If
		// PlayerUpdateData is null, a NullReferenceException is thrown. If there is no key
		// list_currentIndex + 1, a KeyNotFoundException is thrown.
		return PlayerUpdateData [playerIndex+1] [1].Count;
	}
}
