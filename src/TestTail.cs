using UnityEngine;

public class tailTest : MonoBehaviour {
	/// <summary>
	/// Created with the component, before Start runs.
	/// </summary>
	public ITailService testTail=new TailService();

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
/// <summary>
/// Holds descriptive fields as plain strings, including price and level.
/// </summary>
public class TailData
{
	public string name;
	public string id;
	public string topLevel;
	public string price;
	public string priceType;
	public string model;
	public string desc;
	public string image;
	public string skills;
	// The tail table "TailDataTest" names its columns in capitals: prices and levels are numbers, the percent lists strings.
	public int ID;
	public string NAME;
	public int PREFAB_ID;
	public int UNLOCK_LEVEL;
	public int CONSUME_MONEY_VALUE;
	public string PRICE_TYPE;
	public string DESC;
	public string IMAGE;
	public string SKILL;
	public string SKILL_PERCENT;
	public string[] ATTACK_TIME_PERCENT;
	public string[] ATTACK_SPEED_PERCENT;
	public int TOP_LEVEL;
	public int TOP_STAR_LEVEL;
	public int GROW_VALUE;
	public int FIRST_PHASE_UPGRADE_COST_VALUE;
	public int UPGRADE_BASE_VALUE;
	public int SURVIVE;
	public int FIGHTING_RATE;
	public int SCALE_PERCENT;
	public int REBORN;
	public int RUN_SPEED_PERCENT;
}
