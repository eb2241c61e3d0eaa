/*
 * Keeps the player's counts and settings in PreviewLabs PlayerPrefs, one key per value. Ints go
 * through Get and Add, which supply a default when the key is missing. Floats are stored as
 * invariant-culture strings, and one-time flags as bools. A per-id value, such as a tool count or
 * an event's best score, uses its constant with the id appended. GetBaseScoreMultiplier reads
 * other services from the ServiceFactory to add the badge, pet, tail and event bonuses onto a base
 * of one.
 */
using System.Collections;
using System.Globalization;
using PreviewLabs;

/// <summary>
/// The player's counts (coins, diamonds, event coins, strength, tools, challenge balls, free pets
/// and cards) and settings, each saved in prefs under its own key.
/// </summary>
public class UserInfoService : IUserInfoService {
	/// <summary>
	/// Returns the factory's instance, not this one, so every caller shares whatever user info
	/// service the factory holds.
	/// </summary>
	public static IUserInfoService SharedUserInfoService {
		get { return ServiceFactory.SharedFactory.GetUserInfoService(); }
	}

	private const string COIN_COUNT_KEY = "COIN_COUNT_KEY";
	private const string LOCAL_DIAMOND_COUNT_KEY = "LOCAL_DIAMOND_COUNT_KEY";
	private const string REAL_DIAMOND_COUNT_KEY = "REAL_DIAMOND_COUNT_KEY";
	private const string EVENT_COIN_COUNT_KEY = "EVENT_COIN_COUNT_KEY";
	/// <summary>
	/// Used as a prefix: tool 3's count lives under "TOOL_COUNT_KEY3"; MAIN_TASK_PANLE_KEY and
	/// MAX_SCORE_KEY are suffixed the same way with a task or event id.
	/// </summary>
	private const string TOOL_COUNT_KEY = "TOOL_COUNT_KEY";
	private const string MAIN_TASK_PANLE_KEY = "MAIN_TASK_PANLE_KEY";
	/// <summary>
	/// All slots in one key: the ids of the unlocked slots, comma-joined; a slot not listed is locked.
	/// </summary>
	private const string SOLTS_KEY = "SOLTS_KEY";
	private const string STRENGTH_COUNT_KEY = "STRENGTH_COUNT_KEY";
	/// <summary>
	/// A new player has full strength.
	/// </summary>
	private const int START_STRENGTH_COUNT = 5;
	private const string MAX_SCORE_KEY = "MAX_SCORE_KEY";
	private const string LATEST_SCORE_KEY = "LATEST_SCORE_KEY";
	private const string LATEST_COIN_GAIN_KEY = "LATEST_COIN_GAIN_KEY";
	private const string LATEST_DIST_KEY = "LATEST_DIST_KEY";
	private const string LATEST_SCORE_MULTIPLIER_KEY = "LATEST_SCORE_MULTIPLIER_KEY";
	private const string FREE_COIN_PET_COUNT_KEY = "FREE_COIN_PET_COUNT_KEY";
	private const string FREE_DIAMOND_PET_COUNT_KEY = "FREE_DIAMOND_PET_COUNT_KEY";
	private const string COST_COIN_PET_COUNT_KEY = "COST_COIN_PET_COUNT_KEY";
	private const string COST_DIAMOND_PET_COUNT_KEY = "COST_DIAMOND_PET_COUNT_KEY";
	private const string FREE_COIN_CARD_COUNT_KEY = "FREE_COIN_CARD_COUNT_KEY";
	private const string FREE_DIAMOND_CARD_COUNT_KEY = "FREE_DIAMOND_CARD_COUNT_KEY";
	private const string CHALLANGE_BALL_COUNT_KEY = "CHALLANGE_BALL_COUNT_KEY";
	private const string CHALLANGE_BALL_RATE_KEY = "CHALLANGE_BALL_RATE_KEY";
	private const string LAST_CHALLANGE_BALL_COOLDOWN_KEY = "LAST_CHALLANGE_BALL_COOLDOWN_KEY";
	/// <summary>
	/// Music and sound: 1 is on, 0 off; a new player has both on.
	/// </summary>
	private const string MUSIC_STUTAS_KEY = "MUSIC_STUTAS_KEY";
	private const string AUDIO_STUTAS_KEY = "AUDIO_STUTAS_KEY";
	private const string FIRST_COIN_BUY_FIVE_TIME_KEY = "FIRST_COIN_BUY_FIVE_TIME_KEY";
	private const string FIRST_DIAMOND_BUY_FIVE_TIME_KEY = "FIRST_DIAMOND_BUY_FIVE_TIME_KEY";
	private const string FIRST_DIAMOND_ONCE_KEY = "FIRST_DIAMOND_ONCE_KEY";

