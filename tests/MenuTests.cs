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
