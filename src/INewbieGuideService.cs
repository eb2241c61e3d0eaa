/*
 * Declares the newbie guide contract: setup from guides built of step lists plus ignored input
 * names, per-guide occurrence bans, a recycle list, guide index, step and conversation tracking,
 * and a bool result for each input.
 */
using System.Collections.Generic;

public interface INewbieGuideService
{
	void InitializeGuide(IList<IList<NewbieGuideStepData>> _guideDatas, IList<string> _ignoredInputList);
	
	bool IsGuideOccured(int idx);

	void BanGuideOccurrence(int idx);

	List<string> GetRecycleList();

	void AddAsRecycleCandidate(int idx);

	void RemoveRecycleList(int index);
	
	void ActivateGuide(string[] idx);

	int GetStepCountOfGuideIndex(int idx);

	void SetGuideIndex(int idx);

	int GetGuideIndex();
	
	int GetGuideStep();

	void SetGuideStep(int idx);

	int GetConversationIndex();

	NewbieGuideStepData GetGuideStepData();

	bool InputEvent(string _inputName, InputType _inputType);
}
