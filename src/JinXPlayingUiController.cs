/*
 * Keeps the in-game display in step with Player.sharedPlayer().ingamedatamanager. On the refresh
 * notification it redraws, in order, the energy slider (child 0), the three blood icons, and the
 * kill label (first child of child 1). The kill-add notification, or releasing W, plays a particle
 * effect anchored on child 3.
 */
using UnityEngine;



public class JinXPlayingUiController : MonoBehaviour
{
	UISlider energyProgressBar;
	UILabel monsterKillNum;
	GameObject blood0;
	GameObject blood1;
	GameObject blood2;
    GameObject UiMonsterKillAdd;
   
    
	int progressBarLimitcount = 20;//进度条上限的计算基数
	public static float dietoresultpagetime=1.5f;
	public static float fullBloodShowTime=2;

	void Start()
	{
		NotificationCenter.DefaultCenter.AddObserver(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
        NotificationCenter.DefaultCenter.AddObserver(this, JinXNotificationConstant.UI_MONSTER_KILL_ADD);
		// Relies on the child order of this object: child 0 holds the slider, and child 1 holds
		// the label as its first child.
		energyProgressBar = transform.GetChild(0).GetComponent<UISlider>();
		monsterKillNum = transform.GetChild(1).GetChild(0).GetComponent<UILabel>();

        monsterKillNum.text = "0";
		energyProgressBar.value = 0.0f;
	}

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.W))
        {
            UIMonsterKillAdd();
            Debug.LogError("!!!");
        }
    }
	public void UIMonsterKillAdd()
	{
        // Passes 2 and the transform of child 3 as the anchor to the player's particle manager.
        Player.sharedPlayer().particleActiveManager.UIMonsterKillAdd(2,transform.GetChild(3).transform);
	}
	public void updateEnergy(int nowEnergy)
    {
		// Both values are cast to float before dividing, so 15 of 20 gives 0.75 instead of integer
		// 0.
		float percent = (float)nowEnergy /(float) Player.sharedPlayer().ingamedatamanager.maxEnergy;
		energyProgressBar.value = percent;
    }

	/// <summary>
	/// Shares its name with the JINX_PLAYING_UI_REFRESH value registered in Start.
	/// </summary>
	void JinxPlayingUiRefresh()
	{

		updateEnergy(Player.sharedPlayer().ingamedatamanager.getEnergy());
		updateBloodUI();
		updateMonsterKilledCount();
	}

	private void updateMonsterKilledCount()
    {
        monsterKillNum.text = Player.sharedPlayer().ingamedatamanager.getKilledMonsterCount().ToString();
    }

	/// <summary>
	/// The icon references are fetched from the player the first time, and again whenever any of
	/// them is null. With blood n, the first n icons get the _man texture and the rest the _buman
	/// texture; for example, 2 gives blood0 and blood1 _man and blood2 _buman. Values outside 0 to
	/// 3 leave the textures as they were.
	/// </summary>
	private void updateBloodUI()
	{
		if (blood0 == null || blood1 == null || blood2 == null) {
			blood0 = Player.sharedPlayer().blood0;
			blood1 = Player.sharedPlayer().blood1;
			blood2 = Player.sharedPlayer().blood2;
		}
		
		if (Player.sharedPlayer().ingamedatamanager.getBlood() == 0)
		{
            blood0.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_buman");
            blood1.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_buman");
            blood2.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_buman");
		}
		else if (Player.sharedPlayer().ingamedatamanager.getBlood() == 1)
		{
            blood0.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_man");
            blood1.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_buman");
            blood2.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_buman");
			
		}
		else if (Player.sharedPlayer().ingamedatamanager.getBlood() == 2)
		{
            blood0.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_man");
            blood1.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_man");
            blood2.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_buman");
		}
		else if (Player.sharedPlayer().ingamedatamanager.getBlood() == 3)	
		{
            blood0.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_man");
            blood1.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_man");
            blood2.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("UI/xueliang_man");
		}
	}
}
