/*
 * Plays each briefing by pairing a sound manager with its type-writer, then checks when each cue
 * flag rises, which clip plays, which typing object shows, the whole line typed, and when aiming
 * is allowed again. Cue flags, typing objects and output lines are read by name through
 * reflection, so one theory covers all four pairs.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BriefingTests : Scene
{
	static readonly string[] flags = { "startsoundbool", "startsound1bool", "startsound2bool", "startsound3bool" };
	static readonly string[] typing = { "typing", "typing1", "typing2", "typing3" };

	/// <summary>
	/// Returns the text of the first Label drawn in the last frame, or null when no label was
	/// drawn.
	/// </summary>
	static string Typed() { GUI.Drawn label = GUI.drawn.Find(d => d.kind == "Label"); return label == null ? null : label.text; }

	[Theory]
	[InlineData(typeof(soundManager), typeof(TypeWritter), 50, 3f, new[] { 2.5f, 6.2f, 6.7f })]
	[InlineData(typeof(soundManager1), typeof(TypeWritter1), 50, 3.7f, new[] { 2.2f, 3f, 2.8f })]
	[InlineData(typeof(soundManager2), typeof(TypeWritter2), 30, 3.6f, new[] { 2.2f, 3.3f, 3.9f, 2.9f })]
	[InlineData(typeof(soundManager3), typeof(TypeWritter3), 30, 3.3f, new[] { 2.2f, 4.1f, 4.5f })]
	public void BriefingRaisesEachCueOnTimeWithItsClipAndWholeLineThenLetsThePlayerAim(Type manager, Type writer, int fps, float end, float[] gaps)
	{
		step = 1f / fps;
		Component m = Fill(Body(manager));
		Component w = Fill(Body(writer));
		// cue reads the manager's static flag for index i; shown reads the writer's typing object
		// for the same index.
		Func<int, bool> cue = i => (bool)manager.GetField(flags[i]).GetValue(null);
		Func<int, bool> shown = i => ((GameObject)writer.GetField(typing[i]).GetValue(w)).activeSelf;
		SniperScript.aimtrue = true;
		Frame();
		// Only soundManager is expected to leave aimtrue set on the first frame; the other
		// managers clear it.
		Assert.Equal(manager != typeof(soundManager), !SniperScript.aimtrue);
		SniperScript.aimtrue = false;
		// Each cue is due at step plus the running sum of gaps; for the first row that is 0.02 +
		// 2.5 = 2.52 s, then 8.72 s, then 15.42 s.
		float due = step;
		for (int i = 0; i < gaps.Length; i++)
		{
			due += gaps[i];
			RunUntil(() => cue(i));
			Assert.Equal(due, Time.time, 0.03f);
			// Clips are expected in play order as startSound, startSound1, startSound2 and so on.
			Assert.Equal("startSound" + (i == 0 ? "" : i.ToString()), AudioSource.played[i].name);
			Frame();
			Assert.True(shown(i));
			Assert.False(i > 0 && (cue(i - 1) || shown(i - 1)));
			if (m is soundManager a) Assert.False(a.spotlight.activeSelf);
			string line = null;
			// Steps frame by frame while the cue holds and keeps the last label text; aiming must
			// stay blocked throughout.
			for (; cue(i); Frame())
			{
				Assert.False(SniperScript.aimtrue);
				line = Typed();
			}
			// The last label shown must equal the writer's private output field with the same
			// index.
			Assert.Equal(writer.GetField("output" + (i == 0 ? "" : i.ToString()), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w), line);
		}
		Assert.Equal(due + end, Time.time, 0.03f);
		Assert.True(SniperScript.aimtrue);
		Assert.Null(Typed());
		if (m is soundManager b) Assert.True(b.spotlight.activeSelf);
	}

	[Fact]
	public void LineIsTypedACharacterPerFiftiethOfASecondAtMostAndStopsAtItsEnd()
	{
		Fill(Body<TypeWritter1>());
		soundManager1.startsoundbool = true;
		Run(0.5f);
		// After 0.5 s between 1 and 11 characters are expected; the full line then stays
		// unchanged.
		Assert.InRange(Typed().Length, 1, 11);
		Run(2.5f);
		Assert.Equal("Spotter:\n are you in position", Typed());
		Run(1);
		Assert.Equal("Spotter:\n are you in position", Typed());
	}

	[Fact]
	public void SmokeAndSpotterRequestsPlayTheirTracksOnce()
	{
		soundManager1 m = Fill(Body<soundManager1>());
		Frame();
		smoke.track = true;
		Frame();
		Spotter1.sound = true;
		Run(0.1f);
		Assert.Equal(new[] { m.track, m.track1 }, AudioSource.played);
		// Both request flags must be cleared once their tracks play, so each track plays only
		// once.
		Assert.False(smoke.track || Spotter1.sound);
	}
}
