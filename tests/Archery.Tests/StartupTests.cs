using UnityEngine;
using Xunit;

// Starting the game: the loading scene and the menu it loads.
public class StartupTests : Drive
{
	[Fact]
	public void LoadingBarRunsToTheMenuWithTheDailyPanelOpen()
	{
		using var s = Open();
		s.Do("wait 0.1");
		// loading waits 0.2 s (Invoke) before it starts the bar's coroutine.
		Assert.Equal("loading", s.Do("scene").Trim());
		s.Do("wait 3");
		Assert.Equal("Scene_UI", s.Do("scene").Trim());
		Assert.Contains("active=True", s.Do("show MainScene1"));
		Assert.Contains("active=True", s.Do("show Panel_DailyLoad"));
		Assert.Empty(Host.Exceptions);
	}
}