	/// <summary>
	/// HasKey is checked first so that a missing key answers the caller's default rather than the
	/// prefs' own; a new player's strength reads 5 this way.
	/// </summary>
	private int Get(string key, int defaultValue = 0) {
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : defaultValue;
	}

	/// <summary>
	/// A read-modify-write with no bounds: a missing key starts from its default, so
	/// AddStrengthCount(-1) for a new player stores 4, and nothing stops a count from going below
	/// zero.
	/// </summary>
	private void Add(string key, int delta, int defaultValue = 0) {
		PlayerPrefs.SetInt(key, Get(key, defaultValue) + delta, true);
	}

	/// <summary>
	/// Floats are kept as invariant-culture strings, so 1.5 is saved as "1.5" whatever the device
	/// locale; a missing key reads 0, and a stored string that isn't a number makes float.Parse
	/// throw.
	/// </summary>
	private float GetFloat(string key) {
		return PlayerPrefs.HasKey(key) ? float.Parse(PlayerPrefs.GetString(key), CultureInfo.InvariantCulture) : 0f;
	}

	private void SetFloat(string key, float value) {
		PlayerPrefs.SetString(key, value.ToString(CultureInfo.InvariantCulture), true);
	}

	public int GetCoinCount()
	{
		return Get(COIN_COUNT_KEY);
	}

	public void AddCoinCount(int delta)
	{
		Add(COIN_COUNT_KEY, delta);
	}

	/// <summary>
	/// The diamonds a player can spend: the local ones and the real (paid) ones together.
	/// </summary>
	public int GetDiamondCount()
	{
		// Both stores are summed each call: 3 local and 7 real diamonds give 10.
		return GetLocalDiamondCount() + GetRealDiamondCount();
	}

	public int GetLocalDiamondCount()
	{
		return Get(LOCAL_DIAMOND_COUNT_KEY);
	}

	public int GetRealDiamondCount()
	{
		return Get(REAL_DIAMOND_COUNT_KEY);
	}

	public void AddRealDiamondCount(int delta)
	{
		Add(REAL_DIAMOND_COUNT_KEY, delta);
	}

	public void AddLocalDiamondCount(int delta)
	{
		Add(LOCAL_DIAMOND_COUNT_KEY, delta);
	}

	/// <summary>
	/// Overwrites the real count outright, unlike AddRealDiamondCount, which adds to what is
	/// stored.
	/// </summary>
	public void SetRealDiamondCount(int realDiamondCount)
	{
		PlayerPrefs.SetInt(REAL_DIAMOND_COUNT_KEY, realDiamondCount, true);
	}

	public int GetEventCoinCount()
	{
		return Get(EVENT_COIN_COUNT_KEY);
	}

	public void AddEventCoinCount(int delta)
	{
		Add(EVENT_COIN_COUNT_KEY, delta);
	}

	/// <summary>
	/// ToolService passes the TOOL_TYPE number here as toolId.
	/// </summary>
	public int GetToolCount(int toolId)
	{
		return Get(TOOL_COUNT_KEY + toolId);
	}

	public void AddToolCount(int toolId, int delta)
	{
		Add(TOOL_COUNT_KEY + toolId, delta);
	}

	public bool GetXiangIntroLeft()
	{
		throw new System.NotSupportedException();
	}

	public bool GetXiangIntroRight()
	{
		throw new System.NotSupportedException();
	}

	public void UseXiangIntroLeft()
	{
		throw new System.NotSupportedException();
	}

	public void UseXiangIntroRight()
	{
		throw new System.NotSupportedException();
	}

	/// <summary>
	/// False until SetMainTaskPanle marks the task; nothing here clears the mark again.
	/// </summary>
	public bool IsPlayMainTaskPanle(int taskId)
	{
		return PlayerPrefs.GetBool(MAIN_TASK_PANLE_KEY + taskId);
	}

	public void SetMainTaskPanle(int taskId)
	{
		PlayerPrefs.SetBool(MAIN_TASK_PANLE_KEY + taskId, true, true);
	}

