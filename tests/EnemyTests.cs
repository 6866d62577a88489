/*
 * Drives the enemy scripts: waypoint walkers, the sniper, helicopter triggers, patrol guards and
 * death counters, then the AI gun, the laser and a damage relay. Tests set public fields and
 * static flags, step frames, and judge the results by active flags, positions, animation names,
 * the AudioSource.played record, kill counters and prefs. Receiver counts messages sent to
 * objects, and GuardTests builds every patrol guard the same way so that bullets can be counted by
 * tag.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
	/// <summary>
	/// xUnit makes a new class instance for each test, so every test gets its own clip and can
	/// count its plays by reference.
	/// </summary>
	readonly AudioClip die = new AudioClip("die");

	[Fact]
	public void SniperMove1WalksTenWaypointsAndHandsOverToThePlayer()
	{
		snipermove1 guard = Body<snipermove1>();
		Transform[] t = new Transform[10];
		// Waypoints lie at x = 1 to 10 with z alternating between 0 and 1.
		for (int i = 0; i < 10; i++) t[i] = At(i + 1, 0, i % 2);
		guard.target = t[0]; guard.target2 = t[1]; guard.target3 = t[2]; guard.target4 = t[3]; guard.target5 = t[4];
		guard.target6 = t[5]; guard.target7 = t[6]; guard.target8 = t[7]; guard.target9 = t[8]; guard.target10 = t[9];
		guard.speed = 10;
		guard.cam = Obj(); guard.cam1 = Obj(); guard.fps = Obj(); guard.main = Obj(); guard.weaponcamera = Obj();
		guard.sniperp = Obj(); guard.sniperp1 = Obj(); guard.EnemyDestroy = guard.gameObject;
		// Expected handover order: cam1 on with main off, then cam on with cam1 off, then fps and
		// weaponcamera on with cam off.
		Frame();
		RunUntil(() => guard.cam1.activeSelf);
		Assert.False(guard.main.activeSelf);
		RunUntil(() => guard.cam.activeSelf);
		Assert.False(guard.cam1.activeSelf);
		RunUntil(() => guard.fps.activeSelf);
		Assert.True(guard.weaponcamera.activeSelf);
		Assert.False(guard.cam.activeSelf);
		// sniperp and sniperp1 are expected to be destroyed between 0.9 and 1.1 s after the fps
		// view appears.
		Run(0.9f);
		Assert.True(guard.sniperp);
		Run(0.2f);
		Assert.False(guard.sniperp);
		Assert.False(guard.sniperp1);
	}

	[Theory]
	[InlineData(typeof(snipermove2), "True")]
	[InlineData(typeof(snipermove1), "False")]
	public void SniperMoveDeathStopsTheGuardAndPlaysItsClipOnceOnlyWithSoundOn(Type type, string sound)
	{
		PlayerPrefs.SetString("SoundOn", sound);
		// dynamic lets both guard types run the steps below through members with the same names.
		dynamic guard = Fill(Body(type));
		guard.speed = 10;
		guard.Enemy_DieSound = die;
		guard.EnemyDestroy = guard.gameObject;
		Frame();
		// Two frames after health reaches 0 the guard must have stopped; its position is then
		// checked to hold for 1.3 s.
		guard.enemyHealth = 0;
		Frame();
		Frame();
		Vector3 dead = guard.transform.position;
		Run(1.3f);
		Assert.Equal(dead, guard.transform.position);
		// The clip must play once with SoundOn set to True and never with False.
		Assert.Equal(sound == "True" ? 1 : 0, AudioSource.played.FindAll(c => c == die).Count);
		Assert.True(Anim(guard, "Death"));
		Assert.Equal(RigidbodyConstraints.FreezeAll, guard.rigidbody.constraints);
		// Removal is expected between 1.3 and 1.5 s after death.
		Run(0.2f);
		Assert.False((bool)guard);
	}

	[Fact]
	public void SniperMove2SetsPassAtWaypointThreeAndStopsAfterFour()
	{
		snipermove2 guard = Body<snipermove2>();
		guard.target = At(1); guard.target2 = At(2); guard.target3 = At(3); guard.target4 = At(4, 0, 1);
		guard.speed = 10;
		// pass stays false at first, becomes true within 0.2 of the third waypoint, and the guard
		// then halts near the fourth and stays there.
		Run(0.2f);
		Assert.False(snipermove2.pass);
		RunUntil(() => snipermove2.pass);
		Assert.True(Vector3.Distance(guard.target3.position, guard.transform.position) <= 0.2f);
		Run(2);
		Vector3 stop = guard.transform.position;
		Assert.True(Vector3.Distance(guard.target4.position, stop) < 0.1f);
		Run(1);
		Assert.Equal(stop, guard.transform.position);
	}

	[Fact]
	public void SniperHealthFacesThePlayerAndAttacksWhileTheFpsPlayerIsActive()
	{
		PlayerPrefs.SetString("SoundOn", "True");
		// The tagged player at (10, 5, 0) lies along +x, so facing it means a yaw of atan2(10, 0)
		// = 90 degrees.
		Obj(10, 5, 0, "Player");
		SniperHealth sniper = Body<SniperHealth>();
		sniper.Player_Fps = Obj();
		sniper.Enemy_DieSound = die;
		sniper.EnemyDestroy = sniper.gameObject;
		Run(2);
		Assert.Equal(90, sniper.transform.eulerAngles.y, 0.01f);
		Assert.True(Anim(sniper, "Attack"));
		// With Player_Fps inactive the sniper must switch from Attack to Idle within one frame.
		sniper.Player_Fps.SetActive(false);
		Frame();
		Assert.False(Anim(sniper, "Attack"));
		Assert.True(Anim(sniper, "Idle"));

		sniper.enemyHealth = 0;
		// After 4.4 s the Death animation and exactly one clip are expected; removal follows
		// within another 0.2 s.
		Run(4.4f);
		Assert.True(Anim(sniper, "Death"));
		Assert.Single(AudioSource.played);
		Run(0.2f);
		Assert.False(sniper);
	}

	[Theory]
	[InlineData("True", true)]
	[InlineData("", true)]
	[InlineData("False", false)]
	public void EnemyHeliArrivesAtHalfASecondReturnsAtTenAndPlaysItsClipWithSoundOn(string sound, bool plays)
	{
		// An empty SoundOn is expected to play the clip just as True does; only False stays
		// silent.
		PlayerPrefs.SetString("SoundOn", sound);
		GameObject heli = Obj();
		heli.AddComponent<AudioSource>();
		HeliScriptInvoke invoker = heli.AddComponent<HeliScriptInvoke>();
		invoker.enemyHeliAudio = new AudioClip("heli");
		invoker.HeliIntelliganci = heli.AddComponent<HeliAI2>();
		invoker.DepartingScript = heli.AddComponent<HeliAIReturn2>();
		invoker.HeliIntelliganci.target = invoker.DepartingScript.target = At(0, 10);
		invoker.HeliIntelliganci.enabled = invoker.DepartingScript.enabled = false;
		Frame();
		Assert.Equal(plays, Played(invoker.enemyHeliAudio));
		// HeliAI2 is expected to switch on at half a second: not yet after the first frame plus
		// 0.46 s, but by 0.5 s.
		Run(0.46f);
		Assert.False(invoker.HeliIntelliganci.enabled);
		Run(0.04f);
		Assert.True(invoker.HeliIntelliganci.enabled);
		// By about ten seconds HeliAIReturn2 must have taken over from HeliAI2, and the clip must
		// still have played only once.
		Run(9.5f);
		Assert.True(invoker.DepartingScript.enabled);
		Assert.False(invoker.HeliIntelliganci.enabled);
		Assert.Equal(plays ? 1 : 0, AudioSource.played.Count);
	}
}

/// <summary>Takes the messages that the scripts send to objects outside src/.</summary>
public class Receiver : MonoBehaviour
{
	public int actions;
	public float damage;
	void Action() { actions++; }
	/// <summary>
	/// Both methods are private; Player.Call looks up public and non-public instance methods by
	/// name, so such methods can still be reached.
	/// </summary>
	void AdjustHealth(float amount) { damage += amount; }
}

public class GuardTests : Scene
{
	/// <summary>
	/// A target tagged Eny at (0, 0, 10) with a collider is made fresh for every test; stopped
	/// guards are expected to face it and fire toward it.
	/// </summary>
	readonly GameObject eny;

	public GuardTests()
	{
		eny = Obj(0, 0, 10, "Eny");
		eny.AddComponent<SphereCollider>();
	}

	patrolEnemy Guard()
	{
		patrolEnemy guard = Fill(Body<patrolEnemy>());
		// Parenting the muzzle object to the guard makes it move with the guard, and it also
		// serves as the ray origin.
		guard.bulletPosition.transform.parent = guard.transform;
		guard.raypos = guard.bulletPosition.transform;
		// The template bullet gets a Rigidbody and the Bullet tag, so copies can be counted by
		// tag; the template itself is tagged, so one Bullet exists before any shot.
		guard.bullet.AddComponent<Rigidbody>();
		guard.bullet.tag = "Bullet";
		guard.bulletSpeed = 100;
		guard.EnemyDestroy = guard.gameObject;
		return guard;
	}

	[Fact]
	public void PatrolGuardWalksBetweenItsTargetsThenStopsAndShootsAtTheSniper()
	{
		patrolEnemy guard = Guard();
		guard.target = At(3);
		guard.target2 = At(-3);
		guard.speed = 10;
		Frame();
		// Three legs: to target, to target2, and back to target, each counted as reached within
		// 0.2.
		RunUntil(() => Vector3.Distance(guard.transform.position, guard.target.position) < 0.2f);
		RunUntil(() => Vector3.Distance(guard.transform.position, guard.target2.position) < 0.2f);
		RunUntil(() => Vector3.Distance(guard.transform.position, guard.target.position) < 0.2f);

		Spotter1.playerHealth = 1000;
		Spotter12.playerHealth = 1000;
		// counter = 1 starts the attack; away from level 6 only Spotter1 is expected to lose 3.
		SniperScript.counter = 1;
		Frame();
		Assert.True(Anim(guard, "Attack"));
		Assert.Equal(997, Spotter1.playerHealth);
		Assert.Equal(1000, Spotter12.playerHealth);
		Frame();
		Vector3 stop = guard.transform.position;
		// The first shot is expected between 0.72 and 0.78 s: only the template exists at 0.72,
		// and by 0.78 a second Bullet moves along +z toward Eny.
		Run(0.72f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Bullet"));
		Assert.Single(AudioSource.played);
		Run(0.06f);
		GameObject[] bullets = GameObject.FindGameObjectsWithTag("Bullet");
		Assert.Equal(2, bullets.Length);
		Assert.True(bullets[1].rigidbody.velocity.z > 0);
		Assert.Equal(stop, guard.transform.position);
		// The stopped guard must face Eny to within half a degree of yaw.
		Assert.Equal(Quaternion.LookRotation(eny.transform.position - stop).eulerAngles.y, guard.transform.eulerAngles.y, 0.5f);
		Assert.True(AudioSource.played.Count <= 2);
		Run(2);
		// The fired bullet must be gone within two more seconds.
		Assert.False(bullets[1]);
	}

	[Fact]
	public void OnlyHitsOnTheSniperHurtAtMostEveryHalfSecondAndLevelSixAlsoHurtsSpotter12()
	{
		patrolEnemy guard = Guard();
		guard.target = guard.target2 = At(0);
		Spotter1.playerHealth = Spotter12.playerHealth = 1000;
		// On level 6 each hit is expected to also take 10 from Spotter12.
		Application.loadedLevel = 6;
		SniperScript.counter = 1;
		Run(0.1f);
		Assert.Equal(997, Spotter1.playerHealth);
		Assert.Equal(990, Spotter12.playerHealth);
		// Within 0.6 s exactly two hits are expected (997, then 994), so hits come at most every
		// half second.
		Run(0.5f);
		Assert.Equal(994, Spotter1.playerHealth);
		Assert.Equal(980, Spotter12.playerHealth);
		// A collider at z = 5 now stands between guard and Eny; shots go on, but health must stay
		// unchanged.
		Obj(0, 0, 5).AddComponent<SphereCollider>();
		Run(1);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Bullet").Length);
		Assert.Equal(994, Spotter1.playerHealth);
		Assert.Equal(980, Spotter12.playerHealth);
	}

	[Fact]
	public void EachGuardKeepsItsOwnPatrolAndADeadOneStops()
	{
		patrolEnemy near = Guard(), far = Guard();
		near.target = At(1); near.target2 = At(-1);
		far.target = At(20); far.target2 = At(-20);
		near.speed = far.speed = 10;
		// Each guard keeps its own patrol: far passes x = 5 while near turns back at ±1.
		Run(1);
		Assert.True(far.transform.position.x > 5);
		// Killing far must freeze it within two frames.
		far.enemyHealth = 0;
		Frame();
		Frame();
		Vector3 dead = far.transform.position;
		Run(1);
		Assert.Equal(dead, far.transform.position);
	}

	[Fact]
	public void GuardDeathCountsTheKillOnceAndRemovesTheGuard()
	{
		patrolEnemy guard = Guard();
		Frame();
		guard.enemyHealth = 0;
		Run(1.4f);
		// Both kills.countt and the kills pref must end at 1, even though the guard stays dead for
		// many frames.
		Assert.Equal(1, kills.countt);
		Assert.Equal(1, PlayerPrefs.GetInt("kills"));
		Assert.True(Anim(guard, "Death"));
		Assert.Single(AudioSource.played);
		Assert.Equal(RigidbodyConstraints.FreezeAll, guard.rigidbody.constraints);
		Run(0.2f);
		Assert.False(guard);
	}

	[Theory]
	[InlineData("enemylength1", 1)]
	[InlineData("enemylength2", 0)]
	[InlineData("enemylength3", 1)]
	public void BulletCamKillCountsOnceForTheMatchingTrackerOnly(string tracker, int sounds)
	{
		patrolEnemy guard = Guard();
		guard.target = guard.target2 = At(0);
		// The tracker type is found by name so each row sets its own static enemycount.
		FieldInfo count = typeof(Menu).Assembly.GetType(tracker).GetField("enemycount");
		ActionCamBullet.dead = true;
		// A count of 2 must not yield a kill; dropping it to 1 must. Only the enemylength2 row
		// expects no sound.
		count.SetValue(null, 2);
		Run(0.2f);
		Assert.Equal(0, kills.countt);
		count.SetValue(null, 1);
		Run(1.4f);
		Assert.Equal(1, kills.countt);
		Assert.True(Anim(guard, "Death"));
		Assert.Equal(sounds, AudioSource.played.Count);
		Run(0.2f);
		Assert.False(guard);
	}

	[Fact]
	public void EnemyDeathAndEnemyDieCountBulletCamKills()
	{
		enemydeath soldier = Fill(Body<enemydeath>());
		soldier.EnemyDestroy = soldier.gameObject;
		enemydie other = Fill(Obj(4, 0, 2).AddComponent<enemydie>());
		// The corpse template is tagged so spawned corpses can be found; the second Corpse found
		// is expected at other's position.
		other.deadprefb.tag = "Corpse";
		ActionCamBullet.dead = true;
		enemylength3.enemycount = 1;
		// enemylength3 accounts for the soldier; other is expected to die only once enemylength is
		// set as well.
		Run(0.2f);
		Assert.Equal(1, kills.countt);
		Assert.True(Anim(soldier, "Death"));
		Assert.True(other.EnemyDestroy);
		enemylength.enemycount = 1;
		Run(0.2f);
		Assert.Equal(2, kills.countt);
		Assert.False(other.EnemyDestroy);
		Assert.Equal(new Vector3(4, 0, 2), GameObject.FindGameObjectsWithTag("Corpse")[1].transform.position);
		Run(1.2f);
		Assert.False(soldier);
		// Later frames must add no further kills.
		Assert.Equal(2, kills.countt);
	}
}

public class WeaponTests : Scene
{
	[Theory]
	[InlineData("Untagged", "DirtFx")]
	[InlineData("Dirt", "DirtFx")]
	[InlineData("Concrete", "ConcreteFx")]
	[InlineData("FPC", "ConcreteFx")]
	public void AiGunFiresOnlyOnceItsTimerReachesOneAndMarksWhatItHits(string surface, string effect)
	{
		// The player carries a Receiver, and the collider that gets hit is its child at the same
		// spot.
		GameObject player = Obj(0, 0, 5);
		Receiver health = player.AddComponent<Receiver>();
		GameObject target = Obj(0, 0, 5, surface);
		target.transform.parent = player.transform;
		target.AddComponent<SphereCollider>();
		AIGUN gun = Fill(Obj().AddComponent<AIGUN>());
		gun.gameObject.AddComponent<AudioSource>();
		gun.DirtImpact.tag = "DirtFx";
		gun.concreteImpact.tag = "ConcreteFx";
		gun.bulletSpawn = gun.transform;
		Frame();
		// A shot right after start must be refused, so no sound is played.
		gun.Fire();
		Assert.Empty(AudioSource.played);
		Run(0.76f);
		gun.Fire();
		Assert.Single(AudioSource.played);
		// A shot that fires is expected to leave timer at 0.5.
		Assert.Equal(0.5f, gun.timer);
		GameObject[] marks = GameObject.FindGameObjectsWithTag(effect);
		Assert.Equal(2, marks.Length);
		// The mark is expected at the hit point on the collider centred at z = 5, here z = 4.5.
		Assert.Equal(new Vector3(0, 0, 4.5f), marks[1].transform.position);
		// Only an FPC surface passes 10 damage to the player; by the rows, an untagged surface
		// gets the dirt effect.
		Assert.Equal(surface == "FPC" ? 10 : 0, health.damage);
		Frame();
		// One frame later the gun must refuse again, so the sound count stays at one.
		gun.Fire();
		Assert.Single(AudioSource.played);
	}

	[Fact]
	public void LaserFollowsThePlayerWhileSeenThenTheShortSearch()
	{
		GameObject o = Obj();
		o.AddComponent<LineRenderer>();
		Laser laser = Fill(o.AddComponent<Laser>());
		Rotation rotation = Fill(o.AddComponent<Rotation>());
		rotation.Gun_Pos = laser.Gun_Pos;
		rotation.Player_Pos = laser.Player_Pos;
		laser.Player_Pos.transform.position = new Vector3(1, 2, 3);
		laser.LongSearch.transform.position = new Vector3(4, 0, 0);
		laser.ShortSearch.transform.position = new Vector3(5, 0, 0);
		LineRenderer line = o.GetComponent<LineRenderer>();
		// counter rises with each switch between seeing the player and searching: 1 at start, then
		// 2, then 3.
		laser.Player_Fps.SetActive(false);
		Frame();
		Assert.Equal(1, laser.counter);
		laser.enabled = false;
		// With the laser disabled, Rotation alone is expected to draw the line from Gun_Pos to
		// Player_Pos.
		Frame();
		Assert.Equal(laser.Gun_Pos.position, line.GetPosition(0));
		Assert.Equal(new Vector3(1, 2, 3), line.GetPosition(1));
		laser.enabled = true;
		rotation.enabled = false;
		// With Rotation disabled and no player in sight, the line must end at LongSearch.
		Frame();
		Assert.Equal(new Vector3(4, 0, 0), line.GetPosition(1));
		laser.Player_Fps.SetActive(true);
		Run(0.04f);
		Assert.Equal(2, laser.counter);
		Assert.Equal(new Vector3(1, 2, 3), line.GetPosition(1));
		// Once the player is lost again the line must end at ShortSearch, not LongSearch.
		laser.Player_Fps.SetActive(false);
		Run(0.04f);
		Assert.Equal(3, laser.counter);
		Assert.Equal(new Vector3(5, 0, 0), line.GetPosition(1));
	}

	[Fact]
	public void ApplyDamageSendsActionToItsObject()
	{
		Activate relay = Obj().AddComponent<Activate>();
		relay.GO = Obj();
		Receiver receiver = relay.GO.AddComponent<Receiver>();
		// Action must arrive during the send itself, so it is counted before any frame runs.
		relay.gameObject.AddComponent<SphereCollider>().SendMessageUpwards("ApplyDamage", 40f, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1, receiver.actions);
	}
}
