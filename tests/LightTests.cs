/*
 * Scripts the player against the scene's light switches and effects and checks what their objects
 * print. Each test names the objects it needs as arguments and sends one command per line. It
 * reads run[n] as the lines printed after the n-th command, so every index below counts commands
 * from one. Single values are picked out with Player.Shown, which returns null when the object's
 * line or the key is absent. Most runs begin with key insert, which turns the main switch to
 * (0,0,45). The lever tests end with key delete to show that turning the switch back darkens a
 * lamp.
 */
using System.Linq;
using Xunit;

public class LightTests
{
	// Each lever: the key switches on after its 0.1 s delay and off again, clicks set on (left) and
	// off (right), and main switch position 1 darkens its lamp.
	[Theory]
	[InlineData("Arm", "3", "Arm.A", "material", "Arm.AN", "Arm.AUS")]
	[InlineData("Front", "7", "Front.A", "light", "on", "off")]
	[InlineData("Bock", "4", "Bock.fluter[3]", "material", "Bock.AN", "Bock.AUS")]
	[InlineData("Welle", "6", "Welle.A", "light", "on", "off")]
	[InlineData("Logo", "f1", "Logo.K", "material", "Logo.AN", "Logo.AUS")]
	[InlineData("Ruckwand", "f2", "Ruckwand.G2", "material", "Ruckwand.GR_AN", "Ruckwand.GR_AUS")]
	[InlineData("GondelHinten", "f5", "GondelHinten.gondelspots[19]", "light", "on", "off")]
	public void LeverSwitchesItsLightsOnAndOffOnlyAtPositionZero(string lever, string key, string lamp, string what, string on, string off)
	{
		// Fourteen commands: key insert, the lever's key, show, wait 0.2 past the switch-on delay,
		// show lamp, the key again, show lamp, left-right-left clicks, wait 0.2, show lamp, key
		// delete, show lamp.
		var run = Player.Run("key insert\nkey " + key + "\nshow " + lever + "\nwait 0.2\nshow " + lamp + "\nkey " + key + "\nshow " + lamp +
			"\nclick " + lever + " 0\nclick " + lever + " 1\nclick " + lever + " 0\nwait 0.2\nshow " + lamp + "\nkey delete\nshow " + lamp + "\n", "Steuerung", lever);
		// Toggling by key does not move the lever, which still reads (0,0,0) both after the key
		// switched it on and after it switched it off.
		Assert.Equal("(0,0,0)", Player.Shown(run[3], lever, "rot"));
		Assert.Equal(on, Player.Shown(run[5], lamp, what));
		Assert.Equal("(0,0,0)", Player.Shown(run[6], lever, "rot"));
		Assert.Equal(off, Player.Shown(run[7], lamp, what));
		// A left click turns the lever to (0,0,45) and a right click turns it back to (0,0,0).
		Assert.Equal("(0,0,45)", Player.Shown(run[8], lever, "rot"));
		Assert.Equal("(0,0,0)", Player.Shown(run[9], lever, "rot"));
		Assert.Equal("(0,0,45)", Player.Shown(run[10], lever, "rot"));
		// The last left click plus wait 0.2 lights the lamp again, and the key delete after it
		// darkens the lamp although the lever stays at 45.
		Assert.Equal(on, Player.Shown(run[12], lamp, what));
		Assert.Equal(off, Player.Shown(run[14], lamp, what));
	}

