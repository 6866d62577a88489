/*
 * Drives the helicopter and spinner scripts through frames and checks waypoints, timed waits, the
 * static arrival, departure and jump-out flags, the objects shown at each stop, and the pass
 * button in the GUI. Theory rows use dynamic, so helimove types with fields of the same names
 * share one test body.
 */
using System;
using UnityEngine;
using Xunit;

public class HeliTests : Scene
{
	/// <summary>
	/// Uses exact equality, so the heli must land exactly on the waypoint.
	/// </summary>
	static bool On(Component c, Transform t) { return c.transform.position == t.position; }

	[Fact]
	public void HeliEasesInShowsTheRopeThenDepartsAndDropsItsEnemies()
	{
		HeliAI heli = Fill(Obj().AddComponent<HeliAI>());
		heli.target.position = new Vector3(-10, 10, -10);
		heli.maxMovementSpeed = 10;
		HeliAIReturn away = Fill(heli.gameObject.AddComponent<HeliAIReturn>());
		away.target.position = new Vector3(100, 50, 0);
		away.maxMovementSpeed = 100;
		away.enabled = false;
		Frame();
		// The first frame may move at most maxMovementSpeed times a 0.02 s step, 10 × 0.02 = 0.2,
		// plus 1e-4 of slack.
		Assert.True(heli.transform.position.magnitude <= 10 * 0.02f + 1e-4f);
		Assert.True(HeliAI.heliArrival);
		Assert.False(heli.rope.activeSelf);
		RunUntil(() => heli.rope.activeSelf);
		// The rope must appear only once the heli is within 0.007 of its target.
		Assert.True(Vector3.Distance(heli.transform.position, heli.target.position) < 0.007f);
		// Departure is due near ten seconds: not yet at 9.9, but set by 10.1, clearing arrival and
		// jump-out; jump-out must return a second later.
		Run(9.9f - Time.time);
		Assert.False(HeliAIReturn.heliDepart);
		Run(0.2f);
		Assert.True(HeliAIReturn.heliDepart);
		Assert.False(HeliAI.heliArrival || HeliAI.heliEnemiesJumpOut);
		Run(1);
		Assert.True(HeliAI.heliEnemiesJumpOut);
		heli.enabled = false;
		away.enabled = true;
		// Once HeliAIReturn is enabled, heliEnemiesJumpOut must be cleared at once and again after
		// being set, while the heli flies past x = 20.
		Frame();
		Assert.False(HeliAI.heliEnemiesJumpOut);
		HeliAI.heliEnemiesJumpOut = true;
		Run(1);
		Assert.False(HeliAI.heliEnemiesJumpOut);
		Assert.True(heli.transform.position.x > 20);
	}

	[Theory]
	[InlineData(typeof(helimove), 1, "after", true)]
	[InlineData(typeof(helimove2), 10, "during", false)]
	[InlineData(typeof(helimove3), 10, "never", true)]
	[InlineData(typeof(helimove4), 10, "during", false)]
	public void HeliWaitsAtItsFirstWaypointThenFliesOnToTheLast(Type type, float pause, string enemy, bool destroyed)
	{
		dynamic h = Fill(Body(type));
		h.speed = 10;
		Frame();
		h.enemy.SetActive(false);
		if (h is helimove4) Assert.False(h.fps.activeSelf || h.spot.activeSelf);
		RunUntil(() => On(h, h.target));
		// Each row gives the wait at the first waypoint, and enemy tells whether the enemy must
		// appear during that wait, after it, or never.
		Run(pause - 0.1f);
		Assert.True(On(h, h.target));
		Assert.Equal(enemy == "during", (bool)h.enemy.activeSelf);
		Run(0.2f);
		Assert.False(On(h, h.target));
		Assert.Equal(enemy != "never", (bool)h.enemy.activeSelf);
		if (h is helimove) Assert.True(h.sniper.activeSelf);
		// The loop also stops if the heli is destroyed before it reaches target3.
		RunUntil(() => h.transform.position.x >= h.target3.position.x - 0.2f || !(bool)h);
		Run(1);
		Assert.Equal(!destroyed, (bool)h);
		if (!destroyed) Assert.True(On(h, h.target3));
	}

