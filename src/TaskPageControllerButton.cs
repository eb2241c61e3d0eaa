/*
 * Each private method looks up the TaskPageController on the parent transform on every call and
 * forwards to the method of the same purpose; AchievementTaskShow forwards to
 * RefreshAchievementTask. The parent must carry a TaskPageController, otherwise GetComponent
 * returns null and the call throws.
 */
using UnityEngine;


public class TaskPageControllerButton : MonoBehaviour {

	// Use this for initialization
	void Start () { 

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void GotoTaskPageButton()
	{
		transform.parent.GetComponent<TaskPageController>().GotoTaskPageButton();
	}
	
	private void GetMainTaskReward()
	{
		transform.parent.GetComponent<TaskPageController>().GetMainTaskReward();
	}
	
	private void RepickDailyTasks()
	{
		transform.parent.GetComponent<TaskPageController>().RepickDailyTasks();
	}
	
	private void MainTaskShow()
	{
		transform.parent.GetComponent<TaskPageController>().MainTaskShow();
	}
	
	private void dailyTaskShow()
	{
		transform.parent.GetComponent<TaskPageController>().dailyTaskShow();
	}
	
	private void TaskPanelHide()
	{
		transform.parent.GetComponent<TaskPageController>().TaskPanelHide();
	}
	
	private void AchievementTaskShow()
	{
		transform.parent.GetComponent<TaskPageController>().RefreshAchievementTask();
	}
}
