using UnityEngine;
using Xunit;

public class StateTests : Scene
{
	[Fact]
	public void EnemyLength1ClearsLevelOneAndUnlocksPageOne()
	{
		GameObject guard = Obj(tag: "EnemyMiddleEastt3");
		enemylength1 tracker = Obj().AddComponent<enemylength1>();
		Run(0.1f);
		Assert.False(tracker.pass);

		Object.Destroy(guard);
		Run(0.1f);
		Assert.True(tracker.pass);
		Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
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
}
