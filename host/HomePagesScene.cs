// The home scene's further pages: the tool upgrade page's controller (its page is a prefab copied under it on show),
// the card shop's daily welfare panel's controller (the same), the pet shop (its page of draw buttons, named by their
// button index, opened from the pet page), the task page's achievement tab and list and its daily repick button, and
// the home page's tool button.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void HomePages(GameObject root, GameObject home)
		{
			Make("ToolUpgradePage", root.transform, typeof(ToolUpgradeController));
			Button("ToolButton", home.transform, home.transform.parent.gameObject, "OpenToolUpgradePage");
			Make("DailyWelfare", root.transform, typeof(DailyWelfareController));

			GameObject market = Make("5-PetMarket", root.transform);
			GameObject page = MakeInactive("Page", market.transform);
			for (int i = 4; i < 6; i++) Button(i.ToString(), page.transform, market, "BuyPet");
			Button("CloseButton", page.transform, null, "PanelClose", typeof(PageClose));
			market.AddComponent<MarketPetController>().prices = new[] { 1000, 100 };
			Button("MarketButton", root.transform.Find("PetPage/Page"), null, "PetGotoPetMarket", typeof(PetPageButton));

			// The daily tab also shows the daily list, as the main tab shows its own.
			Transform tasks = root.transform.Find("TaskPage");
			GameObject dailyTab = tasks.Find("1-DailyTaskTab").gameObject;
			MyButton show = dailyTab.AddComponent<MyButton>();
			show.onClickName = "dailyTaskShow";
			show.isHavePictureChange = true;
			dailyTab.AddComponent<TaskPageControllerButton>();
			MakeInactive("AchievementTask", tasks);
			Button("AchievementTab", tasks, null, "AchievementTaskShow", typeof(TaskPageControllerButton)).SetActive(false);
			Button("RepickButton", tasks, null, "RepickDailyTasks", typeof(TaskPageControllerButton)).SetActive(false);
		}
	}
}