	/// <summary>
	/// A slot is unlocked only when its id, as a string, is one of the comma-separated entries
	/// stored under SOLTS_KEY.
	/// </summary>
	public bool IsSlotLocked(int slotId) {
		return !UnlockedSlots().Contains(slotId.ToString());
	}

	/// <summary>
	/// Removing before adding keeps an id from appearing twice: with "1,3" stored, unlocking 2
	/// saves "1,3,2", unlocking 2 again saves the same, and locking 1 then saves "3,2".
	/// </summary>
	public void SetSlotLocked(int slotId, bool locked) {
		System.Collections.Generic.List<string> slots = UnlockedSlots();
		slots.Remove(slotId.ToString());
		if (!locked) {
			slots.Add(slotId.ToString());
		}
		PlayerPrefs.SetString(SOLTS_KEY, string.Join(",", slots.ToArray()), true);
	}

	/// <summary>
	/// Builds a new list on every call, so SetSlotLocked can edit it and write it back without
	/// touching anything shared.
	/// </summary>
	private System.Collections.Generic.List<string> UnlockedSlots() {
		return new System.Collections.Generic.List<string>(PlayerPrefs.GetString(SOLTS_KEY).Split(','));
	}

	public int GetStrengthCount()
	{
		return Get(STRENGTH_COUNT_KEY, START_STRENGTH_COUNT);
	}

	public void AddStrengthCount(int delta, bool type)
	{
		// The same START_STRENGTH_COUNT default as GetStrengthCount, so a first change counts from
		// 5 and not from 0.
		Add(STRENGTH_COUNT_KEY, delta, START_STRENGTH_COUNT);
	}

	public int GetStrengthRecoverySeconds()
	{
		throw new System.NotSupportedException();
	}

	public int GetMaxScore(int eventId)
	{
		return Get(MAX_SCORE_KEY + eventId);
	}

	public void SetMaxScore(int score, int eventId)
	{
		// Writes the score unconditionally, so keeping only the best score is up to the caller.
		PlayerPrefs.SetInt(MAX_SCORE_KEY + eventId, score, true);
	}

	public int GetLatestScore()
	{
		return Get(LATEST_SCORE_KEY);
	}

	public void SetLatestScore(int score)
	{
		PlayerPrefs.SetInt(LATEST_SCORE_KEY, score, true);
	}

	public int GetLatestCoinGain()
	{
		return Get(LATEST_COIN_GAIN_KEY);
	}

	public void SetLatestCoinGain(int coinGain)
	{
		PlayerPrefs.SetInt(LATEST_COIN_GAIN_KEY, coinGain, true);
	}

	public int GetLatestDist()
	{
		return Get(LATEST_DIST_KEY);
	}

	public void SetLatestDist(int dist)
	{
		PlayerPrefs.SetInt(LATEST_DIST_KEY, dist, true);
	}

	public float GetLatestInGameScoreMultiplier()
	{
		return GetFloat(LATEST_SCORE_MULTIPLIER_KEY);
	}

	public void SetLatestInGameScoreMultiplier(float scoreMultiplier)
	{
		SetFloat(LATEST_SCORE_MULTIPLIER_KEY, scoreMultiplier);
	}

	/// <summary>
	/// The score multiplier the player brings into a run: one, plus what the pet and the tail in use and the player's
	/// badge add; with isDetailPage, also the bonus that the event of the detail page gives the pet and the tail in use.
	/// </summary>
	public float GetBaseScoreMultiplier(bool isDetailPage = false) {
		// Starts from 1 plus the badge's multiple for its current level; for example, a badge
		// adding 0.1, a pet 0.2 and a tail 0.3 give 1.6.
		IGameDataService gameData = ServiceFactory.SharedFactory.GetGameDataService();
		IBadgeService badge = ServiceFactory.SharedFactory.GetBadgeService();
		float multiplier = 1f + badge.GetBadgeScoreMultiple(badge.GetBadgeLevel());
		// Outside the detail page eventInfo stays null, so both event bonuses below are skipped.
		EventInfo eventInfo = isDetailPage ? GetDetailPageEvent() : null;
		Pet pet = ServiceFactory.SharedFactory.GetPetDataService().GetUsedPet();
		// With no pet in use, neither its quality-and-level multiplier nor its event bonus is
		// added.
		if (pet != null) {
			multiplier += gameData.GetPetScoreMultiplier(pet.quality, pet.level);
			if (eventInfo != null) {
				// Continuing the example, an event whose first pet slot names this pet with 0.5
				// raises 1.6 to 2.1.
				multiplier += GetEventScoreMultiple(pet.id, new int[] { eventInfo.scoreMutiplePetId1, eventInfo.scoreMutiplePetId2 }, new float[] { eventInfo.petScoreMutiple1, eventInfo.petScoreMutiple2 });
			}
		}
		Tail tail = ServiceFactory.SharedFactory.GetTailService().GetUsedTail();
		if (tail != null) {
			multiplier += gameData.GetTailScoreMultiplyValue(tail.topLevel, tail.level);
			if (eventInfo != null) {
				multiplier += GetEventScoreMultiple(tail.id, new int[] { eventInfo.scoreMutipleTailId1, eventInfo.scoreMutipleTailId2 }, new float[] { eventInfo.tailScoreMutiple1, eventInfo.tailScoreMutiple2 });
			}
		}
		return multiplier;
	}

