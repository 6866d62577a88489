/*
 * Checks the guard-counting scripts by placing bare objects whose tag decides which script counts
 * them. Each test adds a script, runs frames, then destroys or hides guards. It then reads the
 * pass and track flags, the saved PlayerPrefs and the drawn next-level button.
 */
using Object = UnityEngine.Object;
using UnityEngine;
using Xunit;

public class StateTests : Scene
{
	[Fact]
	public void EnemyLength1ClearsLevelOneAndUnlocksPageOne()
	{
		// With one EnemyMiddleEastt3 object alive, the level-one tracker does not pass.
		GameObject guard = Obj(tag: "EnemyMiddleEastt3");
		enemylength1 tracker = Obj().AddComponent<enemylength1>();
		Run(0.1f);
		Assert.False(tracker.pass);

		Object.Destroy(guard);
		Run(0.1f);
		Assert.True(tracker.pass);
		Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
		// The button loads scene 3. The saved level1cleared unlocks page 1 of level selection,
		// which plays that same scene.
		Click(GUI.drawn.Find(d => d.text == "Move to NextLevel"));
		Assert.Equal(3, Application.loadedLevel);

		Object.Destroy(tracker.gameObject);
		levelslection select = Obj().AddComponent<levelslection>();
		select.skins = skin;
		Frame();
		Press(8);
		Press(9);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(Handheld.indicatorStarted);
	}

	[Fact]
	public void EnemyLengthStoresLevelFourAndPassesThreeSecondsAfterTheLastGuard()
	{
		GameObject guard = Obj(tag: "EnemyMiddleEastt2");
		Obj().AddComponent<enemylength>();
		Run(0.1f);
		Assert.Equal(1, enemylength.enemycount);
		Assert.False(enemylength.track);
		Object.Destroy(guard);
		Frame();
		Frame();
		Assert.True(enemylength.track);
		Assert.Equal("true", PlayerPrefs.GetString("level4cleared"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level4Completed"));
		// track is cleared by hand to show it is not raised again. pass follows between 2.9 and
		// 3.1 s after the guard is gone.
		enemylength.track = false;
		Run(2.9f);
		Assert.False(enemylength.pass || enemylength.track);
		Run(0.2f);
		Assert.True(enemylength.pass);
	}

	[Theory]
	[InlineData(typeof(enemylength2))]
	[InlineData(typeof(enemylength3))]
	public void EnemyLength2And3CountTheirGuardsAndTrackOnceWhenNoneAreLeft(System.Type type)
	{
		// Both scripts count EnemyMiddleEast1 objects. track is raised once at zero and, once
		// cleared, stays false.
		GameObject a = Obj(tag: "EnemyMiddleEast1"), b = Obj(tag: "EnemyMiddleEast1");
		Body(type);
		System.Func<object> track = () => type.GetField("track").GetValue(null);
		Frame();
		Assert.Equal(2, type.GetField("enemycount").GetValue(null));
		Object.Destroy(a);
		Run(0.1f);
		Assert.Equal(1, type.GetField("enemycount").GetValue(null));
		Assert.False((bool)track());
		Object.Destroy(b);
		Run(0.1f);
		Assert.True((bool)track());
		type.GetField("track").SetValue(null, false);
		Run(0.1f);
		Assert.False((bool)track());
	}

	[Fact]
	public void EnemyLength4StoresLevelFourAndOpensSceneSix()
	{
		GameObject guard = Obj(tag: "EnemyMiddleEastt2");
		enemylength4 tracker = Obj().AddComponent<enemylength4>();
		Run(0.1f);
		// Nothing is drawn while a guard remains. Once it is gone, the button loads scene 6.
		Assert.Empty(GUI.drawn);
		Object.Destroy(guard);
		Run(0.1f);
		Assert.True(tracker.pass && enemylength4.track);
		Assert.Equal("true", PlayerPrefs.GetString("level4cleared"));
		Click(GUI.drawn.Find(d => d.text == "Move to NextLevel"));
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void EnemyLength5TurnsTheMissionSoundOnAtOneGuardLeft()
	{
		GameObject a = Obj(tag: "EnemyMiddleEast"), b = Obj(tag: "EnemyMiddleEast");
		Obj(tag: "EnemyMiddleEast");
		enemylength5 tracker = Fill(Obj().AddComponent<enemylength5>());
		Run(0.1f);
		Assert.False(tracker.missionsound.activeSelf);
		Object.Destroy(a);
		Run(0.1f);
		Assert.False(tracker.missionsound.activeSelf);
		// One guard destroyed and another only deactivated leaves one active guard, which is
		// enough to turn the mission sound on.
		b.SetActive(false);
		Frame();
		Assert.True(tracker.missionsound.activeSelf);
	}
}
