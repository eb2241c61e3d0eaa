/*
 * Drives a boss Animator from notifications. Each handler queues a flag and jumps straight to a
 * clip. Each frame, Update scales the animator speed by the player's clock. When the base layer
 * sits in the empty state, Update copies the queued flags into animator bools and clears them.
 * While the player is paused, Update returns early so the speed stays frozen, unless the result
 * screen has appeared.
 */
using UnityEngine;

public class BossSwitchLaneAnimation : MonoBehaviour {
	
	/// <summary>
	/// 动画状态机
	/// </summary>
	private Animator animator;
	
	/// <summary>
	/// 已被攻击标志位
	/// </summary>
	private bool goBeattacked = false;
	
	/// <summary>
	/// 显示标志位
	/// </summary>
	private bool goShow = false;
	
	/// <summary>
	/// 死亡标志位
	/// </summary>
	private bool goDie = false;
	
	/// <summary>
	/// 入场标志位
	/// </summary>
	private bool goEntry = false;
	
	/// <summary>
	/// 逃跑标志位
	/// </summary>
	private bool goEscape = false;

	/// <summary>
	/// 是否已显示在UI上的标志位
	/// </summary>
	private bool inUI = false;
	
	/// <summary>
	/// 是否随机播放左入右出动画
	/// </summary>
	public bool randomLeftRightAnim = false;
	
	/// <summary>
	/// 用于暂停游戏时恢复的备份动画速度
	/// </summary>
	private float speedBackup = 0f;
	
	/// <summary>
	/// 获得胜利后，结算脚本的引用
	/// </summary>
	private ResultControl resultScript = null;
	
	/// <summary>
	/// 是否在结算页面的标志位
	/// </summary>
	private bool isResult = false;