	[Fact]
	public void ArmPatternsHandOnThroughTimerAndStartAgainThenShutDarkensAll()
	{
		// Sixty one-second rounds, so commands 3 to 122 sample the Arm timer once a second.
		string seconds = string.Concat(Enumerable.Repeat("wait 1\nshow Arm\n", 60));
		// 16 lamps A to P and 10 lamps DA to DJ; with fackel and flammegelb that makes the 28
		// shows counted at the end.
		string lamps = string.Concat("ABCDEFGHIJKLMNOP".Select(c => "show Arm." + c + "\n")) + string.Concat("ABCDEFGHIJ".Select(c => "show Arm.D" + c + "\n"));
		var run = Player.Run("key insert\nkey 3\n" + seconds + "key 3\n" + lamps + "show Arm.fackel\nshow Arm.flammegelb\n", "Steuerung", "Arm");
		// Skip(3).Take(120) are the parts of those 120 commands; wait parts may not print Arm, so
		// nulls are dropped before parsing.
		var timers = run.Skip(3).Take(120).Select(p => Player.Shown(p, "Arm", "timer")).Where(t => t != null).Select(int.Parse).ToList();
		// The timer climbs to 2 and later shows -2, passes -12 and reaches -24 or below, and only
		// after that shows 1 again as the patterns start over.
		Assert.Contains(2, timers);
		Assert.Contains(-2, timers.SkipWhile(t => t != 2));
		Assert.Contains(-12, timers);
		Assert.Contains(timers, t => t <= -24);
		Assert.Contains(1, timers.SkipWhile(t => t > -24));
		// Parts 2 to 7 cover the key press and the first five seconds, in which torch and DA
		// colours already change.
		Assert.Contains(run.Skip(2).Take(6).SelectMany(p => p), l => l == "Arm.fackel: material=Arm.ANR");
		Assert.Contains(run.Skip(2).Take(6).SelectMany(p => p), l => l == "Arm.DA: material=Arm.ANG");
		// Substring(7) strips "> show " to get the object name, so "> show Arm.DA" gives Arm.DA,
		// while plain "> show Arm" lacks the dot and is not counted; all 28 shows after the second
		// key 3 must be dark.
		Assert.Equal(28, run.Count(p => p[0].StartsWith("> show Arm.") && Player.Shown(p, p[0].Substring(7), "material").Contains("AUS")));
	}

	[Fact]
	public void LogoProgramsHandOnOneTwoThreeAndBackToOneBesideTheSideChase()
	{
		// The waits add up to 450.25, 550.25, 1001.25 and 1011.25 seconds after f1 when the timer
		// is read.
		var run = Player.Run("key insert\nkey f1\nwait 0.2\nwait 0.05\nwait 450\nshow Logo\nwait 100\nshow Logo\nwait 451\nshow Logo\nwait 10\nshow Logo\n", "Steuerung", "Logo");
		// Within the first 0.25 s the side chase already sets a material on A1, B or C.
		Assert.Contains(run[4], l => l.StartsWith("Logo.A1: material=") || l.StartsWith("Logo.B: material=") || l.StartsWith("Logo.C: material="));
		// The timer reads 4 at 450.25 s, lies between -9 and 0 at 550.25 s and between 5 and 39 at
		// 1001.25 s, and is back to 0 at 1011.25 s.
		Assert.Equal("4", Player.Shown(run[6], "Logo", "timer"));
		Assert.InRange(int.Parse(Player.Shown(run[8], "Logo", "timer")), -9, 0);
		Assert.InRange(int.Parse(Player.Shown(run[10], "Logo", "timer")), 5, 39);
		Assert.Equal("0", Player.Shown(run[12], "Logo", "timer"));
	}

	[Fact]
	public void StrobeFlashesWhileHeldPausesOtherSwitchesAndLetsThemRestart()
	{
		// Key 4 starts Bock, then space is held for 0.04 s and 0.06 s, released, and Strobo gets a
		// left and then a right click.
		var run = Player.Run("key insert\nkey 4\nwait 0.2\ndown space\nwait 0.04\nwait 0.06\nup space\nclick Strobo 0\nclick Strobo 1\n", "Steuerung", "Strobo", "Bock");
		// Holding space turns the running Bock light off.
		Assert.Equal("off", Player.Shown(run[4], "Bock.A", "light"));
		// The flashes alternate: at 0.04 s the right light is at 0.7 with halo 1, and at 0.1 s the
		// left light is at 0.7 with halo 3.
		Assert.Equal("0.7", Player.Shown(run[5], "Strobo.right", "light.intensity"));
		Assert.Equal("on", Player.Shown(run[5], "Strobo.halos[1]", "halo"));
		Assert.Equal("0.7", Player.Shown(run[6], "Strobo.left", "light.intensity"));
		Assert.Equal("on", Player.Shown(run[6], "Strobo.halos[3]", "halo"));
		// Releasing space brings Bock back, a left click on Strobo darkens it again and a right
		// click restores it.
		Assert.Equal("on", Player.Shown(run[7], "Bock.A", "light"));
		Assert.Equal("off", Player.Shown(run[8], "Bock.A", "light"));
		Assert.Equal("on", Player.Shown(run[9], "Bock.A", "light"));
	}

