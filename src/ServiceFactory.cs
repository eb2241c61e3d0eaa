/*
 * Gives every caller the same service objects. Each getter builds its service on the first call
 * with a parameterless constructor, keeps it in its field and returns that object from then on, so
 * state held inside a service, such as the mailbox or the event list, lasts for the whole run. The
 * factory itself is made on the first read of SharedFactory. OperrateService is the one built on a
 * GameObject, and the level manager is not kept here at all but fetched from JinxServiceFactory on
 * every call.
 */
using UnityEngine;

/// <summary>
/// Hands out the one shared instance of each service; each is created on its first request.
/// </summary>
public class ServiceFactory {
	private static ServiceFactory sharedFactory;
	public static ServiceFactory SharedFactory {
		// The first read builds the factory, and every later read returns that same one.
		get { return sharedFactory ?? (sharedFactory = new ServiceFactory()); }
	}

	/// <summary>
	/// Each field stays null until its getter first runs, then holds that service for the rest of
	/// the run.
	/// </summary>
	private IUserInfoService userInfoService;
	private ITaskService taskService;
	private IPetService petService;
	private IGameModeService gameModeService;
	private ITailService tailService;
	private IoperrateService operrateService;
	private IUserService userService;
	private IGameDataService gameDataService;
	private IMailService mailService;
	private IRewardService rewardService;
	private IToolService toolService;
	private IBadgeService badgeService;
	private ISkillService skillService;
	private IEventLocalService eventLocalService;
	private IChallangeBallService challangeBallService;
	private DownLoadServer downLoadServer;
	private ISignInService signInService;
	private ITimeService timeService;
	private ICardService cardService;
	private ILineUpService lineUpService;
	private IEventMarketService eventMarketService;

	public IUserInfoService GetUserInfoService() {
		return userInfoService ?? (userInfoService = new UserInfoService());
	}

	public ITaskService GetTaskService() {
		return taskService ?? (taskService = new TaskService());
	}

	public IPetService GetPetDataService() {
		return petService ?? (petService = new PetService());
	}

	public IGameModeService GetGameModeService() {
		return gameModeService ?? (gameModeService = new GameModeService());
	}

	public ITailService GetTailService() {
		return tailService ?? (tailService = new TailService());
	}

	/// <summary>
	/// OperrateService is a MonoBehaviour: it lives on its own object, kept across scene loads.
	/// </summary>
	public IoperrateService GetOperrateService() {
		// Built once: the object is kept across scene loads, and its component is the service
		// returned from then on.
		if (operrateService == null) {
			GameObject go = new GameObject("OperrateService");
			Object.DontDestroyOnLoad(go);
			operrateService = go.AddComponent<OperrateService>();
		}
		return operrateService;
	}

	public IUserService GetUserService() {
		return userService ?? (userService = new UserService());
	}

	public LevelManager GetLevelManager() {
		// Not cached here; each call asks JinxServiceFactory again.
		return JinxServiceFactory.SharedRegisterInterface().GetLevelManager();
	}

	public IToolService GetToolService() {
		return toolService ?? (toolService = new ToolService());
	}

	public IGameDataService GetGameDataService() {
		return gameDataService ?? (gameDataService = new GameDataService());
	}

	public IMailService GetMailService() {
		// MailService reads the saved mails in its constructor, so the mailbox is loaded at the
		// first call and afterwards held in memory.
		return mailService ?? (mailService = new MailService());
	}

	public IRewardService GetRewardService() {
		return rewardService ?? (rewardService = new RewardService());
	}

	public IBadgeService GetBadgeService() {
		return badgeService ?? (badgeService = new BadgeService());
	}

	public ISkillService GetSkillService() {
		return skillService ?? (skillService = new SkillService());
	}

	public IEventLocalService GetEventLocalService() {
		// There is one instance, so an event list set on it lasts as long as the run.
		return eventLocalService ?? (eventLocalService = new EventLocalService());
	}

	public IChallangeBallService GetChallangeBallService() {
		return challangeBallService ?? (challangeBallService = new ChallangeBallService());
	}

	public DownLoadServer GetDownLoadServer() {
		return downLoadServer ?? (downLoadServer = new DownLoadServer());
	}

	public ISignInService GetSignInService() {
		return signInService ?? (signInService = new SignInService());
	}

	public ITimeService GetTimeService() {
		return timeService ?? (timeService = new TimeService());
	}

	public ICardService GetCardService() {
		// All callers share one CardService, though it keeps no card state of its own between
		// calls.
		return cardService ?? (cardService = new CardService());
	}

	public ILineUpService GetLineUpService() {
		return lineUpService ?? (lineUpService = new LineUpService());
	}

	public IEventMarketService GetEventMarketService() {
		return eventMarketService ?? (eventMarketService = new EventMarketService());
	}
}
