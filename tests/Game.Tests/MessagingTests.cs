using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MessagingTests : GameTest
	{
		[Fact]
		public void SettingShowNotificationOpensThePanelAndHideClosesIt()
		{
			Do("load UI_0320_Final");
			GameObject panel = Host.Commands.Find("UI Root/SettingPanel/Panel");
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_SETTING_PANEL_SHOW);
			Assert.True(panel.activeSelf);
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_SETTING_PANEL_HIDE);
			Assert.False(panel.activeSelf);
		}
	}
}