	/// <summary>
	/// The animator is cached in Awake because every later method, including the notification
	/// handlers, uses it.
	/// </summary>
	void Awake(){
		//注册暂停和返回时的监听
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_PAUSE_GAME);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_RETURN_GAME);
		
		//注册不同状态下的通知监听
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.BOSS_INGAME_ON_BEATTACKED);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.BOSS_INGAME_ON_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.BOSS_INGAME_ON_DIE);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.BOSS_INGAME_ON_ENTRY);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.BOSS_INGAME_ON_ESCAPE);
		
		//获取动画机，并备份动画机速度
		animator = GetComponent<Animator>();
		// Keeps the authored speed so it can be rescaled each frame; for example, 1.2 with
		// clockScale 0.5 gives 0.6.
		speedBackup = animator.speed;
	}

	// Use this for initialization
	void Start () {
	
		//如果玩家不为空，获取结算脚本的引用
		if(Player.sharedPlayer() != null){
			// ResultControl is looked up only when a player exists. Otherwise resultScript stays
			// null and the result-screen latch in Update never sets.
			GameObject resultObject = GameObject.Find("ResultControl");
			if(resultObject != null){
				
				resultScript = resultObject.GetComponent<ResultControl>();
			}
		}
				
	}
	
	// Update is called once per frame
	void Update () {
		
		//如果进入了结算页面
		if(resultScript != null && resultScript.enabled == true && !isResult){
			//将暂停改为true，防止暂停时动画有问题
			isResult = true;
		}
		
		//判断是否暂停
		bool isPause = false;
		// Once isResult is latched true it never resets, so after the result screen appears, a
		// paused player no longer stops this update.
		if(!isResult && Player.sharedPlayer() != null && Player.sharedPlayer().isPause){
		//判断条件：是暂停状态，并且不在结算页面
			isPause = true;
		}
		
		//如果玩家不为空，且在暂停状态，则返回
		if(Player.sharedPlayer() != null && isPause){
			// Returning here leaves animator.speed as it was, and any queued flags wait until the
			// pause ends.
			return;
		}
		
		//同步动画状态机的播放速度为游戏时钟的速度
		if(Player.sharedPlayer() != null){
			animator.speed = speedBackup*Player.sharedPlayer().clockScale;
		}else{
			// Without a player there is no clock, so speedBackup is ignored and the speed is
			// forced to 1.
			animator.speed = 1f;
		}
		
		// Layer 0 is the base layer; its state hash is compared against hashes of full "Base
		// Layer.x" paths below.
		AnimatorStateInfo animationState = animator.GetCurrentAnimatorStateInfo(0);
		
		//当在空动画，即没有其他动画进行时，为动画机的bool量赋值
		if(animationState.nameHash == Animator.StringToHash("Base Layer.empty")){
		//在动画机里的bool量，决定了进入这个状态的转移过程
			animator.SetBool("GoShow",goShow);
			animator.SetBool("GoBeattacked",goBeattacked);
			animator.SetBool("GoDie",goDie);
			animator.SetBool("GoEntry",goEntry);
			animator.SetBool("GoEscape",goEscape);
			
			//为相应的bool量赋初值
			goBeattacked = false;
			// Clearing after copying makes each notification request one transition. Flags set
			// while another state plays wait until the animator is back in empty.
			goShow = false;
			goDie = false;
			goEntry = false;
			goEscape = false;
		}

		//如果处于不同动画状态，将相应的bool量设为false，防止循环播放
		//因为转移条件需要用到“退出时间”，某一动画状态下某一bool量为true的情况会让此动画循环播放
		//如进入搜索动画状态后，GoEntry仍为true，且动画时间小于1，则会让动画重复播放
		
		//在显示动画状态里，设置GoShow为false
		if(animationState.nameHash == Animator.StringToHash("Base Layer.show")){
			animator.SetBool("GoShow",false);
		}
		
		//在死亡动画状态里，设置GoDie为false
		if(animationState.nameHash == Animator.StringToHash("Base Layer.die")){
			animator.SetBool("GoDie",false);
		}
	
		//在下落动画状态里，设置GoBeAttacked为false
		if(animationState.nameHash == Animator.StringToHash("Base Layer.beattacked")){
			animator.SetBool("GoBeattacked",false);
		}
		
		//在搜索动画状态里，设置GoEntry为false
		if(animationState.nameHash == Animator.StringToHash("Base Layer.entry")){
			animator.SetBool("GoEntry",false);
		}
		
		//在逃跑动画状态里，设置GoEscape为false
		if(animationState.nameHash == Animator.StringToHash("Base Layer.escape")){
			animator.SetBool("GoEscape",false);
		}
	}
	private void onShow(){
		// A disabled component ignores the notification, so nothing is queued.
		if(!enabled){
			return;
		}
		
		goShow = true;
		// Random.Range with int bounds excludes the upper bound, so this picks show1 or show2.
		int whichShow = Random.Range(1,3);
		animator.Play("show" + whichShow);
		
	}

	private void onBossDie(){
		if(!enabled){
			return;
		}
		
		goDie = true;
		animator.Play("die");
	}
	
	
	private void onBeattacked(){
		if(!enabled){
			return;
		}
		
		goBeattacked = true;
		// Picks beattacked1, beattacked2 or beattacked3.
		int whichBeattacked = Random.Range(1,4);
		animator.Play("beattacked"+ whichBeattacked);
		
	}
	
	
	private void onEntry(){
		if(!enabled){
			return;
		}
		
		goEntry = true;
		animator.Play("entry");	
	}
	
	private void onEscape(){
		if(!enabled){
			return;
		}
		
		goEscape = true;
		animator.Play("escape");	
	}
	
	/// <summary>
	/// A speed of zero freezes the animator. Update's pause return keeps it from being overwritten
	/// while paused.
	/// </summary>
	private void PauseGame(){
		animator.speed = 0;
	}
	
	private void ReturnGame(){
		// Restores the clock-scaled speed at once rather than on the next Update.
		animator.speed = speedBackup*Player.sharedPlayer().clockScale;
	}
}
