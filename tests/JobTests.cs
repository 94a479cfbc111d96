/*
 * Runs the built game as its own dotnet process, with the given words as arguments, and checks
 * what it prints. Frames splits the output at every newline not followed by a space, so each frame
 * line stays with its indented spawned-object lines. It keeps only pieces that carry a kills
 * field, which drops the Upsight lines. Value reads a named field up to the next semicolon or
 * newline, and Zombies reads every number on each Zombie line.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each test runs the start as the README does: a frame prints its line, then what was spawned.
public class JobTests {
	static string Run(string words) => Process.Start(new ProcessStartInfo("dotnet", "Game.dll " + words) { RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
	static string[] Frames(string words) => Regex.Split(Run(words), "\n(?! )").Where(f => f.Contains("; kills")).ToArray();
	static string Value(string frame, string name) => Regex.Match(frame, name + " ([^;\n]*)").Groups[1].Value;

	// Each zombie's position x, y, z, facing x, y, z and animator speed.
	static float[][] Zombies(string frame) => Regex.Matches(frame, "Zombie.*").Select(z => Regex.Matches(z.Value, "-?[0-9.]+").Select(n => float.Parse(n.Value)).ToArray()).ToArray();

	/// <summary>
	/// Value gives an empty string for a blank field, so blank queues join as leading spaces: "",
	/// "" and Animation1 give two spaces and then Animation1.
	/// </summary>
	[Theory]
	[InlineData("Z X C", "playing", "ArmatureAction ArmatureAction_001 ArmatureAction_002")]
	[InlineData("Z X C", "queued", "  Animation1")]
	[InlineData("F F F", "turn", "30 60 90")]
	[InlineData("H H H H -", "turn", "-25 -50 -75 -100 0")]
	[InlineData("F F F F F F F F F F F F", "color", "green green green green green red red red red red red green")]
	[InlineData("H H H H", "cookie", "newCookie1 newCookie2 newCookie3 newCookie")]
	[InlineData("- F F F F F F -", "intensity", "0 1 2 3 4 5 6 0")]
	[InlineData("- - - - - hit hit", "kills", "0 0 0 0 0 1 1")]
	public void EachFrameShows(string words, string name, string values) => Assert.Equal(values, string.Join(" ", Frames(words).Select(f => Value(f, name))));

	[Fact]
	public void UpsightOpensAtStartAndOnResume() =>
		Assert.Matches("^Upsight.init YOUR_IOS_APP_TOKEN\nUpsight.requestAppOpen\nUpsight.sendContentRequest app_launch\npause:.*\nUpsight.requestAppOpen\nresume", Run("pause resume"));

	[Fact]
	public void ZombiesComeBehindTheHeroUntilStop() {
		var frames = Frames("- - - - - - - stop - -");
		// Each digit is one frame's count of Zombie lines, so the stop frame and every frame after
		// it must show none.
		Assert.Equal("0001112000", string.Concat(frames.Select(f => Zombies(f).Length)));
		// Each zombie must have y 0, z at most 0, and an x-z position of about -50 times its
		// facing, which puts it 50 units out and facing the origin. For example, (0, 0, -50)
		// facing (0, 0, 1) gives sums of 0.
		foreach (var z in Zombies(frames[6]))
			Assert.True(z[1] == 0 && z[2] <= 0 && Math.Abs(z[3] * 50 + z[0]) + Math.Abs(z[5] * 50 + z[2]) < 0.5);
	}

	[Fact]
	public void DamageAndAttackSpawnTheirEffects() {
		var frames = Frames("- - - - - hit attack");
		// The hit zombie's sounds and blood must appear at its printed position, with the blood
		// facing the contact normal, straight up.
		var at = Regex.Match(frames[5], "at <.*?>").Value;
		Assert.Matches($"dead True; ragdoll True\n  WalkingSound {at}.*\n  HitSound {at}.*\n  Blood {at} facing <0, 1, 0>", frames[5]);
		Assert.Contains("EndingSound " + at, frames[6]);
	}

	[Fact]
	public void ZombiesTurnToTheHero() {
		var frames = Frames("- - - - - walk walk walk");
		Assert.InRange(Zombies(frames[4])[0][6], 0.75, 1.5);
		var (before, now) = (Zombies(frames[6])[0], Zombies(frames[7])[0]);
		// After three walks the hero is at x 30, z 0, and the zombie's facing angle must match its
		// direction to him within 0.01.
		Assert.Equal(Math.Atan2(30 - now[0], -now[2]), Math.Atan2(now[3], now[5]), 0.01);
		Assert.True(before[3] * now[3] + before[5] * now[5] > 0.865);
	}
}
