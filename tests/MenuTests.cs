using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	readonly AudioClip click = new AudioClip("click");

	Menu MakeMenu()
	{
		GameObject o = Obj();
		o.AddComponent<AudioSource>();
		Menu menu = o.AddComponent<Menu>();
		menu.mySkin = skin;
		menu.buttonClick = click;
		Frame();
		return menu;
	}

	[Fact]
	public void MainMenuStoresSettingsAndPlayRequestsSceneOne()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		PlayerPrefs.SetString("MusicOn", "maybe");
		MakeMenu();
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));

		Press(4);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Handheld.indicatorStarted);
		Assert.False(Played(click));
	}
}

public class LevelSelectionTests : Scene
{
	levelslection select;

	public LevelSelectionTests()
	{
		select = Obj().AddComponent<levelslection>();
		select.skins = skin;
		select.LockedMessage = new Texture2D(1, 1);
		Frame();
	}

	[Fact]
	public void PageZeroPlaysLevelOneAndLockedPagesOfferNoPlay()
	{
		PlayerPrefs.SetInt("LoadFromLevelSelection", 5);
		Press(9);
		Assert.Equal("LEVEL1FINAL", Application.requested[0]);
		Assert.Equal(0, PlayerPrefs.GetInt("LoadFromLevelSelection"));

		for (int page = 1; page <= 4; page++)
		{
			Press(8);
			Assert.Equal(page, select.counter);
			Assert.Null(Button(9));
			Assert.Contains(GUI.drawn, d => d.texture == select.LockedMessage);
		}
		Assert.Null(Button(8));
		Press(11);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ClearedPagesPlayTheirScenesAndPreviousGoesBack()
	{
		for (int n = 1; n <= 4; n++) PlayerPrefs.SetString("level" + n + "cleared", "true");
		Assert.Null(Button(10));
		for (int page = 1; page <= 4; page++)
		{
			Press(8);
			Assert.DoesNotContain(GUI.drawn, d => d.texture == select.LockedMessage);
			Press(9);
			Assert.Equal(page + 2, Application.loadedLevel);
		}
		Press(10);
		Assert.Equal(3, select.counter);
		Assert.NotNull(Button(8));
	}
}