	[Fact]
	public void Helimove1DropsASoldierAtEachWaypointAndWaitsWhileOneIsGone()
	{
		helimove1 h = Fill(Obj().AddComponent<helimove1>());
		h.speed = 10;
		Frame();
		h.enemycollection.SetActive(false);
		GameObject[] soldiers = { h.sold, h.sold1, h.sold2, h.sold3, h.sold4 };
		Transform[] stops = { h.target, h.target2, h.target3, h.target4, h.target5 };
		// With sold2 destroyed the heli must stop at target3 and wait, showing neither the
		// collection nor sold3.
		UnityEngine.Object.Destroy(h.sold2);
		for (int i = 0; i < 2; i++)
		{
			RunUntil(() => soldiers[i].activeSelf);
			Assert.True(Vector3.Distance(h.transform.position, stops[i].position) <= 0.21f);
		}
		Run(2);
		Assert.True(On(h, h.target3));
		Assert.False(h.enemycollection.activeSelf);
		Assert.False(h.sold3.activeSelf);
	}

	[Fact]
	public void Helimove1ShowsTheCollectionWithTheThirdSoldierAndTurnsEnemyDestroyOffAtTheEnd()
	{
		helimove1 h = Fill(Obj().AddComponent<helimove1>());
		h.speed = 10;
		Frame();
		h.enemycollection.SetActive(false);
		// The collection must appear together with sold2; EnemyDestroy must go off at target6
		// after sold3 and sold4 show.
		RunUntil(() => h.sold2.activeSelf);
		Assert.True(h.enemycollection.activeSelf);
		RunUntil(() => !h.EnemyDestroy.activeSelf);
		Assert.True(h.sold3.activeSelf && h.sold4.activeSelf);
		Assert.True(On(h, h.target6));
	}

	[Theory]
	[InlineData(typeof(helimove))]
	[InlineData(typeof(helimove1))]
	[InlineData(typeof(helimove2))]
	[InlineData(typeof(helimove4))]
	public void PassButtonRequestsSceneOne(Type type)
	{
		dynamic h = Fill(Body(type));
		Frame();
		// The button must be drawn only once pass is set; clicking it must load level 1.
		Assert.Empty(GUI.drawn);
		h.pass = true;
		Frame();
		Click(GUI.drawn.Find(d => d.text == "Move to NextLevel"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(typeof(HeliMainWing), "topfan", 0, 0, 20)]
	[InlineData(typeof(HeliMainWing1), "topfan", 0, 20, 0)]
	[InlineData(typeof(HeliBackWingSpin), "backFan", 20, 180, 180)]
	[InlineData(typeof(HeliBackWingSpin1), "backFan", 180, 20, 180)]
	[InlineData(typeof(WheelRotation), null, -2, 0, 0)]
	[InlineData(typeof(WheelRotation1), null, 0, 2, 0)]
	[InlineData(typeof(WheelRotation2), null, 2, 0, 0)]
	public void SpinningPartsTurnBySpeedTimesDeltaTimeAboutTheirAxis(Type type, string part, float x, float y, float z)
	{
		Component spinner = Fill(Body(type));
		Transform turned = part == null ? spinner.transform : ((GameObject)type.GetField(part).GetValue(spinner)).transform;
		Frame();
		Frame();
		// Each frame turns by speed times deltaTime, the row's Euler step, so two frames give step
		// * step; checking both forward and up confirms the whole rotation.
		Quaternion step = Quaternion.Euler(x, y, z), expected = step * step;
		Assert.True(Vector3.Distance(expected * Vector3.forward, turned.rotation * Vector3.forward) < 1e-4f);
		Assert.True(Vector3.Distance(expected * Vector3.up, turned.rotation * Vector3.up) < 1e-4f);
	}
}
