using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
	readonly AudioClip die = new AudioClip("die");

	[Fact]
	public void SniperMove1WalksTenWaypointsAndHandsOverToThePlayer()
	{
		snipermove1 guard = Body<snipermove1>();
		Transform[] t = new Transform[10];
		for (int i = 0; i < 10; i++) t[i] = At(i + 1, 0, i % 2);
		guard.target = t[0]; guard.target2 = t[1]; guard.target3 = t[2]; guard.target4 = t[3]; guard.target5 = t[4];
		guard.target6 = t[5]; guard.target7 = t[6]; guard.target8 = t[7]; guard.target9 = t[8]; guard.target10 = t[9];
		guard.speed = 10;
		guard.cam = Obj(); guard.cam1 = Obj(); guard.fps = Obj(); guard.main = Obj(); guard.weaponcamera = Obj();
		guard.sniperp = Obj(); guard.sniperp1 = Obj(); guard.EnemyDestroy = guard.gameObject;
		Frame();
		RunUntil(() => guard.cam1.activeSelf);
		Assert.False(guard.main.activeSelf);
		RunUntil(() => guard.cam.activeSelf);
		Assert.False(guard.cam1.activeSelf);
		RunUntil(() => guard.fps.activeSelf);
		Assert.True(guard.weaponcamera.activeSelf);
		Assert.False(guard.cam.activeSelf);
		Run(0.9f);
		Assert.True(guard.sniperp);
		Run(0.2f);
		Assert.False(guard.sniperp);
		Assert.False(guard.sniperp1);
	}

	[Theory]
	[InlineData("True")]
	[InlineData("False")]
	public void SniperMoveDeathPlaysItsClipOnceOnlyWithSoundOn(string sound)
	{
		PlayerPrefs.SetString("SoundOn", sound);
		snipermove2 guard = Body<snipermove2>();
		guard.target = guard.target2 = guard.target3 = guard.target4 = At(50);
		guard.Enemy_DieSound = die;
		guard.EnemyDestroy = guard.gameObject;
		Frame();
		guard.enemyHealth = 0;
		Run(1.4f);
		Assert.Equal(sound == "True" ? 1 : 0, AudioSource.played.FindAll(c => c == die).Count);
		Assert.True(Anim(guard, "Death"));
		Assert.Equal(RigidbodyConstraints.FreezeAll, guard.rigidbody.constraints);
		Run(0.2f);
		Assert.False(guard);
	}

	[Fact]
	public void SniperMove2SetsPassAtWaypointThreeAndStopsAfterFour()
	{
		snipermove2 guard = Body<snipermove2>();
		guard.target = At(1); guard.target2 = At(2); guard.target3 = At(3); guard.target4 = At(4, 0, 1);
		guard.speed = 10;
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
		Obj(10, 5, 0, "Player");
		SniperHealth sniper = Body<SniperHealth>();
		sniper.Player_Fps = Obj();
		sniper.Enemy_DieSound = die;
		sniper.EnemyDestroy = sniper.gameObject;
		Run(2);
		Assert.Equal(90, sniper.transform.eulerAngles.y, 0.01f);
		Assert.True(Anim(sniper, "Attack"));
		sniper.Player_Fps.SetActive(false);
		Frame();
		Assert.False(Anim(sniper, "Attack"));
		Assert.True(Anim(sniper, "Idle"));

		sniper.enemyHealth = 0;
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
		Run(0.46f);
		Assert.False(invoker.HeliIntelliganci.enabled);
		Run(0.04f);
		Assert.True(invoker.HeliIntelliganci.enabled);
		Run(9.5f);
		Assert.True(invoker.DepartingScript.enabled);
		Assert.False(invoker.HeliIntelliganci.enabled);
		Assert.Equal(plays ? 1 : 0, AudioSource.played.Count);
	}
}
