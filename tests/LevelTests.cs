/*
 * Runs the Spotter1, Spotter2 and Spotter12 level scripts through whole levels, then checks the
 * behaviour they share: death, health pips and the pause menu. Each test fills a character's
 * inspector fields, runs frames until a camera or flag changes, and destroys guard objects to let
 * the level go on. SpotterTests reaches the scripts' static fields by reflection, so one theory
 * covers several script types.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets its own Eny-tagged object at
	/// (0, 0, 50).
	/// </summary>
	public LevelTests() { Obj(0, 0, 50, "Eny"); }

	/// <summary>
	/// Destroys the whole object holding each component, so its sibling components go with it.
	/// </summary>
	static void Kill(params Component[] guards) { foreach (Component g in guards) Object.Destroy(g.gameObject); }

	[Fact]
	public void Spotter1WalksItsStopsUntilEachGuardIsGoneThenClearsLevelTwo()
	{
		Spotter1 s = Fill(Body<Spotter1>());
		s.speed = 10;
		// The arrays are indexed together by stop: at stop i, on[i] is enabled on arrival, off[i]
		// stays disabled, and cams, lights and indis are shown there.
		Behaviour[] on = { s.enemyL1, s.enemyLl1, s.enemy22, s.enemy33, s.enemy4, s.enemy5 };
		Behaviour[] off = { s.enemyL1_1, s.enemyLl1_1, s.enemy2, s.enemy3, s.enemy44, s.enemy55 };
		GameObject[] cams = { s.cam1, s.cam2, s.cam3, s.cam4, s.cam5, s.cam6 };
		GameObject[] lights = { s.spotlight1, s.spotlight2, s.spotlight3, s.spotlight4, s.spotlight5, s.spotlight6 };
		GameObject[] indis = { s.indi, s.indi1, s.indi2, s.indi3, s.indi4, s.indi5 };
		Frame();
		for (int i = 0; i < 6; i++)
		{
			Assert.False(on[i].enabled);
			RunUntil(() => cams[i].activeSelf);
			Assert.False(s.cam.activeSelf);
			Assert.True(lights[i].activeSelf && indis[i].activeSelf && on[i].enabled);
			Assert.False(off[i].enabled);
			// The mission object is active only from the fifth stop on, when i is 4 or 5.
			Assert.Equal(i >= 4, s.mission.activeSelf);
			Run(1);
			Assert.True(cams[i].activeSelf);
			// counter is set to 1 just before the kills. Once the main camera is back, it reads 0
			// after stops 0 to 4 and stays 1 only after the last stop.
			SniperScript.counter = 1;
			Kill(on[i], off[i]);
			RunUntil(() => s.cam.activeSelf);
			Assert.False(cams[i].activeSelf);
			Assert.Equal(i == 5 ? 1 : 0, SniperScript.counter);
		}
		Assert.False(Spotter1.pass);
		RunUntil(() => Spotter1.pass);
		Assert.False(s.rend.enabled || s.spline.activeSelf || s.fps.activeSelf || s.cam.activeSelf);
		Assert.True(s.cam7.activeSelf && Spotter1.sound);
		Assert.Equal("true", PlayerPrefs.GetString("level2cleared"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Completed"));
		// Sound is cleared and 0.2 s (10 frames) run, to show that it is not raised again.
		Spotter1.sound = false;
		Run(0.2f);
		Assert.False(Spotter1.sound);
	}

	[Fact]
	public void Spotter2ClearsItsStopsClimbsAndOpensSceneFive()
	{
		Spotter2 s = Fill(Body<Spotter2>());
		s.speed = 10;
		Frame();
		RunUntil(() => s.cam1.activeSelf);
		Assert.True(Spotter2.wait && s.spotlight1.activeSelf && s.indi.activeSelf && s.enemyL1.enabled);
		Kill(s.enemyL1, s.enemyL1_1);
		RunUntil(() => s.cam2.activeSelf);
		Assert.True(Spotter2.track && Spotter2.track1 && s.tower.enabled && s.spotlight3.activeSelf);
		// Killing the tower clears wait. wait returns between 1.4 and 1.6 s later, which is 70 to
		// 80 frames at 0.02 s.
		Kill(s.tower);
		Assert.False(Spotter2.wait);
		Run(1.4f);
		Assert.False(Spotter2.wait);
		Run(0.2f);
		Assert.True(Spotter2.wait);
		// track1 is cleared by hand, so the later check shows that losing enemyLl1 does not set it
		// again.
		Spotter2.track1 = false;
		Kill(s.enemyLl1);
		Run(0.1f);
		Assert.True(s.mission.activeSelf && Spotter2.attack && s.cam.activeSelf);
		Assert.False(Spotter2.track1);
		Run(1);
		Assert.Equal(s.target2.position, s.transform.position);
		Kill(s.enemyLl1_1);
		RunUntil(() => s.cam3.activeSelf);
		Assert.True(s.enemy22.enabled && s.enemy22_2.enabled && s.spotlight5.activeSelf && s.indi2_1.activeSelf);
		// At this stop enemy22 and enemy22_2 are on while enemy2 and enemy2_1 stay off, yet the
		// off pair must be destroyed to move on.
		Assert.False(s.enemy2.enabled || s.enemy2_1.enabled);
		Kill(s.enemy2, s.enemy2_1);
		RunUntil(() => s.cam4.activeSelf);
		Assert.True(s.heli.activeSelf);
		Assert.False(s.fps.activeSelf || s.cam3.activeSelf);
		Assert.False(s.pass);
		RunUntil(() => s.pass);
		Assert.True(Anim(s, "Crouch"));
		Assert.False(s.soldier.activeSelf || s.stairs.activeSelf || s.heli2.activeSelf);
		Assert.True(s.snipper2.activeSelf && s.expo.activeSelf && s.heli1.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level3Completed"));
		Assert.Equal("true", PlayerPrefs.GetString("level3cleared"));
		Click(GUI.drawn.Find(d => d.text == "Move to NextLevel"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Spotter12WalksSevenStopsThenTheHeliTakesOverAndPassesTwoSecondsLater()
	{
		Spotter12 s = Fill(Body<Spotter12>());
		s.speed = 10;
		s.helitrue.enabled = s.heliback.enabled = s.heliMain.enabled = false;
		Behaviour[] on = { s.enemyL1, s.enemyLl1, s.enemy22, s.enemy33, s.enemy4, s.enemy5, s.enemy6 };
		Behaviour[] off = { s.enemyL1_1, s.enemyLl1_1, s.enemy2, s.enemy3, s.enemy44, s.enemy55, s.enemy66 };
		GameObject[] cams = { s.cam1, s.cam2, s.cam3, s.cam4, s.cam5, s.cam6, s.cam7 };
		Frame();
		for (int i = 0; i < 7; i++)
		{
			RunUntil(() => cams[i].activeSelf);
			Assert.True(on[i].enabled);
			Assert.False(off[i].enabled || s.cam.activeSelf);
			Kill(on[i], off[i]);
			RunUntil(() => s.cam.activeSelf);
		}
		RunUntil(() => s.finalcam.activeSelf);
		Assert.True(s.helitrue.enabled && s.heliback.enabled && s.heliMain.enabled);
		Assert.False(s.rend.enabled || s.fps.activeSelf || s.soldier.activeSelf);
		// pass comes between 1.9 and 2.1 s after the final camera, which is 95 to 105 frames.
		Run(1.9f);
		Assert.False(Spotter12.pass);
		Run(0.2f);
		Assert.True(Spotter12.pass);
		Assert.Equal(1, PlayerPrefs.GetInt("Level5Completed"));
	}
}

public class SpotterTests : Scene
{
	public SpotterTests() { Obj(0, 0, 50, "Eny"); }

	Component Spotter(Type type)
	{
		Component s = Fill(Body(type));
		Frame();
		return s;
	}

	/// <summary>
	/// The type is found by its bare name in the assembly that holds Menu. A flag such as
	/// "Spotter1.playerHealth" names a public static field there.
	/// </summary>
	static void Set(string flag, object value)
	{
		string[] p = flag.Split('.');
		typeof(Menu).Assembly.GetType(p[0]).GetField(p[1]).SetValue(null, value);
	}

	[Theory]
	[InlineData(typeof(Spotter1), "True", 1)]
	[InlineData(typeof(Spotter1), "False", 0)]
	[InlineData(typeof(Spotter12), "False", 1)]
	public void PlayerDeathEndsTheGameAndPlaysTheDieClipOnce(Type type, string sound, int plays)
	{
		// SoundOn is a string. With "True" Spotter1 plays the die clip once and with "False" not
		// at all, while Spotter12 plays it even with "False".
		PlayerPrefs.SetString("SoundOn", sound);
		Component s = Spotter(type);
		GameObject destroy = (GameObject)type.GetField("EnemyDestroy").GetValue(s);
		Set(type.Name + ".playerHealth", 0f);
		// After 2.4 s at zero health, EnemyDestroy still exists. Unity's bool conversion turns
		// false once that object is destroyed, 0.2 s later.
		Run(2.4f);
		Assert.True(Anim(s, "Death") && (bool)type.GetField("isGameOver").GetValue(null));
		Assert.Equal(RigidbodyConstraints.FreezeAll, s.rigidbody.constraints);
		Assert.Equal(plays, AudioSource.played.Count);
		Assert.True(destroy);
		Run(0.2f);
		Assert.False(destroy);
	}

	[Theory]
	[InlineData(typeof(Spotter1))]
	[InlineData(typeof(Spotter12))]
	public void HealthBarDrawsAPipPerFiftyHealthWhileUnderFireAndNothingOutOfRange(Type type)
	{
		Spotter(type);
		int Pips(float health, int counter)
		{
			Set(type.Name + ".playerHealth", health);
			SniperScript.counter = counter;
			Frame();
			return GUI.drawn.FindAll(d => d.texture != null && d.texture.name == "clockFG").Count;
		}
		// Pips show only with counter 1 and health from 0 to 1000, one per 50 health plus one. So
		// 1000 gives 1000 / 50 + 1 = 21, and 500 gives 11.
		Assert.Equal(21, Pips(1000, 1));
		Assert.Equal(11, Pips(500, 1));
		Assert.Equal(0, Pips(500, 0));
		Assert.Equal(0, Pips(1001, 1));
		Assert.Equal(0, Pips(-1, 1));
	}

	[Theory]
	[InlineData(typeof(Spotter1), 1f)]
	[InlineData(typeof(Spotter2), 0f)]
	public void PauseMenuStopsTimeAndResumesRestartsOrLeaves(Type type, float pausedVolume)
	{
		Component s = Spotter(type);
		Func<bool> paused = () => (bool)type.GetField("isPause").GetValue(s);
		// Pausing clears wait under Spotter2 but leaves it set under Spotter1. Spotter2 also mutes
		// the listener while Spotter1 keeps volume 1.
		Spotter2.wait = true;
		// Style 0 pauses, 13 resumes, 14 requests the loaded level by number, and 12 loads scene
		// 0. The last two also restore time and volume.
		Press(0);
		Assert.True(paused());
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(pausedVolume, AudioListener.volume);
		Assert.Equal(type == typeof(Spotter1), Spotter2.wait);
		Press(13);
		Assert.False(paused());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);

		Player.KeyDown(KeyCode.Escape);
		Frame();
		Frame();
		Assert.True(paused());
		Application.loadedLevel = 4;
		Press(14);
		Assert.Equal("4", Application.requested[0]);
		Assert.Equal(1, Time.timeScale);
		Time.timeScale = 0;
		Press(12);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
	}

	[Theory]
	[InlineData(typeof(Spotter1))]
	[InlineData(typeof(Spotter2))]
	public void PauseIsGoneOnceAnyLevelIsPassedLostOrFailed(Type type)
	{
		Spotter(type);
		// Any of these ten flags hides the pause button and keeps Escape from stopping time. Each
		// flag is reset before the next one is tried.
		foreach (string flag in new[] { "Spotter.pass", "Spotter1.pass", "snipermove2.pass", "enemylength.pass", "Spotter12.pass",
			"Spotter.isGameOver", "patrolEnemy2.fail", "Spotter1.isGameOver", "Spotter2.isGameOver", "Spotter12.isGameOver" })
		{
			Set(flag, true);
			Player.KeyDown(KeyCode.Escape);
			Frame();
			Assert.Null(Button(0));
			Assert.Equal(1, Time.timeScale);
			Set(flag, false);
		}
		Frame();
		Assert.NotNull(Button(0));
	}
}