	[Fact]
	public void GondelSpotsFollowTheMenusSpotOption()
	{
		// After f5 the spot materials read spotan; the menu clicks at (840,250) and (750,250) then
		// switch the spots, each click followed by a short wait.
		var run = Player.Run("key insert\nkey f5\nwait 0.2\ngui optionen[0]\ngui effekte[0]\ngui 840 250\nwait 0.1\ngui 750 250\nwait 0.1\n", "Steuerung", "GondelHinten", "Dropdown");
		Assert.Equal("GondelHinten.spotan", Player.Shown(run[3], "GondelHinten.gondelspotmats[0]", "material"));
		// The spot's line may be printed after the click or after the wait, so both parts are
		// searched.
		Assert.Equal("off", Player.Shown(run[6].Concat(run[7]).ToArray(), "GondelHinten.gondelspots[5]", "light"));
		Assert.Equal("on", Player.Shown(run[8].Concat(run[9]).ToArray(), "GondelHinten.gondelspots[5]", "light"));
	}

	[Fact]
	public void FountainsPlayTheirClipAndCycleColoursUntilSwitchedOff()
	{
		// The shows fall 0, 5, 7, 10, 12 and 13 s after key 8, and then a click on FluterMitte
		// switches the fountain off.
		var run = Player.Run("key insert\nkey 8\nwait 5\nwait 2\nwait 3\nwait 2\nwait 1\nclick FluterMitte\n", "Steuerung", "FluterMitte");
		Assert.Equal("Fontaene", Player.Shown(run[2], "FluterMitte", "animation"));
		// At switch-on the light is green and the grun lamps use grunAN; over the following waits
		// the colour goes yellow, red, blue and green again.
		Assert.Equal("(0,1,0,1)", Player.Shown(run[2], "FluterMitte.licht", "light.color"));
		Assert.Equal("FluterMitte.grunAN", Player.Shown(run[2], "FluterMitte.grun[1]", "material"));
		Assert.Equal("(0.2784,1,0.4039,0)", Player.Shown(run[2], "FluterMitte.nebel", "material._Emission"));
		Assert.Equal("FluterMitte.gelbAN", Player.Shown(run[3], "FluterMitte.gelb[0]", "material"));
		Assert.Equal("(1,0,0,1)", Player.Shown(run[4], "FluterMitte.licht", "light.color"));
		Assert.Equal("(1,0.5176,0.2078,0)", Player.Shown(run[5], "FluterMitte.nebel", "material._Emission"));
		Assert.Equal("(0,0,1,1)", Player.Shown(run[6], "FluterMitte.licht", "light.color"));
		Assert.Equal("FluterMitte.grunAN", Player.Shown(run[7], "FluterMitte.grun[0]", "material"));
		// After the click the light is off, the lamps use grunAUS and the nebel emission changes
		// to its off colour.
		Assert.Equal("off", Player.Shown(run[8], "FluterMitte.licht", "light"));
		Assert.Equal("FluterMitte.grunAUS", Player.Shown(run[8], "FluterMitte.grun[0]", "material"));
		Assert.Equal("(0.3176,0.3176,0.3216,0)", Player.Shown(run[8], "FluterMitte.nebel", "material._Emission"));
	}

	[Fact]
	public void DecoChasesAndTorchesRunOnF6()
	{
		// There is no key insert here, because f6 runs the deco objects without the main switch.
		var run = Player.Run("key f6\nwait 0.1\nwait 0.4\n", "DekoArm", "Dekounten");
		// DA is dark at once and lit after 0.1 s, and after 0.5 s the torches of both objects show
		// their off materials.
		Assert.Equal("DekoArm.AUSG", Player.Shown(run[1], "DekoArm.DA", "material"));
		Assert.Equal("DekoArm.ANG", Player.Shown(run[2], "DekoArm.DA", "material"));
		Assert.Equal("Dekounten.AN", Player.Shown(run[2], "Dekounten.A", "material"));
		Assert.Equal("DekoArm.AUSR", Player.Shown(run[3], "DekoArm.fackel", "material"));
		Assert.Equal("Dekounten.AUS2", Player.Shown(run[3], "Dekounten.fackel", "material"));
	}