	/// <summary>
	/// The event of the event detail page the player is on (a run of the event, started from that page, keeps it as
	/// the navigation's top); none when the navigation's top is no event's page (home's entry has no data).
	/// </summary>
	public static EventInfo GetDetailPageEvent() {
		// The navigation top's data can be null, and it may lack the event id key; either way the
		// result is null.
		Hashtable data = NavigationController.GetCurrentNavigationStatus().data;
		object eventId = data == null ? null : data[EventActiveController.EVENT_ID_KEY];
		// The cast unboxes, so the id stored in the navigation data must be a boxed int.
		return eventId == null ? null : ServiceFactory.SharedFactory.GetEventLocalService().GetAssignEventInfo((int)eventId);
	}

	/// <summary>
	/// What an event adds for a character, pet or tail: the multiple of each of the event's slots (ids) naming its id.
	/// </summary>
	public static float GetEventScoreMultiple(int id, int[] ids, float[] multiples) {
		// Every matching slot adds its multiple: ids {4, 4} with multiples {0.2, 0.3} give 0.5 for
		// id 4. multiples must be at least as long as ids, or indexing throws.
		float multiple = 0f;
		for (int i = 0; i < ids.Length; i++) {
			if (ids[i] == id) {
				multiple += multiples[i];
			}
		}
		return multiple;
	}

	public bool GetScoreMultiplierIsChange()
	{
		throw new System.NotSupportedException();
	}

	public void SetLastScoreMultiplier(float lastScoreMultiplier)
	{
		throw new System.NotSupportedException();
	}

	public int GetLastGameGainCion()
	{
		throw new System.NotSupportedException();
	}

	public int GetFreeCoinPetCount()
	{
		return Get(FREE_COIN_PET_COUNT_KEY);
	}

	public int GetFreeDiamondPetCount()
	{
		return Get(FREE_DIAMOND_PET_COUNT_KEY);
	}

	public int GetCostCoinPetCount()
	{
		return Get(COST_COIN_PET_COUNT_KEY);
	}

	public int GetCostDiamondPetCount()
	{
		return Get(COST_DIAMOND_PET_COUNT_KEY);
	}

	public void AddFreeCoinPetCount(int delta, bool type)
	{
		Add(FREE_COIN_PET_COUNT_KEY, delta);
	}

	public void AddFreeDiamondPetCount(int delta, bool type)
	{
		Add(FREE_DIAMOND_PET_COUNT_KEY, delta);
	}

	/// <summary>
	/// Takes one away through Add, with the same lack of a lower bound.
	/// </summary>
	public void ReduceFreeCoinPetCount()
	{
		Add(FREE_COIN_PET_COUNT_KEY, -1);
	}

	public void ReduceFreeDiamondPetCount()
	{
		Add(FREE_DIAMOND_PET_COUNT_KEY, -1);
	}

	public void ReduceCostCoinPetCount()
	{
		Add(COST_COIN_PET_COUNT_KEY, -1);
	}

	public void ReduceCostDiamondPetCount()
	{
		Add(COST_DIAMOND_PET_COUNT_KEY, -1);
	}

	public int GetCurrentFreeDiamondPetCooldown()
	{
		throw new System.NotSupportedException();
	}

	public int GetCurrentFreeCoinPetCooldown()
	{
		throw new System.NotSupportedException();
	}

	public int GetCostCoinPetPrice()
	{
		throw new System.NotSupportedException();
	}

	public int GetCostDiamondPetPrice()
	{
		throw new System.NotSupportedException();
	}

	public int GetFreeCoinCardCount()
	{
		return Get(FREE_COIN_CARD_COUNT_KEY);
	}

