using Host;
using Xunit;

namespace Game.Tests
{
	public class BadgeTests : GameTest
	{
		const string Tasks = "UI Root/TaskPage/";

		static string Text(string path) { return Commands.Find(path).GetComponent<UILabel>().text; }

		[Fact]
		public void CollectingTheCompleteMainTasksRewardPaysItAndShowsTheNextMainTask()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/TaskButton");
			Assert.Equal("跑到500米", Text(Tasks + "MainTask/Desc"));
			Assert.Equal("0/500", Text(Tasks + "MainTask/Progress"));
			Assert.False(Commands.Find(Tasks + "GetRewardButton").activeSelf);
			Do("call ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(\"GAME_METERS\", 500)", "tap " + Tasks + "0-MainTaskTab");
			Assert.Equal("500/500", Text(Tasks + "MainTask/Progress"));
			Do("tap " + Tasks + "GetRewardButton");
			Assert.Equal("200", Text("UI Root/TopBar/Coin"));
			Assert.Equal("跳过5个障碍", Text(Tasks + "MainTask/Desc"));
			Assert.False(Commands.Find(Tasks + "GetRewardButton").activeSelf);
		}
	}
}
