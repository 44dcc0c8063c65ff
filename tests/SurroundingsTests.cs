/*
 * Scripted xUnit scenarios drive scene objects through Player.Run, passing a newline-separated
 * command script and the object names to load. Each test then reads one property from the output
 * of a single script step with Player.Shown. run[n] holds the output lines of the n-th script
 * line, counted from 1: in the camera test, run[1] holds the echo of the first command. Shown
 * returns the printed value as a string, or null when that step printed nothing for the property.
 * Where a change may land in either a click or the wait after it, the tests join the two steps'
 * lines before searching.
 */
using System.Linq;
using Xunit;

public class SurroundingsTests
{
	/// <summary>
	/// InvariantCulture makes "0.3" parse with a dot whatever the machine's culture is, since Shown
	/// returns values printed with dots.
	/// </summary>
	static float Num(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	[Fact]
	public void DayRunsFromNightThroughMorningDayAndEveningAndRoundAgainUntilHalted()
	{
		// Steps 1 and 4 are shows around key up and a one-second wait. The later waits total 23
		// seconds, and step 10 shows the time after key down.
		var run = Player.Run("show TagNacht2\nkey up\nwait 1\nshow TagNacht2\nwait 7\nwait 8\nwait 5\nwait 3\nkey down\nshow TagNacht2\nwait 2\nshow TagNacht2\n", "TagNacht2");
		Assert.Equal("0.05", Player.Shown(run[1], "TagNacht2", "light.intensity"));
		Assert.Equal("1", Player.Shown(run[1], "TagNacht2", "time"));
		Assert.Equal("2.1", Player.Shown(run[4], "TagNacht2", "time"));
		// Mid-transition values are checked against ranges rather than exact strings.
		Assert.InRange(Num(Player.Shown(run[5], "TagNacht2", "light.intensity")), 0.2f, 0.45f);
		Assert.InRange(Num(Player.Shown(run[5], "TagNacht2.lens", "flare.brightness")), 0.3f, 0.9f);
		Assert.Contains(run[5], l => l.StartsWith("RenderSettings.skybox._Blend=0.") && l.Contains("RenderSettings.ambientLight=(0.2"));
		Assert.Equal("0.5", Player.Shown(run[6], "TagNacht2", "light.intensity"));
		Assert.Contains("RenderSettings.skybox._Blend=0 RenderSettings.ambientLight=(0.345,0.345,0.345,1)", run[6]);
		Assert.True(Num(Player.Shown(run[7], "TagNacht2.lens", "flare.brightness")) < 0.5f);
		Assert.Equal("0.05", Player.Shown(run[8], "TagNacht2", "light.intensity"));
		Assert.InRange(Num(Player.Shown(run[10], "TagNacht2", "time")), 0f, 5f);
		// With the same time shown before and after the two-second wait at step 11, the clock
		// stayed halted after key down.
		Assert.Equal(Player.Shown(run[10], "TagNacht2", "time"), Player.Shown(run[12], "TagNacht2", "time"));
	}

	[Fact]
	public void SnowAndRainButtonsSwitchSkyParticlesAndTheRainSoundForTheCamera()
	{
		// Steps 3, 5, 7 and 12 are clicks at screen positions, each followed by a 0.1-second wait.
		// Step 10 switches camera before a 3.1-second wait.
		var run = Player.Run("gui optionen[0]\ngui effekte[0]\ngui 774 430\nwait 0.1\ngui 840 430\nwait 0.1\ngui 774 490\nwait 0.1\nshow TagNacht2.sound\nkey page up\nwait 3.1\ngui 840 490\nwait 0.1\n", "TagNacht2", "Dropdown", "Kameras");
		// Concat is used because the change may be printed on the click step or on the following
		// wait.
		Assert.Contains("RenderSettings.skybox=TagNacht2.skysnow RenderSettings.skybox._Blend=-", run[3].Concat(run[4]).ToArray());
		Assert.Equal("true", Player.Shown(run[3].Concat(run[4]).ToArray(), "TagNacht2.flocken", "emit"));
		Assert.Equal("false", Player.Shown(run[5].Concat(run[6]).ToArray(), "TagNacht2.flocken", "emit"));
		Assert.Equal("true", Player.Shown(run[7].Concat(run[8]).ToArray(), "TagNacht2.drops", "emit"));
		Assert.Contains("RenderSettings.skybox=TagNacht2.skyrain RenderSettings.skybox._Blend=-", run[7].Concat(run[8]).ToArray());
		// After the show at step 9, rainout is the clip that is playing. After the camera change
		// and the wait, step 11 reports rainin.
		Assert.Equal("TagNacht2.rainout", Player.Shown(run[9], "TagNacht2.sound", "audio.clip"));
		Assert.Equal("playing", Player.Shown(run[9], "TagNacht2.sound", "audio"));
		Assert.Equal("TagNacht2.rainin", Player.Shown(run[11], "TagNacht2.sound", "audio.clip"));
		Assert.Equal("stopped", Player.Shown(run[12].Concat(run[13]).ToArray(), "TagNacht2.sound", "audio"));
		Assert.Equal("false", Player.Shown(run[12].Concat(run[13]).ToArray(), "TagNacht2.drops", "emit"));
	}

	[Fact]
	public void OneCameraAndItsListenerAtATimeAndHeldViewsWhileHeld()
	{
		// Step 1 is page down and step 2 is page up. Steps 4 to 10 are seven more page ups. Steps
		// 12 to 17 press and release tab, left alt and left ctrl.
		var run = Player.Run("key page down\nkey page up\nwait 0.02\n" + string.Concat(Enumerable.Repeat("key page up\n", 7)) + "wait 0.02\ndown tab\nup tab\ndown left alt\nup left alt\ndown left ctrl\nup left ctrl\n", "Kameras");
		// Empty lines are dropped, so the echo being the only line means page down from the
		// starting camera changed nothing.
		Assert.Equal(new[] { "> key page down" }, run[1].Where(l => l.Length > 0));
		Assert.Equal("off", Player.Shown(run[3], "Kamera0", "listener"));
		Assert.Equal("on", Player.Shown(run[3], "Kamera1", "camera"));
		Assert.Equal("on", Player.Shown(run[10], "Kamera7", "listener"));
		// The wait at step 11 prints no camera value for Kamera7, so it stays as it was after step
		// 10.
		Assert.Null(Player.Shown(run[11], "Kamera7", "camera"));
		Assert.Equal("on", Player.Shown(run[12], "Pultkamera", "listener"));
		// While tab is held at step 12, Pultkamera takes the listener and Kamera7's camera is off.
		// Releasing tab at step 13 turns Kamera7 back on.
		Assert.Equal("off", Player.Shown(run[12], "Kamera7", "camera"));
		Assert.Equal("on", Player.Shown(run[13], "Kamera7", "camera"));
		Assert.Equal("on", Player.Shown(run[14], "Jinglekamera", "camera"));
		Assert.Equal("off", Player.Shown(run[15], "Jinglekamera", "listener"));
		Assert.Equal("on", Player.Shown(run[16], "Nebelkamera", "camera"));
		Assert.Equal("off", Player.Shown(run[17], "Nebelkamera", "camera"));
	}

	[Fact]
	public void FreeLookTurnsTheCamerasWithTheMouseUntilHandedBack()
	{
		// The steps are key j, horizontal move, vertical move, click on Kameras with button 1,
		// horizontal move, and key u.
		var run = Player.Run("key j\nmove 1 0\nmove 0 10\nclick Kameras 1\nmove 1 0\nkey u\n", "Kameras");
		Assert.Equal("off", Player.Shown(run[1], "Kamera6", "SmoothLookAt"));
		Assert.Equal("on", Player.Shown(run[1], "Kamera2", "Schwenken"));
		Assert.Equal("(0,12,0)", Player.Shown(run[2], "Kamera5", "rot"));
		// The vertical move adds to the rotation already reached, so the x value changes while 12
		// is kept.
		Assert.Equal("(270,12,0)", Player.Shown(run[3], "Kamera1", "rot"));
		Assert.Contains("Screen.showCursor=true", run[4]);
		// After the button-1 click shows the cursor, a further move prints no rotation.
		Assert.Null(Player.Shown(run[5], "Kamera1", "rot"));
		Assert.Equal("on", Player.Shown(run[6], "Kamera3", "SmoothLookAt"));
		Assert.Equal("off", Player.Shown(run[6], "Kamera3", "Schwenken"));
	}

	[Fact]
	public void FogMachineWarmsUpFogsShowsManualCountsAndRunsTimed()
	{
		// Steps: power click (1), waits of 19.9 s (2) and 0.2 s (3), n held (4–5), Startvol
		// pressed (6–7), Manual pressed (8–9), Timer (10), Func (11), waits of 1, 9.1 and 1 s
		// (12–14), and power off with button 1 (15).
		var run = Player.Run("click NebelPower\nwait 19.9\nwait 0.2\ndown n\nup n\npress Startvol\nrelease\npress Manual\nrelease\nclick Timer\nclick Func\nwait 1\nwait 9.1\nwait 1\nclick NebelPower 1\n", "NebelPower", "Nebel", "Startvol", "Manual", "Timer", "Func");
		Assert.Equal("NebelPower.AN", Player.Shown(run[1], "NebelPower.mesh", "material"));
		Assert.Equal("\"Warming\\n    UP\"", Player.Shown(run[1], "Nebel.text", "text"));
		// No text change at 19.9 s, with "Ready" by 20.1 s, puts the end of warm-up between those
		// times.
		Assert.Null(Player.Shown(run[2], "Nebel.text", "text"));
		Assert.Equal("\"Ready\\n  To Fog\"", Player.Shown(run[3], "Nebel.text", "text"));
		Assert.Equal("playing", Player.Shown(run[4], "Nebel", "particles"));
		Assert.Equal("true", Player.Shown(run[4], "Nebel", "audio.loop"));
		Assert.Equal("\"Running\\nVolume 100%\"", Player.Shown(run[4], "Nebel.text", "text"));
		Assert.Equal("Nebel.nebelout", Player.Shown(run[5], "Nebel", "audio.clip"));
		Assert.Equal("playing", Player.Shown(run[6], "Nebel", "particles"));
		Assert.Equal("stopped", Player.Shown(run[7], "Nebel", "particles"));
		Assert.Equal("\"Manual\\n   100%\"", Player.Shown(run[8], "Nebel.text", "text"));
		// Timer shows 11 and Func shows 10. After 1 s the fog is playing. After 9.1 more seconds
		// the count reads 0 and it stops.
		Assert.Equal("\"Count in sec\\n11\"", Player.Shown(run[10], "Nebel.text", "text"));
		Assert.Equal("\"Count in sec\\n10\"", Player.Shown(run[11], "Nebel.text", "text"));
		Assert.Equal("playing", Player.Shown(run[12], "Nebel", "particles"));
		Assert.Equal("\"Count in sec\\n0\"", Player.Shown(run[13], "Nebel.text", "text"));
		Assert.Equal("stopped", Player.Shown(run[13], "Nebel", "particles"));
		Assert.Equal("Nebel.nebelout", Player.Shown(run[14], "Nebel", "audio.clip"));
		Assert.Equal("\"\"", Player.Shown(run[15], "Nebel.text", "text"));
		Assert.Equal("Nebel.AUS", Player.Shown(run[15], "Nebel.display", "material"));
	}

	[Fact]
	public void WaterMistWhileKeyOrButtonHeld()
	{
		var run = Player.Run("down p\nup p\npress Wassernebel\nrelease\n", "Wassernebel");
		// While p is held, the object is at y -0.35 with sound and emission. The press and release
		// of the button switch only the leuchte material between steps 2 and 3.
		Assert.Equal("(0,-0.35,0)", Player.Shown(run[1], "Wassernebel", "pos"));
		Assert.Equal("playing", Player.Shown(run[1], "Wassernebel", "audio"));
		Assert.Equal("true", Player.Shown(run[1], "Wassernebel.particles", "emit"));
		Assert.Equal("Wassernebel.AUS", Player.Shown(run[2], "Wassernebel.leuchte", "material"));
		Assert.Equal("Wassernebel.AN", Player.Shown(run[3], "Wassernebel.leuchte", "material"));
		Assert.Equal("false", Player.Shown(run[4], "Wassernebel.particles", "emit"));
		Assert.Equal("(0,0,0)", Player.Shown(run[4], "Wassernebel", "pos"));
	}

	[Fact]
	public void TorchStartsOnTAndStopsOnG()
	{
		var run = Player.Run("key g\nkey t\nkey g\n", "Fackel");
		// Key g before any t prints no particle state.
		Assert.Null(Player.Shown(run[1], "Fackel", "particles"));
		Assert.Equal("playing", Player.Shown(run[2], "Fackel", "particles"));
		Assert.Equal("stopped", Player.Shown(run[3], "Fackel", "particles"));
	}

	[Fact]
	public void PaneOpensAndClosesByItsClipWithTheSoundHalfASecondLater()
	{
		var run = Player.Run("click Scheibe\nwait 0.4\nwait 0.2\nwait 4\nclick Scheibe\nwait 0.4\nwait 0.2\nwait 2\n", "Scheibe");
		Assert.Equal("Scheibe", Player.Shown(run[1], "Scheibe", "animation"));
		// Sound is absent at 0.4 s and playing at 0.6 s, so it starts between those times after
		// the click.
		Assert.Null(Player.Shown(run[2], "Scheibe", "audio"));
		Assert.Equal("playing", Player.Shown(run[3], "Scheibe", "audio"));
		// After 4.6 s in total, the pane rests at y 1.2. The reverse click returns it to the
		// origin 2.6 s later.
		Assert.Equal("(0,1.2,0)", Player.Shown(run[4], "Scheibe", "pos"));
		Assert.Equal("Scheibe(back)", Player.Shown(run[5], "Scheibe", "animation"));
		Assert.Equal("playing", Player.Shown(run[7], "Scheibe", "audio"));
		Assert.Equal("(0,0,0)", Player.Shown(run[8], "Scheibe", "pos"));
	}

	[Fact]
	public void BlindGoesDownAndUpWithinItsBounds()
	{
		var run = Player.Run("press Rollos\nwait 12\nrelease\npress Rollos 1\nwait 12\nrelease 1\n", "Rollos");
		Assert.Equal("(1,0.99,1)", Player.Shown(run[1], "Rollos", "scale"));
		// The y scale moves from 0.99 after the first press to somewhere in 0.025–0.0352 after 12
		// seconds. Pressing button 1 for 12 seconds restores 1.
		Assert.InRange(Num(Player.Shown(run[2], "Rollos", "scale").Split(',')[1]), 0.025f, 0.0352f);
		Assert.Equal("(1,1,1)", Player.Shown(run[5], "Rollos", "scale"));
	}

	[Fact]
	public void DoorOpensTo218AndClosesWithItsSounds()
	{
		var run = Player.Run("click Tur\nwait 2.1\nclick Tur\nwait 1.3\nwait 0.2\nwait 1\n", "Tur");
		Assert.Equal("Tur.soundauf", Player.Shown(run[1], "Tur", "audio.clip"));
		Assert.Equal("(0,218,0)", Player.Shown(run[2], "Tur", "rot"));
		Assert.Equal("Tur(back)", Player.Shown(run[3], "Tur", "animation"));
		// No clip at 1.3 s and soundzu at 1.5 s puts the closing sound between those times after
		// the reverse click.
		Assert.Null(Player.Shown(run[4], "Tur", "audio.clip"));
		Assert.Equal("Tur.soundzu", Player.Shown(run[5], "Tur", "audio.clip"));
		Assert.Equal("(0,0,0)", Player.Shown(run[6], "Tur", "rot"));
	}

	[Fact]
	public void TurntableSpeedFollowsWAndS()
	{
		var run = Player.Run("down w\nwait 1\nup w\nshow TestUmd\nwait 1\ndown s\nwait 2\nup s\nshow TestUmd\n", "TestUmd");
		// Holding w for one second gives 0.51. Holding s for two seconds takes it to -0.5.
		Assert.Equal("0.51", Player.Shown(run[4], "TestUmd", "rotation"));
		Assert.Equal("(0,38.76,0)", Player.Shown(run[5], "TestUmd", "rot"));
		Assert.Equal("-0.5", Player.Shown(run[9], "TestUmd", "rotation"));
	}

	[Fact]
	public void FrameRateShowsTheAverageEveryHalfSecond()
	{
		var run = Player.Run("wait 0.4\nwait 0.1\n", "FramesPerSecond");
		// At 0.4 s the half-second interval has not ended, so no text is printed. The average
		// appears at 0.5 s.
		Assert.Null(Player.Shown(run[1], "FramesPerSecond", "guitext"));
		Assert.Equal("\"50.00\"", Player.Shown(run[2], "FramesPerSecond", "guitext"));
	}

	[Fact]
	public void WallClockShowsTheSystemTime()
	{
		var before = System.DateTime.Now;
		var run = Player.Run("show AktuelleUhrzeit\n", "AktuelleUhrzeit");
		var after = System.DateTime.Now;
		Assert.Equal("1", Player.Shown(run[1], "AktuelleUhrzeit", "Clock.clockSpeed"));
		int hour = int.Parse(Player.Shown(run[1], "AktuelleUhrzeit", "Clock.hour"));
		int minutes = int.Parse(Player.Shown(run[1], "AktuelleUhrzeit", "Clock.minutes"));
		// Times are compared as minutes since midnight. For example, 14:05 becomes 845, and it
		// must lie between the readings taken before and after the run.
		Assert.InRange(hour * 60 + minutes, before.Hour * 60 + before.Minute, after.Hour * 60 + after.Minute);
		Assert.InRange(int.Parse(Player.Shown(run[1], "AktuelleUhrzeit", "Clock.seconds")), 0, 59);
	}

	[Fact]
	public void GuideOverlayFadesInWhileSpaceIsHeldAfterTheDelay()
	{
		var run = Player.Run("down space\nwait 0.5\nup space\nwait 5\ndown space\nwait 0.5\nup space\nwait 0.6\n", "Anleitung");
		// The first half-second hold shows no colour by step 2. The second hold reaches alpha 0.5,
		// and 0.6 s after release the alpha is 0.
		Assert.Null(Player.Shown(run[2], "Anleitung", "guitext.color"));
		Assert.Equal("(1,1,1,0.5)", Player.Shown(run[6], "Anleitung", "guitext.color"));
		Assert.Equal("(1,1,1,0)", Player.Shown(run[8], "Anleitung", "guitext.color"));
	}
}