	public int GetFreeDiamondCardCount()
	{
		return Get(FREE_DIAMOND_CARD_COUNT_KEY);
	}

	public void AddFreeCoinCardCount(int delta, bool type)
	{
		Add(FREE_COIN_CARD_COUNT_KEY, delta);
	}

	public void AddFreeDiamondCardCount(int delta, bool type)
	{
		Add(FREE_DIAMOND_CARD_COUNT_KEY, delta);
	}

	public int GetCostCoinCardPrice()
	{
		throw new System.NotSupportedException();
	}

	public int GetCostDiamondCardPrice()
	{
		throw new System.NotSupportedException();
	}

	public int GetTenTimesCostCoinCardPrice()
	{
		throw new System.NotSupportedException();
	}

	public int GetTenTimesCostDiamondCardPrice()
	{
		throw new System.NotSupportedException();
	}

	public int GetChallangeBallCount()
	{
		return Get(CHALLANGE_BALL_COUNT_KEY);
	}

	/// <summary>
	/// Replaces the stored count, while AddChallengeBallCount adds to it.
	/// </summary>
	public void SetChallangeBallCount(int count)
	{
		PlayerPrefs.SetInt(CHALLANGE_BALL_COUNT_KEY, count, true);
	}

	public void AddChallengeBallCount(int delta)
	{
		Add(CHALLANGE_BALL_COUNT_KEY, delta);
	}

	public void ReduceChallengeBallCount()
	{
		Add(CHALLANGE_BALL_COUNT_KEY, -1);
	}

	public int GetCurrentChallangeBallCooldown()
	{
		throw new System.NotSupportedException();
	}

	public float GetChallangeBallRate()
	{
		return GetFloat(CHALLANGE_BALL_RATE_KEY);
	}

	public void SetChallangeBallRate(float rate)
	{
		SetFloat(CHALLANGE_BALL_RATE_KEY, rate);
	}

	public void AddChallangeBallRate(float delta)
	{
		// Reads and writes back as a string; a missing key counts as 0, so adding 0.25 to a new
		// player stores "0.25".
		SetFloat(CHALLANGE_BALL_RATE_KEY, GetChallangeBallRate() + delta);
	}

	public string GetLastChallangeBallCoolDown()
	{
		// The cooldown text is stored and returned exactly as given; its format is left to the
		// caller.
		return PlayerPrefs.GetString(LAST_CHALLANGE_BALL_COOLDOWN_KEY);
	}

	public void SetLastChallangeBallCoolDown(string cd)
	{
		PlayerPrefs.SetString(LAST_CHALLANGE_BALL_COOLDOWN_KEY, cd, true);
	}

	public void SetMusicStutas(int status)
	{
		PlayerPrefs.SetInt(MUSIC_STUTAS_KEY, status, true);
	}

	public void SetAudioStutas(int status)
	{
		PlayerPrefs.SetInt(AUDIO_STUTAS_KEY, status, true);
	}

	public int GetMusicStutas()
	{
		return Get(MUSIC_STUTAS_KEY, 1);
	}

	public int GetAudioStutas()
	{
		return Get(AUDIO_STUTAS_KEY, 1);
	}

	public void UseFirstCoinBuyFiveTime()
	{
		// A one-way flag: the getters below read false until the matching Use method has stored
		// true.
		PlayerPrefs.SetBool(FIRST_COIN_BUY_FIVE_TIME_KEY, true, true);
	}

	public void UseFirstDiamondBuyFiveTime()
	{
		PlayerPrefs.SetBool(FIRST_DIAMOND_BUY_FIVE_TIME_KEY, true, true);
	}

	public void UseFirstDiamondOnce()
	{
		PlayerPrefs.SetBool(FIRST_DIAMOND_ONCE_KEY, true, true);
	}

	public bool GetUseFirstCoinBuyFiveTime()
	{
		return PlayerPrefs.GetBool(FIRST_COIN_BUY_FIVE_TIME_KEY);
	}

	public bool GetUseFirstDiamondBuyFiveTime()
	{
		return PlayerPrefs.GetBool(FIRST_DIAMOND_BUY_FIVE_TIME_KEY);
	}

	public bool GetUseFirstDiamondOnce()
	{
		return PlayerPrefs.GetBool(FIRST_DIAMOND_ONCE_KEY);
	}

	public void StopPulse()
	{
		throw new System.NotSupportedException();
	}

	public void Stop()
	{
		throw new System.NotSupportedException();
	}
}