	[Fact]
	public void LedLoopsStartOnceOnLeftClickAndStopDarkOnRightClick()
	{
		// A left click, half a second, a right click, then one more second of waiting.
		var run = Player.Run("click LEDSchalter 0\nwait 0.5\nclick LEDSchalter 1\nwait 1\n", "LEDSchalter");
		Assert.Equal("LEDSchalter.gr", Player.Shown(run[1], "LEDSchalter.K", "material"));
		Assert.Equal("LEDSchalter.bl", Player.Shown(run[2], "LEDSchalter.A1", "material"));
		Assert.Equal("LEDSchalter.AUS", Player.Shown(run[3], "LEDSchalter.K", "material"));
		Assert.Equal("LEDSchalter.AUS", Player.Shown(run[3], "LEDSchalter.um", "material"));
		// After the right click the extra second prints only its own echo, so every loop has
		// stopped; empty lines are dropped before comparing.
		Assert.Equal(new[] { "> wait 1" }, run[4].Where(l => l.Length > 0));
	}

	[Theory]
	[InlineData("AussenSchalter", "AussenSchalter.lampen")]
	[InlineData("InnenSchalter", "InnenSchalter.lampen[3]")]
	public void WallSwitchPoseLightAndLamps(string schalter, string lamp)
	{
		// A right click comes first and then a left click.
		var run = Player.Run("click " + schalter + " 1\nclick " + schalter + " 0\n", schalter);
		// The right click turns the switch to (0,0,45) with its light and lamps off, and the left
		// click turns it to (0,0,0) and lights them.
		Assert.Equal("(0,0,45)", Player.Shown(run[1], schalter, "rot"));
		Assert.Equal("off", Player.Shown(run[1], schalter + ".licht", "light"));
		Assert.Equal(schalter + ".lampAUS", Player.Shown(run[1], lamp, "material"));
		Assert.Equal("(0,0,0)", Player.Shown(run[2], schalter, "rot"));
		Assert.Equal("on", Player.Shown(run[2], schalter + ".licht", "light"));
		Assert.Equal(schalter + ".lampAN", Player.Shown(run[2], lamp, "material"));
	}

	[Fact]
	public void StreetLampIsDarkByDayAndLitAtNight()
	{
		// Reads the shader at start, 8 s after key up and 22 s after key up.
		var run = Player.Run("show Laterne\nkey up\nwait 8\nwait 14\n", "Laterne");
		Assert.Equal("Laterne.shader1", Player.Shown(run[1], "Laterne", "material1.shader"));
		Assert.Equal("Laterne.shader2", Player.Shown(run[3], "Laterne", "material1.shader"));
		// At 8 s the lamp uses shader2 with its light off, and at 22 s it uses shader1 with the
		// light on.
		Assert.Equal("off", Player.Shown(run[3], "Laterne.licht", "light"));
		Assert.Equal("Laterne.shader1", Player.Shown(run[4], "Laterne", "material1.shader"));
		Assert.Equal("on", Player.Shown(run[4], "Laterne.licht", "light"));
	}

	[Fact]
	public void MaterialCopyBlendsToMaterial2AndBackWhileMaterial1StaysAsItIs()
	{
		// Reads the colour at 2 s and at 4 s, then the material fields themselves.
		var run = Player.Run("wait 2\nwait 2\nshow NewBehaviourScript\n", "NewBehaviourScript");
		Assert.Equal("(0,0,0,1)", Player.Shown(run[1], "NewBehaviourScript", "material.color"));
		Assert.Equal("(1,1,1,1)", Player.Shown(run[2], "NewBehaviourScript", "material.color"));
		// The renderer holds an instance copy of material1, while material1 itself still prints
		// its own name and a white colour.
		Assert.Equal("\"NewBehaviourScript.material1 (Instance)\"", Player.Shown(run[3], "NewBehaviourScript", "material"));
		Assert.Equal("NewBehaviourScript.material1(1,1,1,1)", Player.Shown(run[3], "NewBehaviourScript", "material1"));
	}
}
