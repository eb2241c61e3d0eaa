/*
 * Holds a set of string keys, one per public static field, that code reads through the class name
 * without creating an instance. The keys are grouped by screen or subsystem (market, home, medical
 * box, tail, pet, events, mail, tasks, payment callbacks, and many in-game states), with show/hide
 * and success/fail pairs usually placed side by side. Each key is a plain string, so two places
 * agree on a key only when the text matches exactly, and under the default string comparison
 * letter case counts. The fields are static but not readonly, so any code can reassign one at
 * runtime, and every later read then sees the new text. Start and Update have empty bodies, so
 * attaching this component to a GameObject adds no behaviour of its own.
 */
using UnityEngine;

/// <summary>
/// Deriving from MonoBehaviour lets the class sit on a GameObject, but every field below is static.
/// There is one shared copy per type, not per attached instance, and it is filled by the field
/// initializers when the type is first used.
/// </summary>
public class NotificationConstant : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//显示
	public static string UI_SHOW_CLICK_EFFECT = "ShowClickEffect";

	/// <summary>
	/// The touch key is separate from the click key above it. A check for one text does not match
	/// the other, even though both end in "Effect".
	/// </summary>
	public static string UI_SHOW_TOUCH_EFFECT = "ShowTouchEffect";

	//通知医疗相传，动态加载医疗相关
	public static string UI_TOOL_ACTIVE_CONTROLER = "ToolActiveControler";

	//通知首页，动态加载
	public static string UI_HOME_ACTIVE_CONTROLER = "HomeActiveControler";

	//通知尾巴，动态加载
	public static string UI_TAIL_ACTIVE_CONTROLER = "TailActiveControler";

	//通知商城/商店页管理监听开关
	public static string UI_MARKET_GUIDE_ACTIVE_CONTROLER = "MarketGuideActiveControler";

	/// <summary>
	/// The coin, diamond and stamina keys follow the guide key's pattern
	/// "Market...ActiveControler". The stored text keeps the spelling "Controler", and matching is
	/// done on that text, not on the field name.
	/// </summary>
	public static string UI_MARKET_COIN_ACTIVE_CONTROLER = "MarketCoinActiveControler";

	public static string UI_MARKET_DIAMOND_ACTIVE_CONTROLER = "MarketDiamondActiveControler";

	public static string UI_MARKET_STAMINA_ACTIVE_CONTROLER = "MarketStaminaActiveControler";
	
	//商城/商店规则显示
	public static string UI_MARKET_COIN_SHOW = "MarketCoinShow";

	/// <summary>
	/// Each market Show key has a Hide partner whose text differs only in the last word. For
	/// example, "MarketCoinShow" becomes "MarketCoinHide".
	/// </summary>
	public static string UI_MARKET_COIN_HIDE = "MarketCoinHide";

	public static string UI_MARKET_DIAMOND_SHOW = "MarketDiamondShow";

	public static string UI_MARKET_DIAMOND_HIDE = "MarketDiamondHide";

	public static string UI_MARKET_WATER_SHOW = "MarketWaterShow";

	public static string UI_MARKET_WATER_HIDE = "MarketWaterHide";	

	public static string UI_MARKET_CARD_SHOW = "MarketCardShow";

	public static string UI_MARKET_CARD_HIDE = "MarketCardHide";

	public static string UI_MARKET_PET_SHOW = "MarketPetShow";

	public static string UI_MARKET_PET_HIDE = "MarketPetHide";

	public static string UI_MARKET_GUIDE_SHOW = "MarketGuideShow";

	public static string UI_MARKET_GUIDE_HIDE = "MarketGuideHide";

	/// <summary>
	/// Unlike the show/hide pairs around it, the pet refresh key stands alone, with no matching
	/// hide text.
	/// </summary>
	public static string UI_MARKET_PET_REFRESH = "MarketPetRefresh";
  
	//商城随机卡片钻石价格探测等
	public static string UI_MARKET_CARD_COST_DIAMOND_SOLO = "CardCostDiamondSolo";    //单抽
	
	/// <summary>
	/// The solo and five-draw keys share the prefix "CardCostDiamond", but the failure key is only
	/// "CardCostFail". A check on that prefix would match the first two and miss the failure key.
	/// </summary>
	public static string UI_MARKET_CARD_COST_DIAMOND_FIVE = "CardCostDiamondFive";   //5抽

	public static string UI_MARKET_CARD_COST_DIAMOND_FAIL = "CardCostFail";	//抽卡失败

	//每日福利
	public static string UI_MARKET_CARD_DAILY_WELFARE = "CheckCardDailyWelFare";

	/// <summary>
	/// The stamina purchase result comes as two keys, "MarketStaminaSuccess" and
	/// "MarketStaminaFail". A caller must pick one of the two texts exactly.
	/// </summary>
	public static string UI_MARKET_STAMINA_SUCCESS = "MarketStaminaSuccess";

	public static string UI_MARKET_STAMINA_FAIL = "MarketStaminaFail";	

	/// <summary>
	/// The coin payment results use the word "Pay" in the text ("MarketCoinPaySuccess"), which the
	/// stamina keys above do not.
	/// </summary>
	public static string UI_MARKET_COIN_PAY_SUCCESS = "MarketCoinPaySuccess";

	public static string UI_MARKET_COIN_PAY_FAIL = "MarketCoinPayFail";

	//首页
	
	public static string UI_HOME_ACTIVE_SHOW = "HomeActiveShow";

	/// <summary>
	/// The home pair ends in "Close" rather than "Hide", so "HomeActiveShow" and "HomeActiveClose"
	/// are the two texts to match.
	/// </summary>
	public static string UI_HOME_ACTIVE_CLOSE = "HomeActiveClose";

	//首页，战队选择

	public static string UI_TEAM_LIST_SHOW = "TeamListShow";

	public static string UI_TEAM_LIST_HIDE = "TeamListHide";

	/// <summary>
	/// "TeamListHidePushMap" begins with the full text of "TeamListHide". Only an exact comparison
	/// keeps the two apart; a starts-with test on "TeamListHide" would match both.
	/// </summary>
	public static string UI_TEAM_LIST_HIDE_PUSH_MAP = "TeamListHidePushMap";
    //首页分数倍数详情按钮点击
    
    public static string UI_SCORE_MULTIPLE_DETAIL_SHOW = "ScoreMultipleDetailShow";

    
    /// <summary>
    /// These refresh keys put the verb first ("RefreshPetButton"), while the field names put it
    /// last. Copy the value, not a form built from the field name.
    /// </summary>
    public static string UI_PET_BUTTON_REFRESH = "RefreshPetButton";

    public static string UI_SIDE_BUTTON_REFRESH = "RefreshSideButton";

    public static string UI_BADGE_BUTTON_REFRESH = "RefreshBadgeButton";

	public static string UI_GET_CARD_BUTTON_REFRESH = "RefreshGetCardButton";

    //首页，规则界面刷新
    public static string UI_EQUIPED_TAIL_AND_PET_REFRESH = "RefreshEquipedTailAndPet";

    /// <summary>
    /// The stored text is "CheckGiveEventMileStonePrize" and contains no word for the "CLOSE" in
    /// the field name. Only the text is what gets compared.
    /// </summary>
    public static string UI_GIVE_CLOSE_EVENT_MILESTONE_PRIZE = "CheckGiveEventMileStonePrize";

	//首页，系统邮件消息红点检测
	public static string UI_HOME_SYSTEM_MAIL_SHOW = "CheckIsPushMail";

	//开始界面显示/隐藏
	public static string UI_START_SHOW = "StartShow";

	/// <summary>
	/// Start screen pair: "StartShow" and "StartHide".
	/// </summary>
	public static string UI_START_HIDE = "StartHide";


	//排行榜
	//打开排行榜分页
	public static string UI_RANK_SHOW = "RankShow";

	/// <summary>
	/// Rank pair: "RankShow" and "RankHide".
	/// </summary>
	public static string UI_RANK_HIDE = "RankHide";

	//医疗箱显示/隐藏
	public static string UI_TOOL_SHOW = "ToolShow";

	/// <summary>
	/// Medical box pair: "ToolShow" and "ToolHide". The upgrade pair below adds "Upgrade" between
	/// the two words.
	/// </summary>
	public static string UI_TOOL_HIDE = "ToolHide";


	//医疗箱升级显示/隐藏
	public static string UI_TOOL_UPGRADE_SHOW = "ToolUpgradeShow";

	public static string UI_TOOL_UPGRADE_HIDE = "ToolUpgradeHide";

	public static string UI_TOOL_SELF_RENEWAL = "ToolSelfRenewal";	//etc 医疗箱购买成功，主页刷新一次

	//医疗箱钻石购买结果返回
	public static string IO_TOOL_DIAMOND_BUY_SUCCESS = "ToolDiamondBuySuccess";
	
	/// <summary>
	/// The IO_ prefix appears only in the field names. The texts begin with "Tool", like the UI_
	/// keys around them.
	/// </summary>
	public static string IO_TOOL_DIAMOND_BUY_FAIL = "ToolDiamondBuyFail";

	//医疗箱升级结果返回
	public static string MI_TOOL_UPGRADE_SUCCESS = "MiDaShiToolUpGradeSuccess";
	
	/// <summary>
	/// The upgrade results end in "Success" and "Failed", while many other result keys here end in
	/// "Fail". Each result needs its own exact text.
	/// </summary>
	public static string MI_TOOL_UPGRADE_FAILED = "MiDaShiToolUpGradeFailed";

	//医疗箱Id
	public static string TOOL_ID = "TOOL_ID";

	//点击开始游戏，向地图界面推送数据
	public static string START_GAME_PUSH_MAP = "StartGamePushMap";

	//返回上一页
	public static string UI_RETURN_LAST_PAGE = "ReturnLastPage";

	//主页面显示/隐藏小人界面
	public static string UI_SHOW_PLAYER_PANEL = "ShowPlayerPanel";

	/// <summary>
	/// Show and hide for the player panel put the verb first: "ShowPlayerPanel" and
	/// "HidePlayerPanel".
	/// </summary>
	public static string UI_HIDE_PLAYER_PANEL = "HidePlayerPanel";

    // 隐藏所有Panel
    public static string UI_HIDE_ALL_PLAYER_PANEL = "HideAllPlayerPanel";

	//进化升级刷新
	public static string UI_REFRESH_UPGRADE_PRICE = "RefreshUpgradePrice";

    /// <summary>
    /// The stored text is "UpgradeCanel". A comparison against any other spelling does not match
    /// this key.
    /// </summary>
    public static string UI_UPGRADE_CANCEL = "UpgradeCanel";

	//进化页面显示/隐藏
	public static string UI_EVOLUTION_LIST_SHOW = "EvolutionListShow";

	//进化大卡片刷新
	public static string UI_REFRESH_EVOLUTION_BIG_CARD = "RefreshEvolutionBigCard";

	//进化卡片列表刷新
	public static string UI_REFRESH_EVOLUTION_LIST = "EvolutionListRefresh";

	//小人进化图鉴界面显示/隐藏
	public static string UI_PLAYER_BOOK_ACTIVE_SHOW = "PlayerBookActiveShow";

	/// <summary>
	/// This hide text starts with a lower-case "p" ("playerBookActiveHide"), while its show partner
	/// starts with "P". Under case-sensitive comparison they differ by more than the last word.
	/// </summary>
	public static string UI_PLAYER_BOOK_ACTIVE_HIDE = "playerBookActiveHide";



	//尾巴控制器，动态加载尾巴相关界面
	public static string UI_TAIL_ACTIVE_SHOW = "TailActiveShow";

	/// <summary>
	/// Tail controller pair: "TailActiveShow" and "TailActiveHide".
	/// </summary>
	public static string UI_TAIL_ACTIVE_HIDE = "TailActiveHide";


	//尾巴钻石购买
	public static string UI_TAIL_DIAMONDE_BUY_SUCCESS = "TailDiamondBuySuccess";

	/// <summary>
	/// The field names spell "DIAMONDE", but the texts read "TailDiamondBuySuccess" and
	/// "TailDiamondBuyFail".
	/// </summary>
	public static string UI_TAIL_DIAMONDE_BUY_FAIL = "TailDiamondBuyFail";

	//尾巴升级Success, 提前通知SetTailInformation
	public static string UI_TAIL_DIAMONDE_UPGRADE_SUCCESS = "TailDiamondUpgradeSuccess";

	//尾巴升级Fail
	public static string UI_TAIL_DIAMONDE_UPGRADE_FAIL = "TailDiamondUpgradeFail";


   //宠物--------------------
    //宠物控制器，动态加载宠物界面
    public static string UI_PET_ACTIVE_SHOW = "PetActiveShow";

    /// <summary>
    /// Pet controller pair: "PetActiveShow" and "PetActiveHide".
    /// </summary>
    public static string UI_PET_ACTIVE_HIDE = "PetActiveHide";

    //刷新选中宠物界面信息
    public static string UI_PET_REFRESH_INFO = "RefreshPetInformation";

    //刷新宠物背包
    public static string UI_PET_REFRESH_BAG = "RefreshPetBag";

    //小人进化图鉴界面显示
    public static string UI_PET_BOOK_ACTIVE_SHOW = "PetBookActiveShow";


    //宠物微宠付费通知
    public static string UI_PET_UPGRADE_DIAMINDE_PAY_SUCCESS = "PetUpgradeDiamondPaySuccess";

    /// <summary>
    /// The field names spell "DIAMINDE", but the texts read "PetUpgradeDiamondPaySuccess" and
    /// "PetUpgradeDiamondPayFail".
    /// </summary>
    public static string UI_PET_UPGRADE_DIAMINDE_PAY_FAIL = "PetUpgradeDiamondPayFail";

    //挑战球付费
    public static string UI_CHALLANGE_BALL_DIAMINDE_PAY_SUCCESS = "ChallageBallDiamondPaySuccess";

    /// <summary>
    /// The texts start with "ChallageBall", which differs from the "CHALLANGE" in the field names
    /// and from "Challange" in later keys. Only this exact text matches.
    /// </summary>
    public static string UI_CHALLANGE_BALL_DIAMINDE_PAY_FAIL = "ChallageBallDiamondPayFail";

    //抽卡
    public static string UI_PET_DIAMOND_SUCCESS = "PetDiamondSoloSuccess";
    /// <summary>
    /// The draw result texts include "Solo" ("PetDiamondSoloSuccess", "PetDiamondSoloFail"), which
    /// the field names leave out.
    /// </summary>
    public static string UI_PET_DIAMOND_FAIL = "PetDiamondSoloFail";



	//活动界面，控制器，负责加载活动相关界面
	public static string UI_EVENT_ACTIVE_SHOW = "EventActiveShow";

	/// <summary>
	/// Event controller pair: "EventActiveShow" and "EventActiveHide".
	/// </summary>
	public static string UI_EVENT_ACTIVE_HIDE = "EventActiveHide";

	//活动图标处触控，跳转到活动详情
	public static string UI_GO_TO_EVENT_DETAIL = "GoToEventDetail";

	//活动大界面，左侧活动详情显示/隐藏
	public static string UI_EVENT_DETAIL_SHOW = "EventDetailShow";

	/// <summary>
	/// Event detail pair: "EventDetailShow" and "EventDetailHide". It is distinct from
	/// "GoToEventDetail" above.
	/// </summary>
	public static string UI_EVENT_DETAIL_HIDE = "EventDetailHide";

	//活动大界面右侧战队挑战分页数据刷新
	public static string UI_EVENT_DETAIL_REFRESH_TEAMBOX = "RefreshTeamBox";

    //推图界面战队盒子数据刷新(活动相关界面中也会用到)
    public static string UI_PUSH_MAP_REFRESH_TEAMBOX = "RefreshTeamBoxPushMap";

	//活动大界面左侧Milestone奖励更新
	public static string UI_EVENT_DETAIL_REFRESH_MILESTONE_MARK = "RefreshMilestoneMark";

	//活动展示页
	public static string UI_EVENT_DETAIL_OPEN_PREGO = "PreGoShow";

	//活动排行榜页
	public static string UI_EVENT_RANK_PANEL_SHOW = "EventRankPanelShow";

	/// <summary>
	/// Event rank panel pair: "EventRankPanelShow" and "EventRankPanelHide".
	/// </summary>
	public static string UI_EVENT_RANK_PANEL_HIDE = "EventRankPanelHide";


	//系统公告显示（用于游戏内外）
	public static string UI_SYSTEM_ANNOUNCEMENT_SHOW = "SystemAnnouncementShow";



	//邮件控制器，动态加载邮件相关界面
	public static string UI_MAIL_ACTIVE_SHOW = "MailPanelShow";

	/// <summary>
	/// The mail field names say ACTIVE, but the texts are "MailPanelShow" and "MailPanelHide".
	/// </summary>
	public static string UI_MAIL_ACTIVE_HIDE = "MailPanelHide";

	//好友邮件分页刷新
	public static string UI_REFRESH_FRIEND_MAIL_LIST = "RefreshFriendMails";

	//系统邮件分页刷新
	public static string UI_REFRESH_SYSTEM_MAIL_LIST = "RefreshSystemMails";

	//任务界面，控制器，负责加载任务相关界面
	public static string UI_TASK_PANEL_SHOW = "TaskPanelShow";

	/// <summary>
	/// The hide key here is "TaskPanelCoinShortageHide", not the plain show text with "Show"
	/// swapped for "Hide".
	/// </summary>
	public static string UI_TASK_PANEL_COIN_SHORTAGE_HIDE = "TaskPanelCoinShortageHide";

	//日常任务分页刷新
	public static string UI_REFRESH_DAILY_TASK_LIST = "RefreshDailyTasks";

	//主线任务分页刷新
	public static string UI_REFRESH_MAIN_TASK_LIST = "RefreshMainTasks";

    //徽章界面显示
    public static string UI_BADGE_PANEL_SHOW = "BadgePanelShow";

    //徽章界面隐藏
    public static string UI_BADGE_PANEL_HIDE = "BadgePanelHide";

	//地图界面徽章隐藏
	public static string UI_BADGE_PANEL_HIDE_PUSH_MAP = "BadageHideInPushMap";

    //徽章进阶界面显示
    public static string UI_UPDATE_BADGE_PAGE_SHOW = "UpdateBadgeLevelPageShow";

    //徽章进阶界面隐藏
    public static string UI_UPDATE_BADGE_PAGE_HIDE = "UpdateBadgeLevelPageHide";

    //挑战点击任务栏隐藏界面
    public static string UI_START_CHALLANGE = "StartChallange";

    //显示挑战球
    public static string UI_SHOW_CHALLANGE_BALL = "ShowChallangeBall";

    //领取奖励显示
    public static string UI_GET_REWARD_PANEL_SHOW = "GetRewardPanelShow";

    //领取奖励显示--事件相关奖励icon为两个icon覆盖时用这个消息
    public static string UI_GET_REWARD_PANEL_SHOW_FORCE_GIFT_DOUBLE = "GetRewardPanelShowForceGiftDouble";

    //领取奖励显示--事件相关奖励icon为两个icon覆盖时用这个消息
    public static string UI_GET_REWARD_PANEL_SHOW_FORCE_GIFT_SINGLE = "GetRewardPanelShowForceGiftSingle";

    //任务大按钮显示
    public static string UI_TASK_BIG_ICON_SHOW = "TaskBigIconShow";

    /// <summary>
    /// The task icon show key is "TaskBigIconShow", but this hide key is "TaskIconHide", without
    /// "Big".
    /// </summary>
    public static string UI_TASK_ICON_HIDE = "TaskIconHide";

    public static string UI_TASK_BOOK_TIP_REFRESH = "TaskBookTipRefresh";                  //单词书小提示刷新

    /// <summary>
    /// The stop key "TaskBookTipSequenceStop" pairs by text with "TaskBookTipSequencePlay", which
    /// is kept in TASK_BOOK_TIP_SEQUENCE_PLAY further down.
    /// </summary>
    public static string UI_TASK_BOOK_SEQUENCE_STOP = "TaskBookTipSequenceStop";


    //隐藏侧边按钮/面板
    public static string  UI_SIDE_PANEL_HIDE = "hideSidePanel";


	//签到界面显示
    public static string UI_SIGN_IN_PAGE_SHOW = "SignInPageShow";
    //签到界面隐藏
    public static string UI_SIGN_IN_PAGE_HIDE = "SignInPageHide";

    //签到界面显示
    public static string UI_SIGN_IN_PRIZE_SHOW = "SignInPrizeShow";

    //通用菊花盘控制消息
    public static string UI_LOADING_JUHUA_PANEL_SHOW = "LoadingPnaelShow";

    /// <summary>
    /// The loading pair stores "LoadingPnaelShow" and "LoadingPnaelHide". Matching code must use
    /// this exact spelling.
    /// </summary>
    public static string UI_LOADING_JUHUA_PANEL_HIDE = "LoadingPnaelHide";



    //设置界面显示/隐藏

    public static string UI_SETTING_PANEL_SHOW = "SettingPanelShow";

    /// <summary>
    /// Settings panel pair: "SettingPanelShow" and "SettingPanelHide".
    /// </summary>
    public static string UI_SETTING_PANEL_HIDE = "SettingPanelHide";

    //音乐开关
    public static string UI_MUSIC_OPEN = "OpenMusic";

    /// <summary>
    /// Music and sound each use an open/close pair with the verb first, for example "OpenMusic" and
    /// "CloseMusic".
    /// </summary>
    public static string UI_MUSIC_CLOSE = "CloseMusic";
    //音效开关
    public static string UI_AUDIO_OPEN = "OpenAudio";

    /// <summary>
    /// The sound pair is "OpenAudio" and "CloseAudio", separate from the music pair above.
    /// </summary>
    public static string UI_AUDIO_CLOSE = "CloseAudio";


    //支付界面
    public static string UI_SHOW_PAY_SUCCESS_PANEL = "ShowPaySuccessPanel";

    //商店每日福利界面
    public static string UI_SHOW_DAILY_WELFARE_PANEL = "ShowDailyWelfarePanel";


    //货币不足弹窗提示
    public static string UI_COIN_SHORTAGE = "CoinShortage";

    public static string UI_DIAMOND_SHORTAGE = "DiamondShortage";

    /// <summary>
    /// Each currency has its own shortage key: "CoinShortage", "DiamondShortage" and
    /// "StaminaShortage".
    /// </summary>
    public static string UI_STAMINA_SHORTAGE = "StaminaShortage";


    //通用弹窗提示
    public static string UI_GENERAL_POP = "GeneralPop";

    /// <summary>
    /// "CheckHomeAllPopupFinish" sits between the two general popup keys but does not share their
    /// "GeneralPop" prefix.
    /// </summary>
    public static string UI_HOME_CHECK_ALL_POPUP_FINISH = "CheckHomeAllPopupFinish";

    //通用弹窗提示--简版
    public static string UI_GENERAL_POP_SIMPLE = "GeneralPopSimple";
	//控制弹窗调度，动态加载弹窗界面
	public static string UI_CONTROL_POP_CONTROLLER = "ControlPopController";
	
	//卡片购买界面
	public static string UI_BUY_CARD_PANEL_SHOW = "BuyCardPanelShow";
	/// <summary>
	/// Card purchase panel pair: "BuyCardPanelShow" and "BuyCardPanelHide".
	/// </summary>
	public static string UI_BUY_CARD_PANEL_HIDE = "BuyCardPanelHide";
	
	//简版弹窗通知
	public static string UI_SIMPLE_PANEL_SHOW = "SimplePanelShow";


	//复活钻石未满足时的弹窗
	public static string UI_DIAMOND_REBIRTH_DIAMOND_SHORTAGE_CHECK_PAGE_SHOW = "DiamondRebirthCheckPageShow";

	/// <summary>
	/// The hide text "DiamondRebirthCheckPageHideMidashi" has extra text after "Hide". It cannot be
	/// derived from the show key by swapping one word.
	/// </summary>
	public static string UI_DIAMOND_REBIRTH_DIAMOND_SHORTAGE_CHECK_PAGE_HIDE = "DiamondRebirthCheckPageHideMidashi";

	/// <summary>
	/// "DiamondRebirthPauseGoOn" is a third, separate key in the rebirth group.
	/// </summary>
	public static string UI_DIAMOND_REBIRTH_PAUSE_GO_ON = "DiamondRebirthPauseGoOn";

	//登出确认界面
	public static string UI_LOG_OUT_PAGE_SHOW = "LogOutPageShow";

    //点击触发编辑框
    public static string UI_GENERAL_NOTICE_SHOW = "GeneralNoticeShow";

    //游戏指引
    public static string UI_SHOW_GUIDE_FINGER_PAGE = "ShowGuideFingerPage";

    public static string UI_HIDE_GUIDE_FINGER_PAGE = "HideGuideFingerPage";

    /// <summary>
    /// The finger guide uses three keys: show page, hide page, and "StartMoveFinger".
    /// </summary>
    public static string UI_START_MOVE_FINGER = "StartMoveFinger";

    //页面之间切换指引部分字段
    public static string UI_INGAME_GUIDE_END = "InGameGuideEnd";

    //刷新货币显示
    public static string UI_REFRESH_COIN_COUNT = "RefreshCoinCount";

    /// <summary>
    /// The refresh keys for coin, diamond, stamina and tool differ only in the middle word, for
    /// example "RefreshDiamondCount".
    /// </summary>
    public static string UI_REFRESH_DIAMOND_COUNT = "RefreshDiamondCount";

    public static string UI_REFRESH_STAMINA_COUNT = "RefreshStaminaCount";

    /// <summary>
    /// "RefreshToolCount" follows the same pattern for the medical box count.
    /// </summary>
    public static string UI_REFRESH_TOOL_COUNT = "RefreshToolCount";

    //登录回调
    public static string UI_LOGIN_CALL_BACK = "LoginCallBack";

    //获取账户返回回调
    public static string UI_GET_USER_RET_CALL_BACK = "GetUserRetCallBack";

    //缓存玩家头像头部
    public static string UI_RERESH_PLAYER_ICON = "RereshPlayerIcon";

    //SDK的pay回调
    public static string UI_SDK_PAY_SUCCESS = "SDKPaySuccess";

    public static string UI_SDK_PAY_FAIL = "SDKPayFail";

    /// <summary>
    /// The SDK pay callbacks have three outcomes: "SDKPaySuccess", "SDKPayFail" and "SDKPayCancel".
    /// The cancel text is spelled "Cancel", although the field name differs.
    /// </summary>
    public static string UI_SDK_PAY_CANCLE = "SDKPayCancel";

    //设备不匹配
    public static string UI_SDK_DIF_ACCOUNT = "SDKDifferentCountShow";

    //服务器支付购买钻石成功回调
    public static string MI_SERVICE_PAY_SUCCESS = "MiServicePaySuccess";

    //服务器支付购买钻石失败回调
    public static string MI_SERVICE_PAY_FAIL = "MiServicePayFail";

	//Rebirth调用spay失败
    public static string MI_REBIRTH_SUCCESS = "RebirthPaySuccess";
    /// <summary>
    /// The rebirth results are not mirrored: success is "RebirthPaySuccess", failure is
    /// "RebirthPayFailedMiDa".
    /// </summary>
    public static string MI_REBIRTH_FAILED = "RebirthPayFailedMiDa";

    //首页和小人进化页面的切换cut
    public static string UI_PLAYERPAGE_AND_HOME = "PlayerpageAndHome";

    //推图界面页面事件
    public static string UI_PUSHMAP_NORMAL_DETAIL_SHOW = "EnterNormalDetailPanel";
    /// <summary>
    /// The hide key for the normal detail panel is "RetrunForward", which shares no word with its
    /// show key "EnterNormalDetailPanel".
    /// </summary>
    public static string UI_PUSHMAP_NORMAL_DETAIL_HIDE = "RetrunForward";
    /// <summary>
    /// "EnterUIDetailPanel" differs from the normal detail show key only in the middle word.
    /// </summary>
    public static string UI_PUSHMAP_UI_DETAIL_SHOW = "EnterUIDetailPanel";

    //进入游戏界面指引
    public static string UI_PUSHMAP_SHOW_GOTONEXT_ANIMATION = "ShowGotoNextAnimation";

    //刷新时间有关
    public static string UI_REFRESH_TIME = "RefreshTime";

    //卡牌选中由主页小人进化界面抛出
    public static string UI_CLICK_ACTIVE_FIRST_CARD = "ClickActiveFirstCard";

    //进化效果显示
    public static string UI_EFFECT_REFRESH_UPGRADE_FIRST = "EffectsRefreshUpgradeFirst";
    /// <summary>
    /// The upgrade effect runs in three stages: First, Then and Finally. Each stage has its own
    /// show key and a matching key that adds "Hide" at the end.
    /// </summary>
    public static string UI_EFFECT_REFRESH_UPGRADE_FIRST_HIDE = "EffectsRefreshUpgradeFirstHide";
    public static string UI_EFFECT_REFRESH_UPGRADE_THEN = "EffectsRefreshUpgradeThen";
    public static string UI_EFFECT_REFRESH_UPGRADE_THEN_HIDE = "EffectsRefreshUpgradeThenHide";
    /// <summary>
    /// The final stage is "EffectsRefreshUpgradeFinally" with its hide key
    /// "EffectsRefreshUpgradeFinallyHide".
    /// </summary>
    public static string UI_EFFECT_REFRESH_UPGRADE_FINALLY = "EffectsRefreshUpgradeFinally";
    public static string UI_EFFECT_REFRESH_UPGRADE_FINALLY_HIDE = "EffectsRefreshUpgradeFinallyHide";

    /// <summary>
    /// These animation keys start with "EffectRefresh" (singular), while the stage keys above start
    /// with "EffectsRefresh".
    /// </summary>
    public static string UI_EFFECT_REFRESH_UPGRADE_ANIMATION   = "EffectRefreshUpgradeAnimation";
    public static string UI_EFFECT_REFRESH_UPGRADE_ANIMATION_HIDE = "EffectRefreshUpgradeAnimationHide";

    public static string UI_EFFECT_REFRESH_SCORE = "EffectsRefreshScore";
    /// <summary>
    /// The score effect keys follow the stage pattern: "EffectsRefreshScore" plus "Hide".
    /// </summary>
    public static string UI_EFFECT_REFRESH_SCORE_HIDE = "EffectsRefreshScoreHide";

    /// <summary>
    /// The experience effect has only this refresh key, "EffectsRefreshExp", with no hide partner.
    /// </summary>
    public static string UI_EFFECT_REFRESH_EXP = "EffectsRefreshExp";

    public static string FISH_PAUSE_TIME = "FishPauseTime"; //鱼暂停的时间

    public static string UI_SHADOW_CONTROLLER = "PlayerShadowController";

    /// <summary>
    /// The text "UIInGameScoreMultiplierRefresh" does not follow the field name. Match on the text.
    /// </summary>
    public static string UI_SCORE_MULTIPLIER_CONTROLLER = "UIInGameScoreMultiplierRefresh";

    //游戏内UI元素显示专用
    public static string REFRESH_IN_GAME_CHALLENGE_COUNT = "RefreshInGameUIChallengeCount";

	public static string REFRESH_IN_GAME_MAIN_TASK_TIP_NORMAL_MODE_COUNT = "RefreshInGameUIMainTaskTipNormalModeCount";

	/// <summary>
	/// The stored text is "RefreshGameEventTargetShow". Unlike its two neighbours, it has no
	/// "InGameUI" part.
	/// </summary>
	public static string REFRESH_IN_GAME_EVENT_TARGET_PAGE_SHOW = "RefreshGameEventTargetShow";

    //指引推图界面遮罩消失
    public static string INGAME_GUIDE_PUSHMAP_COVER_SHOW = "GuidePushMapCoverShow";
    /// <summary>
    /// Guide cover pair: "GuidePushMapCoverShow" and "GuidePushMapCoverHide".
    /// </summary>
    public static string INGAME_GUIDE_PUSHMAP_COVER_HIDE = "GuidePushMapCoverHide";

    //新手指引知晓页
    public static string UI_NAVIGATION_PAGE_SHOW = "NavigationPageShow";

    /// <summary>
    /// Navigation page pair: "NavigationPageShow" and "NavigationPageHide".
    /// </summary>
    public static string UI_NAVIGATION_PAGE_HIDE = "NavigationPageHide";

    public static string UI_ON_UPGRADE_PROCESS_START = "OnUpgradeProcessStart";

    public static string UI_ON_REFRESH_UPGRADE_PREVIEW = "OnRefreshUpgradePreview";

    /// <summary>
    /// The three upgrade process keys all start with "On": "OnUpgradeProcessStart",
    /// "OnRefreshUpgradePreview" and "OnHideUpgradePreview".
    /// </summary>
    public static string UI_ON_HIDE_UPGRADE_PREVIEW = "OnHideUpgradePreview";

	//卡片相关信息
	
	//显示卡片状态
	public static string UI_CARD_MASK_SHOW = "CardMaskShow";
	
	/// <summary>
	/// Card mask pair: "CardMaskShow" and "CardMaskHide".
	/// </summary>
	public static string UI_CARD_MASK_HIDE = "CardMaskHide";
	
	public static string UI_CARD_HOOK_SHOW_CONFIRM = "CardHookShowConfirm";
	/// <summary>
	/// The hook has two show keys, one ending in "Confirm" and one in "Cancel", and both share the
	/// single hide key below.
	/// </summary>
	public static string UI_CARD_HOOK_SHOW_CANCEL = "CardHookShowCancel";
	
	public static string UI_CARD_HOOK_HIDE = "CardHookHide";
	
	public static string UI_CARD_FRAME_NORMAL_SHOW = "CardFrameNormalShow";
	/// <summary>
	/// The frame has two show keys, Normal and Update, and both share the single "CardFrameHide"
	/// key.
	/// </summary>
	public static string UI_CARD_FRAME_UPDATE_SHOW = "CardFrameUpdateShow";

	public static string UI_CARD_FRAME_HIDE = "CardFrameHide";
	
	public static string UI_CARD_HIDE_SELECT = "CardHideSelect";
	
	/// <summary>
	/// The mask control text is "CardMaskContrl", while the hook control key below is
	/// "CardHookControl".
	/// </summary>
	public static string UI_CARD_MASK_CONTROL = "CardMaskContrl";

	public static string UI_CARD_HOOK_CONTROL = "CardHookControl";
	
	//进化相关
	public static string UI_REFRESH_UPDATE_INFORMATION = "RefreshUpdateInformation";

	public static string UI_REFRESH_UPDATEPAGE_UPDATE = "RefreshUpdatepageUpdate";
	
	public static string UI_REFRESH_UPDATEPAGE_BAG = "RefreshUpdatepageBag";

    /// <summary>
    /// The field name ends in "GAG", but the text is "RefreshEvolutionBag".
    /// </summary>
    public static string UI_REFRESH_EVOLUTION_GAG = "RefreshEvolutionBag";

	/// <summary>
	/// The text "RefreshUpdatepageBagInUpgrad" begins with the full text of "RefreshUpdatepageBag"
	/// above, so only an exact comparison keeps the two apart.
	/// </summary>
	public static string UI_REFRESH_UPDATEPAGE_BAG_INDEAFUALTCARD = "RefreshUpdatepageBagInUpgrad";
	
	/// <summary>
	/// "SetIsUpgradOrTupo" starts with "Set" rather than "Refresh", unlike the other keys in this
	/// group.
	/// </summary>
	public static string UI_REFRESH_UPDATEPAGE_BAG_ISTUPO = "SetIsUpgradOrTupo";

	public static string UI_CHANGE_PLAYER_LIST_MASK_UP = "ChangePlayerListMaskUp";

	/// <summary>
	/// Player list mask pair: "ChangePlayerListMaskUp" and "ChangePlayerListMaskDown".
	/// </summary>
	public static string UI_CHANGE_PLAYER_LIST_MASK_DOWN = "ChangePlayerListMaskDown";


    //主页小人战队分数上升
    public static string UI_HOME_TEAM_SCORE_REFRESH = "HomeTeamScoreRefresh";

    /// <summary>
    /// The immediate variant adds "Immediately" after the full "HomeTeamScoreRefresh" text.
    /// </summary>
    public static string UI_HOME_TEAM_SCORE_REFRESH_IMMEDIATELY = "HomeTeamScoreRefreshImmediately";

    //刷新team界面
    public static string UI_REFRESH_TEAMPANEL = "RefreshTeamPanel";

    //刷新小人页面的PlayerList
	public static string UI_REFRESH_PLAYER_LIST = "RefreshPlayerList";

    //强制刷新屏幕(医疗箱升级后)
	public static string UI_ADJUST_SCREEN = "AdjustScreen";

	/// <summary>
	/// The stored text reads "NotifiFlyModeToNext", with "Mode" where the field name has "GUIDE".
	/// </summary>
	public static string UI_NOTIFI_FLY_GUIDE_TO_NEXT ="NotifiFlyModeToNext";


    //摄像机
    //飞行状态
	public static string STATUS_FLIGHT_STATRTER = "FlightStarter";
    
    //点击点击左右侧
	public static string TOUCH_CLICK_LEFT = "ClickLeft";

	/// <summary>
	/// The touch keys are "ClickLeft" and "ClickRight".
	/// </summary>
	public static string TOUCH_CLICK_RIGHT = "ClickRight";

    //哎小怪，前后左右怪兽攻击系统
    //通知怪兽被销毁，怪兽控制器回收怪兽
    public static string INGAME_BOSS_RECYCLE_ATTACKER = "RecycleBossAttacker"; //回收怪兽

    //玩家身位，怪兽攻击得到释放，生成子弹飞向玩家
	public static string INGAME_BOSS_ATTACKED = "BossAttacked";		//怪兽攻击者被玩家激活,怪兽开始攻击
    
	//通知玩家新的子弹对应的怪兽已经激活，同时玩家适配新的高度，怪兽地面高度也得到改变
	public static string INGAME_PLAYER_ATTACK_READY = "PlayerAttackReady";	//玩家转化攻击准备状态
	
	/// <summary>
	/// The field name has two spaces after "string", but that has no effect. The key is
	/// "ChangeBossGroundLevel".
	/// </summary>
	public static string  INGAME_BOSS_CHANGE_GROUND_LEVEL = "ChangeBossGroundLevel";

    //通知怪兽显示
    public static string INGAME_BOSS_WARNING_SHOW = "BossWarningShow";

	//玩家，高炭炭高度向怪兽靠拢型子弹
	public static string INGAME_BOSS_ATTACK_ADJUSTING_HIGHT = "PlayerAttackHigetAdjusting";




	//游戏结束，跳转到结算急性
	public static string INGAME_GOTO_RESULT = "GotoResult";


	// doublecoin attr start

	//道具倒计时，世界属性天气

	public static string INGAME_CREAT_NEW_TOOL_COUNTDOWN = "CreatNewToolCountDown";

	/// <summary>
	/// The tool timer uses these texts in turn: create a countdown, countdown over, then delete,
	/// kill, pause and play, each a separate key.
	/// </summary>
	public static string INGAME_TOOL_COUNTDOWN_OVER = "ToolCountdownOver";

	public static string INGAME_TOOL_TIMER_DELETE = "ToolTimerDelete";

	public static string INGAME_TOOL_TIMER_KILL = "ToolTimerKill";
	
	public static string INGAME_TOOL_TIMER_PAUSE = "ToolTimerPause";
	
	public static string INGAME_TOOL_TIMER_PLAY = "ToolTimerPlay";

	//通知鱼播放双倍银币雨特效
	public static string INGAME_DOUBLE_COIN_EFFECT_ON = "DoubleCoinEffectOn";

	/// <summary>
	/// The double coin effect pair: "DoubleCoinEffectOn" and "DoubleCoinEffectOff".
	/// </summary>
	public static string INGAME_DOUBLE_COIN_EFFECT_OFF = "DoubleCoinEffectOff";

	/// <summary>
	/// "KillAllTools" is a separate key from the single-timer "ToolTimerKill" above.
	/// </summary>
	public static string INGAME_KILL_ALL_TOOLS = "KillAllTools";

	//给出道具状态
	public static string TOOL_IS_PLAYERGET_INGAME = "SetToolIsPlayerselfGet";

	//doublecoin atrr end

	// 游戏初始化完成
	public static string INGAME_GAME_INIT_COMPLETE = "GameInitComplete";


	//Ui管理	暂停游戏
	public static string INGAME_PAUSE_GAME = "PauseGame";

    /// <summary>
    /// The pause group has one action key, "PauseGame", plus show/hide pairs for the pause page and
    /// the pause icon.
    /// </summary>
    public static string INGAME_PAUSE_PAGE_SHOW = "PausePageShow";

    public static string INGAME_PAUSE_PAGE_HIDE = "PausePageHide";

    public static string INGAME_PAUSE_ICON_SHOW = "PauseIconShow";

    /// <summary>
    /// Pause icon pair: "PauseIconShow" and "PauseIconHide".
    /// </summary>
    public static string INGAME_PAUSE_ICON_HIDE = "PauseIconHide";

	//挑战任务完成页面/中间checking部分页面
	public static string INGAME_CHALLENGE_PAGE_SHOW = "InGameTaskSucceedPageShow";

	/// <summary>
	/// The challenge page texts say "InGameTaskSucceedPage", not "Challenge". Match on the text.
	/// </summary>
	public static string INGAME_CHALLENGE_PAGE_HIDE = "InGameTaskSucceedPageHide";


	//游戏分数面板，跳转到救久页面
	public static string INGAME_SCORE_PANEL_SHOW = "InGameScorePanelShow";

	/// <summary>
	/// Score panel pair: "InGameScorePanelShow" and "InGameScorePanelHide".
	/// </summary>
	public static string INGAME_SCORE_PANEL_HIDE = "InGameScorePanelHide";
	
	//挑战失败的时候
	public static string INGAME_CHALLENGE_DEFEAT_PAGE_SHOW ="InGameChallengeDefeatPageShow";

	/// <summary>
	/// Challenge defeat pair: "InGameChallengeDefeatPageShow" and "InGameChallengeDefeatPageHide".
	/// </summary>
	public static string INGAME_CHALLENGE_DEFEAT_PAGE_HIDE ="InGameChallengeDefeatPageHide";
	//成功完成主线任务
	public static string INGAME_MAIN_TASK_SUCCED_PAGE_SHOW = "InGameMainTaskSucceedPageShow";


	/// <summary>
	/// The texts read "Succeed" although the field names read "SUCCED".
	/// </summary>
	public static string INGAME_MAIN_TASK_SUCCED_PAGE_HIDE = "InGameMainTaskSucceedPageHide";

	//BOSS片
	public static string BOSS_INGAME_ON_BEATTACKED = "onBeattacked";


	/// <summary>
	/// The boss keys start with a lower-case "on", as in "onShow". A comparison with "OnShow" does
	/// not match.
	/// </summary>
	public static string BOSS_INGAME_ON_SHOW = "onShow";

	/// <summary>
	/// The die key is "onBossDie", while the other boss keys leave out the word "Boss".
	/// </summary>
	public static string BOSS_INGAME_ON_DIE = "onBossDie";

	public static string BOSS_INGAME_ON_ENTRY = "onEntry";

	/// <summary>
	/// "onEscape" completes the boss set next to "onEntry".
	/// </summary>
	public static string BOSS_INGAME_ON_ESCAPE = "onEscape";

	//图形管理器部分

	//从结算页面返回游戏
	public static string INGAME_RETURN_GAME = "ReturnGame";

	//跳出海面
	public static string INGAME_EXIT_SEA = "ExitSea";

	//进入海面
	public static string INGAME_ENTER_SEA = "EnterSea";

	//到达岔路
	public static string INGAME_SKIP_TO_CHENCHUAN_PATTERN = "SkipToChenChuanPattern";

	//切换道路之间的状态
	public static string INGAME_WILL_ENTER_TUNNEL_PATTERN = "WillEnterTunnelPattern";

	//开始进入隧道
	public static string INGAME_START_TUNNEL_PATTERN = "StartTunnelPattern";

	/// <summary>
	/// The turning path keys start in lower case, for example "startOnTurningPath", unlike
	/// "StartTunnelPattern" above.
	/// </summary>
	public static string INGAME_START_ON_TURNING_PATH = "startOnTurningPath";

	public static string INGAME_FINISH_ON_TURNING_PATH = "finishOnTurningPath";

	public static string INGAME_ENTER_TURNING_STRAIGHT_START = "enterTurningStraightStart";
	
	/// <summary>
	/// The straight start and end keys differ only in their last word.
	/// </summary>
	public static string INGAME_ENTER_TURNING_STRAIGHT_END = "enterTurningStraightEnd";


	public static string INGAME_ON_SWITCH_LEFT = "onSwitchLeft";

	/// <summary>
	/// The switch keys are lower-case "on..." texts. Left and right differ only in that word.
	/// </summary>
	public static string INGAME_ON_SWITCH_RIGHT = "onSwitchRight";

	public static string INGAME_ON_SWITCH_LEFT_ATTACK = "onSwitchLeftAttack";

	/// <summary>
	/// The attack variants add "Attack" at the end, for example "onSwitchRightAttack".
	/// </summary>
	public static string INGAME_ON_SWITCH_RIGHT_ATTACK = "onSwitchRightAttack";


	public static string INGAME_ON_SWITCH_READY_ATTACK_LEFT = "onSwitchReadyAttackLeft";

	/// <summary>
	/// The ready variants put "Attack" before the side, for example "onSwitchReadyAttackRight", the
	/// reverse of the order above.
	/// </summary>
	public static string INGAME_ON_SWITCH_READY_ATTACK_RIGHT = "onSwitchReadyAttackRight";

	public static string INGAME_ON_SWITCH_BEATTACK = "onSwitchBeattack";

	public static string INGAME_ON_SWIMUP = "onSwimup";

	/// <summary>
	/// "onSwimupAttack" begins with the full "onSwimup" text, so a starts-with test on the shorter
	/// key would match both.
	/// </summary>
	public static string INGAME_ON_SWIMUP_ATTACK = "onSwimupAttack";



	//玩家是否要转换到SwimDown动作的开始，因为鱼有前后动作不可以中断，问题BUG防止
	public static string INGAME_ON_SWIMDOWN_START = "onSwimDownStart";

    //玩家遇到危机，表情，功画等等变化，游戏，GUIP图形管理，UI表情，道路
	public static string INGAME_ON_DIE = "onDie";

	/// <summary>
	/// "onDie", "onRebirth", "onHappy", "onIdle" and "onGo" all start with a lower-case "on".
	/// </summary>
	public static string INGAME_ON_REBIRTH = "onRebirth";

	public static string INGAME_ON_HAPPY = "onHappy";

	public static string INGAME_ON_IDLE = "onIdle";//onIdle

	public static string INGAME_ON_GO = "onGo";//onGo

	/// <summary>
	/// "onSwimDownEnd" pairs with "onSwimDownStart" further up.
	/// </summary>
	public static string INGAME_ON_SWIMDOWN_END = "onSwimDownEnd";

	//pattern
	public static string INGAME_ON_PATTERN_CHANGE = "OnPatternChange";
	/// <summary>
	/// The pattern keys start with an upper-case "On" ("OnPatternChange", "OnPatternWillChange"),
	/// unlike the lower-case player state keys.
	/// </summary>
	public static string INGAME_ON_PATTERN_WILL_CHANGE = "OnPatternWillChange";

	public static string INGAME_ON_SWITCH_TO_NEXT_ROAD = "OnSwitchToNextRoad";


	public static string INGAME_ON_PAUSE_OBSTACLE_MANAGER = "OnPauseObstacleManager";

	/// <summary>
	/// The obstacle manager has three keys: pause, resume and reset.
	/// </summary>
	public static string INGAME_ON_RESUME_OBSTACLE_MANAGER = "OnResumeObstacleManager";

	public static string INGAME_ON_RESET_OBSTACLE_MANAGER = "OnResetObstacleManager";

	public static string INGAME_ON_REMOVE_ROAD = "OnRemoveRoad";

	public static string INGAME_ON_REMOVE_ROAD_SPLIT_LEFT = "OnRemoveRoadSplitLeft";

	/// <summary>
	/// The split-road removal keys add "SplitLeft" or "SplitRight" after the full "OnRemoveRoad"
	/// text, so only an exact comparison tells them apart.
	/// </summary>
	public static string INGAME_ON_REMOVE_ROAD_SPLIT_RIGHT = "OnRemoveRoadSplitRight";

	//消除自动生成金币
	public static string INGAME_ON_REMOVE_AUTOGENERATED_COIN = "OnRemoveAutoGeneratedCoin";




	//表情系统

	public static string UI_ON_EXPRESSION_BLINK = "UIOnExpressionBlink";

	/// <summary>
	/// The in-game expression keys start with "OnExpression". The UI blink key above starts with
	/// "UIOnExpression" and is a separate key.
	/// </summary>
	public static string INGAME_ON_EXPRESSION_BLINK = "OnExpressionBlink";
	public static string INGAME_ON_EXPRESSION_DIE = "OnExpressionDie";
	public static string INGAME_ON_EXPRESSION_HAPPY = "OnExpressionHappy";
	/// <summary>
	/// The four expression texts are Blink, Die, Happy and Normal.
	/// </summary>
	public static string INGAME_ON_EXPRESSION_NORMAL = "OnExpressionNormal";




	public static string INGAME_ON_SHOW_NORMAL_SKYBOX = "ShowNormalSkybox";
	/// <summary>
	/// Skybox pair: "ShowNormalSkybox" and "ShowTunnelSkybox". Both are show keys, and neither has
	/// a hide partner.
	/// </summary>
	public static string INGAME_ON_SHOW_TUNNEL_SKYBOX = "ShowTunnelSkybox";

	//出现 消失 小鱼
	public static string INGAME_ON_SHOW_FISH_FAR = "ShowFishFar";
	/// <summary>
	/// Far fish pair: "ShowFishFar" and "HideFishFar".
	/// </summary>
	public static string INGAME_ON_HIDE_FISH_FAR = "HideFishFar";

	//刷新出现 消失小鱼眨眼
	public static string INGAME_ON_START_BLINK = "StartBlink";
	/// <summary>
	/// Blink pair: "StartBlink" and "EndBlink".
	/// </summary>
	public static string INGAME_ON_END_BLINK = "EndBlink";



	//复活页面 UI消息
	public static string INGAME_REBIRTH_PAGE_SHOW = "RebirthPageShow";
	/// <summary>
	/// Rebirth page pair: "RebirthPageShow" and "RebirthPageHide".
	/// </summary>
	public static string INGAME_REBIRTH_PAGE_HIDE = "RebirthPageHide";

	//各种方向ShowIntro
	public static string INGAME_INTRO_LEFT = "ShowIntroLeft";
	
	public static string INGAME_INTRO_RIGHT = "ShowIntroRight";
	
	public static string INGAME_INTRO_UP = "ShowIntroUp";
	
	public static string INGAME_INTRO_DOWN = "ShowIntroDown";
	
	/// <summary>
	/// There are four directional intro keys and one shared "HideIntro" key.
	/// </summary>
	public static string INGAME_INTRO_HIDE = "HideIntro";

	//几本的也暂停的时候通知图形管理器暂停隧道等内容
	public static string INGAME_RESET_SEA_PATTERN = "ResetSeaPattern";


	//ui管理上的主线提示，副线挑战提示等出现和消失

	//挑战任务SHUA新 和完成
	public static string INGAME_CHANGLLENGE_FINISH = "InGameChangllengeFinish";


	/// <summary>
	/// "NewDistanceReached" has no show/hide partner.
	/// </summary>
	public static string INGAME_NEW_DISTANCE_REACHED = "NewDistanceReached";

	//兴因特效，通知UI粒子（涡轮墙粒子）
	public static string INGAME_CLOUD_EFFECT_SHOW = "CloudEffectShow"; 

	//——分间收集特效
	public static string INGAME_REFRESH_START_EFFECT = "RefreshStarEffect";
	/// <summary>
	/// The field names say START, but the texts say Star: "RefreshStarEffect", "DestroyStarEffect"
	/// and "AddStarEffect".
	/// </summary>
	public static string INGAME_DESTROY_START_EFFECT = "DestroyStarEffect";
	public static string INGAME_REFRESH_ADD_START_EFFECT = "AddStarEffect";

	//--道具触发时具体执行预设操作

	//给建造内容（道路，收集物，障碍）转移位置,到初始位置附近
	public static string INGAME_TRANSFORM = "ResetTransform";
	/// <summary>
	/// The field name INGAME_TRANSFORM above holds "ResetTransform". This key holds
	/// "ShowNewRecord".
	/// </summary>
	public static string INGAME_NEW_RECORD_SHOW = "ShowNewRecord";

	//擦损动画和遮罩结束循环提示
	public static string INGAME_NARROWLY_DODGE_SHOW = "NarrowlyDodgeShow";
	/// <summary>
	/// The dodge end key puts the verb first ("EndNarrowlyDodge"), while the show key puts it last.
	/// </summary>
	public static string INGAME_NARROWLY_DODGE_END = "EndNarrowlyDodge";

	//动画刷新功画
	public static string INGAME_NARROWLY_DODGE_TWEEN_REFRESH = "NarrowlyDodgeTweenReresh";


	//瞬时通知显示

	public static string INGAME_UI_OUTOF_SCREEN = "InGameUiOutOfScreen";

	/// <summary>
	/// The screen keys come in into/out-of pairs, for example "InGameUiIntoScreen" and
	/// "InGameUiOutOfScreen".
	/// </summary>
	public static string INGAME_UI_INTO_SCREEN = "InGameUiIntoScreen";
	
	public static string INGAME_UI_INTO_TOPLEFT_SCREEN = "InGameUiIntoTopletfScreen";
	
	/// <summary>
	/// The into key spells "Topletf" and the out-of key spells "Topleft". Copy each text exactly
	/// rather than deriving one from the other.
	/// </summary>
	public static string INGAME_UI_OUTOF_TOPLEFT_SCREEN = "InGameUiOutOfTopleftScreen";


	//技能UI效果
	public static string SKILL_FIRE_EFFECT = "PlaySkillFireEffct";

	/// <summary>
	/// The skill fire text is "PlaySkillFireEffct". The experience key spells "Effect" in full.
	/// </summary>
	public static string SKILL_EXP_UP_EFFECT = "PlaySkillExpUpEffect";
	//检查用户信息
	public static string CHECKUSERMONEY = "CheckUserMoney";
	/// <summary>
	/// "CheckUserMoney" and "UpdateUserMoney" differ only in their first word.
	/// </summary>
	public static string UPDATEUSERMONEY = "UpdateUserMoney";


    public static string TASKFINISHPANELSHOW = "TaskFinishPanelShow";

    /// <summary>
    /// The finish panel hide text is "TaskPageFinishPanelHide" and includes "Page", which the show
    /// text "TaskFinishPanelShow" does not.
    /// </summary>
    public static string TASKFINISHPANEL_Hide = "TaskPageFinishPanelHide";
    //游戏指引部分

    public static string IS_MOVE_OUT_3_SECONDE = "IS_MOVE_OUT_3_SECONDE";

    /// <summary>
    /// "TaskBookTipSequencePlay" pairs by text with the stop key held in
    /// UI_TASK_BOOK_SEQUENCE_STOP.
    /// </summary>
    public static string TASK_BOOK_TIP_SEQUENCE_PLAY = "TaskBookTipSequencePlay";  //播放小提示的动画

    //任务状态刷新
    public static string TASK_STATE_REFRESH = "TaskStateRefresh";

	public static string INGAME_MAIN_TASK_TIP_NORMAL_SHOW = "MainTaskTipNormalModeShow";

	/// <summary>
	/// Main task tip pair: "MainTaskTipNormalModeShow" and "MainTaskTipNormalModeHide".
	/// </summary>
	public static string INGAME_MAIN_TASK_TIP_NORMAL_HIDE = "MainTaskTipNormalModeHide";

	public static string INGAME_EVENT_MILESTONE_FINISH_PAGE_SHOW = "EventMileStoneFinishPageShow";

	/// <summary>
	/// Both event page keys end in "PageShow", and neither has a hide key here.
	/// </summary>
	public static string INGAME_EVENT_TARGET_SHOW_PAGE_SHOW = "EventTargetShowPageShow";

    //detail界面 FORCE更新
    public static string NEWVERSION_PANL_SHOW = "NewVersionPanlShow";
    //detail界面成就完成检测特殊效果
    public static string REFRESHACHIEVEMRNTTASK = "RefreshAchievementTask";

    //状态暂停展示效果，防御类无敌道具，装备时候播开启特效，下装的时候注销特效
    public static string PAUSE_PARTICEL = "PauseParticle";
    /// <summary>
    /// The particle pair is "PauseParticle" and "PlayParticle", although the field names spell
    /// "PARTICEL".
    /// </summary>
    public static string PLAY_PARTICEL = "PlayParticle";


	public static string SHOW_PUSH_MAP_TOOL_CONTROLL = "ShowPushMapToolControll";
	/// <summary>
	/// Push-map tool control pair: "ShowPushMapToolControll" and "HidePushMapToolControll".
	/// </summary>
	public static string HIDE_PUSH_MAP_TOOL_CONTROLL = "HidePushMapToolControll";


	//通知成就有变动刷新tip
	public static string UI_REFRESH_ACHIEVEMRNT_TASK_TIP = "RefreshAchievementTaskTip";


    // 侧面按钮的（刷新小怪）
    public static string UI_SIDE_BUTTON_SHOW = "ShowSidePanel";
    /// <summary>
    /// "HideSidePanel" differs from the "hideSidePanel" key in UI_SIDE_PANEL_HIDE only in letter
    /// case. Under case-sensitive comparison they are two separate keys.
    /// </summary>
    public static string UI_SIDE_BUTTON_HIDE = "HideSidePanel";


	/// <summary>
	/// "AddMailByTime" has no paired key.
	/// </summary>
	public static string ADD_MAIL_BY_TIME = "AddMailByTime";

	//选择机型界面消失
	public static string CHOOSE_MODEL_PANLE_HIDE = "ChooseModelPanleHide";

	//播放宠物开心的声音
	public static string PLAY_MONSTER_HAPPY_ANIMATOR = "PlayMonsterHappyAnimator";

}
