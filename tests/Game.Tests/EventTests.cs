using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class EventTests : GameTest
	{
		// The detail page's start button goes to the step before the event starts; the return button goes back to the
		// detail view.
		[Fact]
		public void TheEventDetailPageGoesToThePreGoStepAndBack()
		{
			Do("load UI_0320_Final", "tap UI Root/EventDetailPage/StartEventButton");
			Assert.True(Active("UI Root/EventDetailPage/PreGo"));
			Assert.False(Active("UI Root/EventDetailPage/Detail"));
			Assert.Equal(EventDetailStep.PRE_GO, EventDetailActiveController.eventDetailStep);
			Do("tap UI Root/EventDetailPage/ReturnButton");
			Assert.True(Active("UI Root/EventDetailPage/Detail"));
			Assert.False(Active("UI Root/EventDetailPage/PreGo"));
			Assert.Equal(EventDetailStep.NORMAL, EventDetailActiveController.eventDetailStep);
		}
	}
}
