using System.Collections.Generic;

/// <summary>
/// Hands out the one shared instance of each run and statistics service; each is created on its
/// first request. The audio service, which the game reaches through JinxAudioService.AudioService,
/// is registered with the factory, so its sounds are loaded before a run plays them; so is the
/// statistics listener, which uploads the round's statistics when the application quits.
/// </summary>
public class JinxServiceFactory {
	private static JinxServiceFactory sharedInstance;
	public static JinxServiceFactory SharedRegisterInterface() {
		if (sharedInstance == null) {
			sharedInstance = new JinxServiceFactory();
			JinxAudioService.getAudioService();
			DataStatisticsListener.SharedDataStatisticsListener();
		}
		return sharedInstance;
	}

	private INewbieGuideService newbieGuideService;
	private LevelManager levelManager;
	private LevelMapSelector levelMapSelector;
	private LevelMapConfiguration levelMapConfiguration;
	private LevelMapDataService levelMapDataService;

	/// <summary>
	/// The guide service is created with the first-level tutorial's data.
	/// </summary>
	public INewbieGuideService GetNewbieGuideService() {
		if (newbieGuideService == null) {
			newbieGuideService = new NewbieGuideService();
			newbieGuideService.InitializeGuide(new InitializeGuideServiceData().guideDatas, new List<string>());
		}
		return newbieGuideService;
	}

	public GameStatisticsService GetGameStatisticsService() {
		return GameStatisticsServiceImpl.SharedGameStatisticsService();
	}

	public StatisticsUploadService GetTalkingDataStatisticsUploadService() {
		return TalkingDataStatisticsUploadServiceImpl.SharedStatisticsUploadService();
	}

	public StatisticsUploadService GetFlurryStatisticsUploadService() {
		return FlurryDataStatisticsUploadServiceImpl.SharedStatisticsUploadService();
	}

	public LevelManager GetLevelManager() {
		return levelManager ?? (levelManager = new LevelManagerImpl());
	}

	public LevelMapSelector GetLevelMapSelector() {
		return levelMapSelector ?? (levelMapSelector = new NormalLevelMapSelectorImpl());
	}

	public LevelMapConfiguration GetLevelMapConfiguration() {
		return levelMapConfiguration ?? (levelMapConfiguration = new NormalLevelMapConfigurationImpl());
	}

	public LevelMapDataService GetLevelMapDataService() {
		return levelMapDataService ?? (levelMapDataService = new BytesLevelDataImpl());
	}

	/// <summary>
	/// The user service answers the open id.
	/// </summary>
	public IJinxUserService GetJinxUserService() {
		return (IJinxUserService)ServiceFactory.SharedFactory.GetUserService();
	}
}
