/*
 * Checks the main menu, level selection, loading screen and kill counter by pressing buttons found
 * by their skin style index. Each test then reads what was drawn, PlayerPrefs, the played clips
 * and the Application fields that were set. MakeMenu gives the menu an AudioSource and the shared
 * click clip, fills the rest and runs one frame before any press.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// A single clip shared with the menu, so a test can check whether clicking played it.
	/// </summary>
	readonly AudioClip click = new AudioClip("click");

	Menu MakeMenu()
	{
		GameObject o = Obj();
		o.AddComponent<AudioSource>();
		Menu menu = Fill(o.AddComponent<Menu>());
		menu.buttonClick = click;
		Frame();
		return menu;
	}

	[Fact]
	public void HelpShowsUntilAnyClickAndPlayClicksWithSoundOn()
	{
		Menu menu = MakeMenu();
		// Style 8 opens help, which hides play (style 4). A click anywhere closes help, and the
		// button returns after two frames.
		Press(8);
		Assert.Contains(GUI.drawn, d => d.texture == menu.helpText);
		Assert.Null(Button(4));
		Player.Click(5, 5);
		Frame();
		Frame();
		Assert.False(menu.ishelpButtonClick);
		Assert.NotNull(Button(4));
		Press(4);
		Assert.Equal(2, AudioSource.played.Count);
	}

	[Fact]
	public void ShareAndMoreAppsOpenTheirUrlsExceptInTheWindowsEditor()
	{
		MakeMenu();
		Press(5);
		Press(6);
		Assert.Equal(2, Application.openedURLs.Count);
		Assert.Contains("sharer", Application.openedURLs[0]);
		// In the Windows editor, share (5) and more apps (6) open nothing, so the count stays at
		// 2.
		Application.platform = RuntimePlatform.WindowsEditor;
		Press(5);
		Press(6);
		Assert.Equal(2, Application.openedURLs.Count);
	}

	[Fact]
	public void EscapeOpensTheQuitScreenWithRateUsAndQuit()
	{
		Menu menu = MakeMenu();
		Player.KeyDown(KeyCode.Escape);
		Frame();
		// Escape shows the quit texture and hides play. Style 17 opens one URL, 18 quits, and a
		// second Escape closes the screen.
		Assert.Contains(GUI.drawn, d => d.texture == menu.texQuit);
		Assert.Null(Button(4));
		Press(17);
		Assert.Single(Application.openedURLs);
		Press(18);
		Assert.True(Application.quit);
		Player.KeyDown(KeyCode.Escape);
		Frame();
		Assert.NotNull(Button(4));
	}

	[Fact]
	public void SettingsIconsFlipAndSaveMusicAndSoundAndMusicSetsTheVolume()
	{
		// A new temp file holds PlayerPrefs so the saved text can be read back, where each entry
		// is the key, a tab, then the value.
		PlayerPrefs.path = System.IO.Path.GetTempFileName();
		Menu menu = MakeMenu();
		Press(7);
		// Each icon flips when clicked, so each later click looks for the other texture. Music off
		// sets volume 0 and music on sets it back to 1.
		Click(GUI.drawn.Find(d => d.texture == menu.musicOnText));
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("MusicOn\tFalse", System.IO.File.ReadAllText(PlayerPrefs.path));
		Click(GUI.drawn.Find(d => d.texture == menu.texSoundOn));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Click(GUI.drawn.Find(d => d.texture == menu.musicOffText));
		Assert.Equal(1, AudioListener.volume);
		Click(GUI.drawn.Find(d => d.texture == menu.texSoundOff));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Press(11);
		Assert.False(menu.settingbool);
		Assert.NotNull(Button(4));
		Assert.Equal(2, AudioSource.played.Count);
	}

	[Fact]
	public void MainMenuStoresSettingsAndPlayRequestsSceneOne()
	{
		// A stored "False" is kept, but an unknown MusicOn value such as "maybe" is rewritten as
		// "True".
		PlayerPrefs.SetString("SoundOn", "False");
		PlayerPrefs.SetString("MusicOn", "maybe");
		MakeMenu();
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));

		// With sound off, play loads scene 1 and starts the activity indicator without playing the
		// click clip.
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
		// Page 0 requests the scene named LEVEL1FINAL and resets LoadFromLevelSelection to 0,
		// whatever it held.
		PlayerPrefs.SetInt("LoadFromLevelSelection", 5);
		Press(9);
		Assert.Equal("LEVEL1FINAL", Application.requested[0]);
		Assert.Equal(0, PlayerPrefs.GetInt("LoadFromLevelSelection"));

		// With nothing cleared, next (8) walks pages 1 to 4, each locked with no play button. Page
		// 4 has no next, and 11 returns to scene 0.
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
		// Clearing levels 1 to 4 unlocks pages 1 to 4. Page p plays scene p + 2, so page 4 loads
		// scene 6.
		for (int n = 1; n <= 4; n++) PlayerPrefs.SetString("level" + n + "cleared", "true");
		Assert.Null(Button(10));
		for (int page = 1; page <= 4; page++)
		{
			Press(8);
			Assert.DoesNotContain(GUI.drawn, d => d.texture == select.LockedMessage);
			Press(9);
			Assert.Equal(page + 2, Application.loadedLevel);
		}
		// From page 4, previous (10) returns to page 3, where next shows again. On page 0 previous
		// is never drawn.
		Press(10);
		Assert.Equal(3, select.counter);
		Assert.NotNull(Button(8));
	}
}

public class ScreenTests : Scene
{
	[Fact]
	public void LoadingMovesTheBarEveryFifteenFixedStepsAndRequestsSceneTwoAtNine()
	{
		Loading loading = Fill(Obj().AddComponent<Loading>());
		Frame();
		Assert.Equal(loading.LoadTex1, GUI.drawn[0].texture);
		// One frame plus 13 more still shows LoadTex1, and the 15th frame shows LoadTex2. Nothing
		// is requested until the value reaches 9, which loads scene 2.
		Run(0.26f);
		Assert.Equal(loading.LoadTex1, GUI.drawn[0].texture);
		Run(0.02f);
		Assert.Equal(loading.LoadTex2, GUI.drawn[0].texture);
		Assert.Empty(Application.requested);
		RunUntil(() => loading.loadValue == 9);
		Assert.Equal(loading.LoadTex9, GUI.drawn[0].texture);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void KillsShowsTheCountAndSavesTheBestOnlyOnceThePlayerIsDead()
	{
		// The text is the count after a space. Best and lead change only at zero health with a
		// count above the best, so 3 over 2 sets best 3 and lead 1.
		kills counter = Fill(Obj().AddComponent<kills>());
		PlayerPrefs.SetInt("bestscore", 2);
		Spotter.playerHealth = 100;
		Frame();
		Assert.Equal(" 0", GUI.drawn[0].text);
		kills.countt = 1;
		Spotter.playerHealth = 0;
		Frame();
		Assert.Equal(" 1", GUI.drawn[0].text);
		Assert.Equal(0, PlayerPrefs.GetInt("lead"));
		kills.countt = 3;
		Spotter.playerHealth = 100;
		Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("bestscore"));
		Spotter.playerHealth = 0;
		Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("bestscore"));
		Assert.Equal(1, PlayerPrefs.GetInt("lead"));
	}
}
