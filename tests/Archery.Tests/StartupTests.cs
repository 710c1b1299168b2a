using System.Linq;
using UnityEngine;
using Xunit;

// Starting the game: the loading scene, the menu it loads and what survives the load.
public class StartupTests
{
	static GameObject Named(string name)
	{
		return Host.AllObjects().First(go => go.name == name);
	}

	[Fact]
	public void LoadingBarRunsToTheMenuWithTheDailyPanelOpen()
	{
		using var s = new Session();
		s.Do("wait 0.1");
		// loading waits 0.2 s (Invoke) before it starts the bar's coroutine.
		Assert.Equal("loading", s.Do("scene").Trim());
		AudioCtroller music = AudioCtroller.instance;
		Assert.NotNull(music);
		s.Do("wait 3");
		Assert.Equal("Scene_UI", s.Do("scene").Trim());
		// Only DontDestroyOnLoad objects outlive the load.
		Assert.Same(music, AudioCtroller.instance);
		Assert.DoesNotContain(Host.AllObjects(), go => go.GetComponent<loading>() != null);
		Assert.Contains("active=True", s.Do("show MainScene1"));
		Assert.Contains("active=True", s.Do("show Panel_DailyLoad"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ClaimedDailyPanelSlidesAwayOnItsTween()
	{
		using var s = new Session();
		s.Do("wait 3");
		Transform panel = Named("Animtion_Fade").transform;
		s.Do("wait 1");
		Assert.Equal(0f, panel.localPosition.y, 3);
		s.Do("click btn1");
		// hideDaily is invoked 0.5 s after the claim and slides the panel up in 0.4 s.
		s.Do("wait 0.3");
		Assert.Equal(0f, panel.localPosition.y, 3);
		s.Do("wait 1");
		Assert.Equal(1000f, panel.localPosition.y, 3);
		s.Do("click Main_normalBtn");
		Assert.Contains("text=\"100\"", s.Do("show jinbiCount_label"));
		Assert.Empty(Host.Exceptions);
	}
}
