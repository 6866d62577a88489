using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class BehaviourTests : Scene
{
	/// <summary>
	/// Allows a distance of 0.001, so vectors that differ only by float rounding after rotation
	/// still match.
	/// </summary>
	static bool Near(Vector3 a, Vector3 b) { return Vector3.Distance(a, b) < 1e-3f; }

	[Fact]
	public void RunAnimationPlaysForwardFromTheSavedTimeAndBackwardOnRelease()
	{
		GameObject o = Obj();
		Animation animation = o.AddComponent<Animation>();
		AdvancedRunSystem run = o.AddComponent<AdvancedRunSystem>();
		AnimationState state = animation["Run"];
		state.length = 20;
		Player.KeyDown(KeyCode.LeftShift);
		// Holding LeftShift for one frame is expected to start Run at time 15 with speed 1.
		Frame();
		Assert.Equal("Run", animation.playing);
		Assert.Equal(15, state.time);
		Assert.Equal(1, state.speed);
		// Moving the time to 17.6 before release checks that backward play is expected to start
		// from the clip length, 20, not from where forward play stopped.
		state.time = 17.6f;
		Player.KeyUp(KeyCode.LeftShift);
		Frame();
		Assert.Equal(-0.7f, state.speed);
		Assert.Equal(20, state.time);
		Player.KeyDown(KeyCode.LeftShift);
		Frame();
		// Pressing again is expected to resume forward play at 17, not at the first value of 15.
		Assert.Equal(17, state.time);
		// With useBackwards off, a release must leave speed at 1 instead of setting it to -0.7.
		run.useBackwards = false;
		Player.KeyUp(KeyCode.LeftShift);
		Frame();
		Assert.Equal(1, state.speed);
	}

	[Fact]
	public void BillboardFacesTheCameraTurningAboutYOnly()
	{
		Billboard board = Obj().AddComponent<Billboard>();
		board.lookAtCamera = Obj(10, 5, 0).AddComponent<Camera>();
		Frame();
		// Flattened onto the ground plane, the offset to the camera at (10, 5, 0) points along (1,
		// 0, 0), so the camera's height of 5 must not tip the board.
		Assert.True(Near(new Vector3(1, 0, 0), board.transform.rotation * Vector3.forward));
	}

	[Fact]
	public void CrosshairIsDrawnHalfSizeInTheCentreUnlessFire2IsHeld()
	{
		CrosshairSimple cross = Obj().AddComponent<CrosshairSimple>();
		cross.crosshair = new Texture2D(64, 64);
		Frame();
		Rect r = Assert.Single(GUI.drawn).rect;
		// 624 + 32/2 = 640 and 344 + 32/2 = 360: a 32-pixel square, half of the 64-pixel texture,
		// centred on (640, 360).
		Assert.Equal(new Rect(624, 344, 32, 32).ToString(), r.ToString());
		// GUI.drawn is cleared just before each OnGUI pass, so an empty list means nothing was
		// drawn while Fire2 was held.
		Input.buttons.Add("Fire2");
		Frame();
		Assert.Empty(GUI.drawn);
	}

	[Theory]
	[InlineData(typeof(GunTilte), 0.03f, -0.03f)]
	[InlineData(typeof(ah), -0.03f, 0.03f)]
	public void WeaponSwaysTowardAnOffsetWithinMaxAmount(Type type, float x, float y)
	{
		Component gun = Body(type);
		gun.transform.position = new Vector3(1, 1, 1);
		Input.acceleration = new Vector3(2, -2, 0);
		Input.axes["Mouse X"] = 2;
		Input.axes["Mouse Y"] = -2;
		Frame();
		// After one frame the gun must have moved at least 1e-4 but less than half its 0.03
		// offset, so it eases toward the offset instead of jumping there.
		Assert.InRange(Math.Abs(gun.transform.localPosition.x - 1), 1e-4f, Math.Abs(x) / 2);
		Run(5);
		// After five more seconds the position is expected to sit on the row's offset from (1, 1,
		// 1), within 0.001.
		Assert.True(Near(new Vector3(1 + x, 1 + y, 1), gun.transform.localPosition));
		Quaternion tilt = type == typeof(GunTilte) ? Quaternion.Euler(-50, 0, 50) : Quaternion.identity;
		// Comparing where each rotation sends the up vector checks the tilt without depending on
		// how Euler angles are normalised.
		Assert.True(Near(tilt * Vector3.up, gun.transform.localRotation * Vector3.up));
	}

	[Fact]
	public void MoveObjectPingPongsBetweenItsTargets()
	{
		MoveObject mover = Fill(Obj(5).AddComponent<MoveObject>());
		mover.speed = 10;
		// The conditions use exact equality, so the mover must land exactly on each target rather
		// than pass it.
		RunUntil(() => mover.transform.position == mover.Lefttarget.position);
		RunUntil(() => mover.transform.position == mover.Rightttarget.position);
		// One more frame after reaching Rightttarget must already carry it back toward smaller x,
		// with counter at 1.
		Frame();
		Assert.True(mover.transform.position.x < mover.Rightttarget.position.x);
		Assert.Equal(1, mover.counter);
	}

	[Theory]
	[InlineData("EnemyMiddleEast", true)]
	[InlineData("Untagged", false)]
	public void CollisionWithAnEnemyRemovesTheObjectASecondLater(string tag, bool removed)
	{
		GameObject shell = Obj();
		shell.AddComponent<Oncoller>();
		shell.AddComponent<SphereCollider>();
		shell.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Obj(0, 0, 3, tag).AddComponent<SphereCollider>();
		// At 0.2 s the shell must still exist; by 1.3 s it is expected to be gone only when the
		// contact is tagged EnemyMiddleEast.
		Run(0.2f);
		Assert.True(shell);
		Run(1.1f);
		Assert.Equal(removed, !shell);
	}

	[Fact]
	public void MarineAndItsActivationFollowTheActiveSetting()
	{
		// A nonzero active1 at start is expected to be reset to 0 and to leave both the marine and
		// its activation disabled.
		PlayerPrefs.SetInt("active1", 3);
		activation marine = Obj().AddComponent<activation>();
		marine.marine = Obj().AddComponent<EnemyMove>();
		diactive dia = Obj().AddComponent<diactive>();
		dia.dia = marine;
		Run(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("active1"));
		Assert.False(marine.marine.enabled || marine.enabled);
		// Setting active to 1 is expected to enable both again within 0.1 s.
		PlayerPrefs.SetInt("active", 1);
		Run(0.1f);
		Assert.True(marine.enabled && marine.marine.enabled);
	}

	[Fact]
	public void CameraChainTurnsItsObjectsOnInSteps()
	{
		camera cut = Fill(Obj().AddComponent<camera>());
		GameObject[] later = { cut.e6, cut.e7, cut.e8, cut.e9, cut.e10, cut.e11 };
		// e6 to e11 start inactive so the test can see the chain turn them on.
		foreach (GameObject o in later) o.SetActive(false);
		Frame();
		Assert.True(cut.e1.activeSelf);
		// Expected schedule after the first frame: e2, e6 and e11 at 0.2 s, e3 and e7 by 0.4 s, e4
		// and e8 by 0.5 s, e9 and e10 by 0.7 s, while e5 stays off.
		Run(0.18f);
		Assert.False(cut.e2.activeSelf || cut.e6.activeSelf);
		Run(0.02f);
		Assert.True(cut.e2.activeSelf && cut.e6.activeSelf && cut.e11.activeSelf);
		Assert.False(cut.e3.activeSelf);
		Run(0.2f);
		Assert.True(cut.e3.activeSelf && cut.e7.activeSelf);
		Assert.False(cut.e4.activeSelf);
		Run(0.1f);
		Assert.True(cut.e4.activeSelf && cut.e8.activeSelf);
		Assert.False(cut.e9.activeSelf);
		Run(0.2f);
		Assert.True(cut.e9.activeSelf && cut.e10.activeSelf && cut.e5.activeSelf == false);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void Camera1RemovesTheCarsAndShowsItsObjectsWhileTheirParentsStand(bool parents)
	{
		camera1 cut = Fill(Body<camera1>());
		// Destroying the parent first checks that e2 and e3 appear, and car is removed, only while
		// their parents still exist.
		if (!parents) Object.Destroy(cut.parent);
		Run(0.2f);
		Assert.False(cut.e2.activeSelf || cut.e3.activeSelf);
		Run(0.02f);
		Assert.Equal(parents, cut.e2.activeSelf && cut.e3.activeSelf);
		Assert.False(cut.e4.activeSelf);
		Run(0.1f);
		Assert.True(cut.e4.activeSelf && cut.e2.activeSelf);
		// By 1.42 s car1 must be gone in both rows, but car only when its parent stands.
		Run(1.1f);
		Assert.Equal(parents, !cut.car);
		Assert.False(cut.car1);
		// Raising Spotter1.sound must play the track exactly once.
		Spotter1.sound = true;
		Run(0.1f);
		Assert.Equal(new[] { cut.track }, AudioSource.played);
	}

	[Fact]
	public void CameraScriptTurnsAboutYTowardTheEnemy()
	{
		Obj(-5, 3, 5, "EnemyMiddleEast");
		camerascript cam = Obj().AddComponent<camerascript>();
		Run(2);
		// The yaw toward (-5, 3, 5) is atan2(-5, 5) = -45 degrees, reported as 315; the height of
		// 3 must add no pitch.
		Assert.Equal(new Vector3(0, 315, 0).ToString(), cam.transform.eulerAngles.ToString());
	}

	[Theory]
	[InlineData(typeof(circleMotion), "Spotter2", "wait", true)]
	[InlineData(typeof(circleMotion1), "levelslection", "wait1", false)]
	public void CountdownRingShowsItsTwentyOneCirclesOverTheSecondsOfTheWait(Type type, string owner, string flag, bool kills)
	{
		Component ring = Fill(Body(type));
		Spotter2.enemyHealth = 100;
		// Quarter-second steps make the 880-frame loop cover 220 s of game time; twenty seconds
		// pass before the flag is raised, and the circles are still expected only after it.
		step = 0.25f;
		Run(20);
		// The flag is a public static field on the owner type, found by name so one theory covers
		// both rings.
		typeof(Menu).Assembly.GetType(owner).GetField(flag).SetValue(null, true);
		float start = Time.time, last = 0;
		string shown = "";
		for (int i = 0; i < 880; i++)
		{
			Frame();
			string name = GUI.drawn.Count > 0 ? GUI.drawn[0].texture.name : "";
			// A name is recorded only when it differs from the last one recorded, so shown lists
			// each circle once in order and last holds the time of the latest change.
			if (name != "" && !shown.EndsWith(name + ",")) { shown += name + ","; last = Time.time - start; }
		}
		Assert.Equal("circle,circle1,circle2,circle3,circle4,circle5,circle6,circle7,circle8,circle9,circle10,circle11,circle12,circle13,circle14,circle15,circle16,circle17,circle18,circle19,circle20,", shown);
		// The final circle is expected 200.25 s after the flag is raised, and nothing is drawn
		// after the ring ends.
		Assert.Equal(200.25f, last);
		Assert.Empty(GUI.drawn);
		// Only the row whose owner is Spotter2 expects enemyHealth to drop from 100 to 0.
		Assert.Equal(kills ? 0 : 100, Spotter2.enemyHealth);
	}

	[Fact]
	public void CountdownRingHoldsWhilePausedAndResetsWhenWaitingStops()
	{
		circleMotion ring = Obj().AddComponent<circleMotion>();
		Spotter2.wait = true;
		Run(0.2f);
		// seconds grows only while Spotter2.wait holds, stays put while both pause flags are set,
		// and returns to 0 once the wait ends.
		Assert.Equal(0.2f, ring.seconds, 0.001f);
		Spotter2.isPause = GamePlay.isPause = true;
		Run(0.2f);
		Assert.Equal(0.2f, ring.seconds, 0.001f);
		GamePlay.isPause = false;
		Spotter2.wait = false;
		Frame();
		Assert.Equal(0, ring.seconds);
	}

	[Fact]
	public void SplineShowsOnceTheSniperAttacks()
	{
		deactive d = Fill(Obj().AddComponent<deactive>());
		Frame();
		Assert.False(d.spline.activeSelf);
		// attack is raised for a single frame; the spline must stay active after it falls again.
		SniperScript.attack = true;
		Frame();
		SniperScript.attack = false;
		Frame();
		Assert.True(d.spline.activeSelf);
	}
}
