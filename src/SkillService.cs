/*
 * Loads the skill catalogue once, in file order, and turns lists of skill numbers into Skill
 * objects through GetSkills. SetAllGameSkillList must run before a game: it collects the pet's and
 * then the tail's skills into gameSkills and registers each non-zero task with the task service.
 * When the task service reports a task done, FireSkillWithTaskID moves the matching game skills
 * into firedSkills and drops that task. ClearSkillList empties both run lists but keeps the
 * catalogue.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The skills from "SkillData", by skillNumber (the ids that pets and tails list). Before a game the skills of the pet
/// and the tail in use are the game's skills, and the tasks they wait on become active; when such a task is done its
/// skills fire. The game's and the fired skills last for the run.
/// </summary>
public class SkillService : ISkillService
{
	/// <summary>
	/// Filled only by the constructor; GetSkills always returns skills in this order.
	/// </summary>
	private IList<Skill> skills = new List<Skill>();
	/// <summary>
	/// Replaced by a new list on each SetAllGameSkillList, not appended to.
	/// </summary>
	private List<Skill> gameSkills = new List<Skill>();
	private List<Skill> firedSkills = new List<Skill>();

	public SkillService() {
		// Each record is read by its skillNumber, task and skillDescription fields.
		JsonData records = JsonMapper.ToObject(((TextAsset)Resources.Load("SkillData")).text)["skills"];
		for (int i = 0; i < records.Count; i++) {
			Skill skill = new Skill();
			skill.skillNumber = (string)records[i]["skillNumber"];
			skill.task = (int)records[i]["task"];
			skill.skillDescription = (string)records[i]["skillDescription"];
			skills.Add(skill);
		}
	}

	/// <summary>
	/// Keeps catalogue order, not the order of skillNumbers. For example, {"b","a"} against a
	/// catalogue of a, b, c gives a, b. A null array gives an empty list, and a number repeated in
	/// the array still yields its skill once.
	/// </summary>
	private List<Skill> GetSkills(string[] skillNumbers) {
		List<Skill> found = new List<Skill>();
		foreach (Skill skill in skills) {
			if (skillNumbers != null && System.Array.IndexOf(skillNumbers, skill.skillNumber) >= 0) {
				found.Add(skill);
			}
		}
		return found;
	}

	/// <summary>
	/// A skill that both the pet and the tail list appears twice in gameSkills.
	/// </summary>
	public void SetAllGameSkillList() {
		gameSkills = GetSkills(ServiceFactory.SharedFactory.GetPetDataService().GetNowUsedPetSkills());
		gameSkills.AddRange(GetSkills(ServiceFactory.SharedFactory.GetTailService().GetNowUsedTailSkills()));
		List<int> tasks = new List<int>();
		foreach (Skill skill in gameSkills) {
			// A task of 0 means the skill waits on nothing and fires by no task.
			if (skill.task != 0) {
				tasks.Add(skill.task);
			}
		}
		// AddActiveTask skips ids already active, so repeated tasks are stored once.
		ServiceFactory.SharedFactory.GetTaskService().AddSkillActiveTask(tasks);
	}

	public void FireSkill(Skill skill) { firedSkills.Add(skill); }

	/// <summary>
	/// Every game skill waiting on taskid fires. The task is removed once per match, and removing
	/// an id that is already gone changes nothing.
	/// </summary>
	public void FireSkillWithTaskID(int taskid) {
		foreach (Skill skill in gameSkills) {
			if (skill.task == taskid) {
				FireSkill(skill);
				ServiceFactory.SharedFactory.GetTaskService().RemoveSkillTaskWithId(taskid);
			}
		}
	}

	public void GetAllSkillList() { throw new System.NotSupportedException(); }
	public void GetAllBuffList() { throw new System.NotSupportedException(); }
	public void ClearSkillList() { gameSkills.Clear(); firedSkills.Clear(); }
	public List<GetToolPermanetSkill> GetToolExtraSkill(TOOL_TYPE toolType) { throw new System.NotSupportedException(); }
	public bool GetPerManertIsContinsKey(string keySkillNumber) { throw new System.NotSupportedException(); }
	public PostGameBonusData GetPostGameMultiplierDelta() { throw new System.NotSupportedException(); }
	public List<UIScroreAddData> GetPreGameScoreMultiplierDelta() { throw new System.NotSupportedException(); }
	public float GetPermanantSkillsUp(TOOL_TYPE type) { throw new System.NotSupportedException(); }
	public float GetFligthStatusEnergyBottleExtraUp() { throw new System.NotSupportedException(); }
	public float GetFligthStatusEnergyConsumptionDown() { throw new System.NotSupportedException(); }
	public float GetFligthStatusCoinGetAddPercent() { throw new System.NotSupportedException(); }
	public float GetDoubleCoinExtraPercent() { throw new System.NotSupportedException(); }
	public float GetEnlargeCoinExtraIncrease() { throw new System.NotSupportedException(); }
	public bool GetIfcanDierushFromMyserious() { throw new System.NotSupportedException(); }
	public UIScoreDetailJieSuanExtra GetPostGameSkillDetail() { throw new System.NotSupportedException(); }
	public List<UIScoreDetailLeftSkill> GetLeftSkillDetail() { throw new System.NotSupportedException(); }
	public UIScoreDetailLeftSkill GetTollSkillDetail(TOOL_TYPE type) { throw new System.NotSupportedException(); }
	public float GetMagnetScoreExtraIncrease() { throw new System.NotSupportedException(); }

	/// <summary>
	/// The descriptions of the tail's skills, one a line; null when it has none.
	/// </summary>
	public string GetTailSkillsDescription(int currentTailID) {
		// Each found skill adds one line in catalogue order, so two skills give "A\nB".
		List<string> descriptions = GetSkills(ServiceFactory.SharedFactory.GetTailService().GetNowClicleTailSkillsWithID(currentTailID)).ConvertAll(s => s.skillDescription);
		return descriptions.Count > 0 ? string.Join("\n", descriptions.ToArray()) : null;
	}

	public string GetNowPetSkillsDes(int currentPetID) { throw new System.NotSupportedException(); }
	public string GetNowClicleCardSkillsDes(int currentCardID) { throw new System.NotSupportedException(); }
	public string GetNowClicleCardSkillsDesInTujian(int currentCharcterID) { throw new System.NotSupportedException(); }
}
