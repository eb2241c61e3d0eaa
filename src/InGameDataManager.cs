/*
 * Tracks one run's health, energy, score and kill count, and keeps the best score and best kill
 * count in PreviewLabs.PlayerPrefs. A hit goes through subBlood, which shakes the camera and
 * counts the hit. It then either starts a timed cure coroutine that later refills health through
 * addBlood, or, at zero health, marks the player dead and ends the run. Health, energy and
 * single-kill changes post JINX_PLAYING_UI_REFRESH so the UI can redraw from the getters. Awake
 * loads the stored bests into cached fields, and the score and counted kill methods compare
 * against those fields.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class InGameDataManager : MonoBehaviour {
	/// <summary>
	/// Scale for the whole shake: the five tween durations are the fractions 1/3, 0.2857, 0.25,
	/// 0.222 and 0.2 of it, which sum to about 1.29 × 0.2 ≈ 0.26 seconds.
	/// </summary>
	private const float CameraShakeTime = 0.2f;
	/// <summary>
	/// Only the first shake step uses this, moving the camera by a third of it (about 0.233) on
	/// both x and y.
	/// </summary>
	private const float CameraShakeOffset = 0.7f;

	private bool isAlive;
	private int Score = 0;
	private int MaxScore;
	private int KilledMonsterCount = 0;
	private int MaxKilledMonsterCount;
	private int Energy = 0;
	
	public float waitToCureTime = 5;
	public int blood = 3;
	/// <summary>
	/// The value addBlood restores, so a cure always refills to this regardless of what blood
	/// started at.
	/// </summary>
	private int maxBlood = 3;
	public int maxEnergy = 100;
	public int singeEnergy = 5;
	public int killMonsterReturnEnegy = 5;

    private string GAME_DATA_BESTKILLCOUNT = "GAME_DATA_BESTKILLCOUNT";
    private string GAME_DATA_BESTSCORE = "GAME_DATA_BESTSCORE";
	/// <summary>
	/// Writes 0 to storage without touching the cached MaxKilledMonsterCount. The parameterless
	/// addKilledMonsterCount rereads storage and sees the reset, while the counted overload
	/// compares against the cached value.
	/// </summary>
	public void resetMaxKilledMonsterCount()
	{
        PreviewLabs.PlayerPrefs.SetInt(GAME_DATA_BESTKILLCOUNT, 0);

	}
	public bool getIsAlive()
	{
		return isAlive;
	}
	
	public void setDeath()
	{
		isAlive = false;
		Debug.Log("死亡信号");
	}
	
	public int getBlood()
	{
		return blood;
	}
	
	public void addBlood()
	{
        // Refills to full rather than adding one, so a single cure after two hits (3 → 1) brings
        // health straight back to 3.
        blood = maxBlood;
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
		// Hides the health display after fullBloodShowTime; subBlood posts the matching
		// JINX_BLOOD_SHOW.
		StartCoroutine("BloodShow");


	}
	
	private IEnumerator BloodShow ()
	{
		yield return new WaitForSeconds(JinXPlayingUiController.fullBloodShowTime);
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_BLOOD_HIDE);
	}
	/// <summary>
	/// Takes one point of health per hit. Health 2 starts Cure1, and health 1 swaps it for Cure2,
	/// so only one cure timer runs and a second hit restarts the wait. For example, with
	/// waitToCureTime 5, a hit at t=0 (3→2) and a hit at t=3 (2→1) refill to 3 at t=8, not at t=5.
	/// </summary>
	public void subBlood()
	{
        NotificationCenter.DefaultCenter.PostNotification(this, JinXNotificationConstant.JINX_BLOOD_SHOW);
		blood--;
		ScreenShake();
		Player.sharedPlayer().particleActiveManager.CreateGetHurtParticle(1);
        // Checked before the clamp, so the be-attacked notice goes out only for non-lethal hits.
        if (blood > 0)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_BEATTACK);
        }
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().HitByMonster();
		// A hit at 0 gives -1; clamping to 0 makes the death branch below run for that hit as
		// well.
		if(blood<=0){
			blood=0;
		}
		if(blood==2){
			StartCoroutine("Cure1");
			JinxAudioService.AudioService.PlaytAudio("Behurt", 1f);
		}
		if(blood==1){
			// The cures were started by string name, so they must be stopped by the same name;
			// stopping Cure1 keeps it from refilling while Cure2 is pending.
			StopCoroutine("Cure1");
			StartCoroutine("Cure2");
			JinxAudioService.AudioService.PlaytAudio("Behurt", 1f);
		}
		if(blood==0)
		{
			JinxAudioService.AudioService.StopAudio("Step");
			JinxAudioService.AudioService.pauseBGM("bgm");
			// Cancels any pending cure so a dead player is not refilled afterwards.
			StopCoroutine("Cure1");
			StopCoroutine("Cure2");
			blood=0;
			setDeath();
			JinxAudioService.AudioService.PlaytAudio("KilledByMonster", 1f);
			Player.sharedPlayer().Die(null, false);
			JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetEndGameWay((int)EndlessGameEndGameWay.KILLED_BY_MONSTER);
		}
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
	}
	/// <summary>
	/// 屏幕抖动
	/// </summary>
	public void ScreenShake()
	{
		// Captured before any tween is built so the last step returns the camera exactly here.
		Vector3 offset = Camera.main.transform.localPosition;
		Sequence mySequence = new Sequence(new SequenceParms().Loops(1));
		// Each target is computed from the camera position read while the sequence is built, so
		// the four steps are shrinking offsets around the start: (+0.233,+0.233), (−0.2,+0.2),
		// (+0.175,−0.175), (−0.156,−0.156).
		mySequence.Append(HOTween.To(Camera.main.transform, 1f / 3f * CameraShakeTime, new TweenParms().Prop("localPosition", new Vector3(Camera.main.transform.localPosition.x + CameraShakeOffset / 3f, Camera.main.transform.localPosition.y + CameraShakeOffset / 3f, Camera.main.transform.localPosition.z)).Ease(EaseType.EaseOutBack)));
		mySequence.Append(HOTween.To(Camera.main.transform, 0.28571427f * CameraShakeTime, new TweenParms().Prop("localPosition", new Vector3(Camera.main.transform.localPosition.x - 0.2f, Camera.main.transform.localPosition.y + 0.2f, Camera.main.transform.localPosition.z)).Ease(EaseType.EaseOutBack)));
		mySequence.Append(HOTween.To(Camera.main.transform, 0.25f * CameraShakeTime, new TweenParms().Prop("localPosition", new Vector3(Camera.main.transform.localPosition.x + 0.175f, Camera.main.transform.localPosition.y - 0.175f, Camera.main.transform.localPosition.z)).Ease(EaseType.EaseOutBack)));
		mySequence.Append(HOTween.To(Camera.main.transform, 0.2222222f * CameraShakeTime, new TweenParms().Prop("localPosition", new Vector3(Camera.main.transform.localPosition.x - 0.15555555f, Camera.main.transform.localPosition.y - 0.15555555f, Camera.main.transform.localPosition.z)).Ease(EaseType.EaseOutBack)));
		mySequence.Append(HOTween.To(Camera.main.transform, 0.2f * CameraShakeTime, new TweenParms().Prop("localPosition", offset).Ease(EaseType.EaseOutBack)));
		mySequence.Play();
	}
	
	/// <summary>
	/// Cure1 and Cure2 have the same body; two names let subBlood stop one timer without stopping
	/// the other.
	/// </summary>
	private IEnumerator Cure1()
	{
		yield return new WaitForSeconds(waitToCureTime);
		addBlood();
	}
	private IEnumerator Cure2()
	{
		yield return new WaitForSeconds(waitToCureTime);
		addBlood();
	}
		
	/// <summary>
	/// Adds singeEnergy and caps at maxEnergy: with 97 and 5 the sum 102 passes the check (&gt; 99)
	/// and becomes 100. It also plays the pickup particle and sound and records the pickup.
	/// </summary>
	public void addEnegy()
	{
		
		Energy += singeEnergy;
		if (Energy > maxEnergy - 1)
		{
			Energy = maxEnergy;
		}
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
		Player.sharedPlayer().particleActiveManager.CreatePlayerPickEnergy(1f);
		JinxAudioService.AudioService.PlaytAudioInterrupted("GetEnergy", 0.3f);
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().PickEnergy();
	}
	
	/// <summary>
	/// Same cap as addEnegy but without the pickup effects or statistics.
	/// </summary>
	public void addEnegyByKillMonster(int amount)
	{
		
		Energy += amount;
		if (Energy > maxEnergy - 1)
		{
			Energy = maxEnergy;
		}
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
	}
	
	public void addEnegyByKillMonster()
	{
		
		Energy += killMonsterReturnEnegy;
		if (Energy > maxEnergy - 1)
		{
			Energy = maxEnergy;
		}
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
	}
	
	public int getEnergy()
	{
		return Energy;
	}
	
	public void useEnergy(int cost)
	{
		// Deducts when the cost is at most the current energy; a larger one only logs an error.
		if (cost <= Energy)
		{
			Energy -= cost;
		}
		else if (cost > Energy)
		{
			Debug.LogError("out of enerfy");
		}
		// Posted even when the cost was refused, so the UI refreshes either way.
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
	}
	
	void Awake()
	{
		MaxScore = getMaxScore();
		MaxKilledMonsterCount = GetMaxKilledMonsterCount();
	}
	
	public void addKilledMonsterCount()
	{
		NotificationCenter.DefaultCenter.PostNotification(this, JinXNotificationConstant.SHOW_NORMAL_KILL);
		// Rereads the stored best on every kill. Once the run passes it, each later kill also
		// exceeds it, so it is saved and SHOW_BEST_KILL is posted on every kill from then on: with
		// a stored best of 10, kills 11, 12 and so on each save and post.
		MaxKilledMonsterCount = GetMaxKilledMonsterCount();
		KilledMonsterCount ++;
		if (KilledMonsterCount > MaxKilledMonsterCount)
		{
			MaxKilledMonsterCount = KilledMonsterCount;
			SetMaxKilledMonsterCount(MaxKilledMonsterCount);
			NotificationCenter.DefaultCenter.PostNotification(this, JinXNotificationConstant.SHOW_BEST_KILL);
		}
		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_PLAYING_UI_REFRESH);
	}
	
	/// <summary>
	/// Batch variant that uses the cached best and posts no notifications, so this call alone does
	/// not refresh the UI.
	/// </summary>
	public void addKilledMonsterCount(int Count)
	{
		KilledMonsterCount += Count;
		if (KilledMonsterCount > MaxKilledMonsterCount)
		{
			MaxKilledMonsterCount = KilledMonsterCount;
			SetMaxKilledMonsterCount(MaxKilledMonsterCount);
		}

	}

	public void SetMaxKilledMonsterCount(int Count)
	{
        PreviewLabs.PlayerPrefs.SetInt(GAME_DATA_BESTKILLCOUNT, Count);

	}
	public void SetBestScore(int score)
	{
        PreviewLabs.PlayerPrefs.SetInt(GAME_DATA_BESTSCORE, score);
	}
	
	public int GetMaxKilledMonsterCount()
	{
        // A missing key is created as 0, so the first read returns 0 and later reads find the key.
        if (!PreviewLabs.PlayerPrefs.HasKey(GAME_DATA_BESTKILLCOUNT))
        {
            PreviewLabs.PlayerPrefs.SetInt(GAME_DATA_BESTKILLCOUNT, 0);
        }
        return PreviewLabs.PlayerPrefs.GetInt(GAME_DATA_BESTKILLCOUNT);
	}
	
	public int getMaxScore()
	{
        if (!PreviewLabs.PlayerPrefs.HasKey(GAME_DATA_BESTSCORE))
        {
            PreviewLabs.PlayerPrefs.SetInt(GAME_DATA_BESTSCORE, 0);
        }
        return PreviewLabs.PlayerPrefs.GetInt(GAME_DATA_BESTSCORE);

	}
	
	public void addScore()
	{
		Score ++;
		// Saved on every point past the best, so storage follows the record as it rises during the
		// run.
		if (Score > MaxScore)
		{
			MaxScore = Score;
			SetBestScore(MaxScore);
		}
	}
	
	public void addScore(int points)
	{
		Score += points;
		if (Score > MaxScore)
		{
			MaxScore = Score;
			SetBestScore(MaxScore);
		}
	}
	
	public int getKilledMonsterCount()
	{
		return KilledMonsterCount;
	}
	
	public int getScore()
	{
		return Score;
	}
}
