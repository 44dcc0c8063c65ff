/*
 * Exercises the ride controls, from the main switch, bars, gates and emergency stop to the start,
 * power keys and swing, plus the screens tied to them. Most tests load the whole Ride object list
 * so the controls can act on each other, and a few load only what they check. Most runs set the
 * main switch with key insert first. The assertions read run[n] as the output of the n-th command.
 */
using System.Linq;
using Xunit;

public class RideTests
{
	/// <summary>
	/// Split on spaces into one object argument each.
	/// </summary>
	const string Ride = "Steuerung Bugel KontrollBügel BugelControl KontrollEingang Notaus Reset KontrollNotaus KontrollZylinder Starten j PlattTasterRunter PlattTaster1 Schaukel Stop Podium";

	static System.Collections.Generic.List<string[]> Run(string commands) { return Player.Run(commands, Ride.Split(' ')); }

	[Fact]
	public void MainSwitchStepsByKeysAndClicksAndSoundsOnce()
	{
		// From the start, delete turns the switch to 315 and plays meep, insert turns it to 0 and
		// stops it, and a second insert turns it to 45 and plays meep again; a right click then
		// returns it to 0 and a left click to 45.
		var run = Player.Run("key delete\nkey insert\nkey insert\nclick Steuerung 1\nclick Steuerung 0\n", "Steuerung");
		Assert.Equal("(0,0,315)", Player.Shown(run[1], "Steuerung", "rot"));
		Assert.Equal("playing", Player.Shown(run[1], "Steuerung.meep", "audio"));
		Assert.Equal("(0,0,0)", Player.Shown(run[2], "Steuerung", "rot"));
		Assert.Equal("stopped", Player.Shown(run[2], "Steuerung.meep", "audio"));
		Assert.Equal("(0,0,45)", Player.Shown(run[3], "Steuerung", "rot"));
		Assert.Equal("playing", Player.Shown(run[3], "Steuerung.meep", "audio"));
		Assert.Equal("(0,0,0)", Player.Shown(run[4], "Steuerung", "rot"));
		Assert.Equal("(0,0,45)", Player.Shown(run[5], "Steuerung", "rot"));
	}

	[Fact]
	public void BarsOpenWithThePlatformUpAndCloseAgainWhileTheirLampsFollow()
	{
		// Insert, b, 2.5 s, b, 2.5 s.
		var run = Run("key insert\nkey b\nwait 2.5\nkey b\nwait 2.5\n");
		Assert.Equal("KontrollBügel.AN", Player.Shown(run[1], "KontrollBügel", "material"));
		// Key b darkens the bar lamp, 2.5 s later the bars stand at 288 with BugelControl off, and
		// the second b plus 2.5 s closes them with both lamps lit.
		Assert.Equal("KontrollBügel.AUS", Player.Shown(run[2], "KontrollBügel", "material"));
		Assert.Equal("(288,0,0)", Player.Shown(run[3], "Buegel", "rot"));
		Assert.Equal("(288,0,0)", Player.Shown(run[3], "Bugel.bugel4[5]", "rot"));
		Assert.Equal("BugelControl.AUS", Player.Shown(run[3], "BugelControl", "material"));
		Assert.Equal("(0,0,0)", Player.Shown(run[5], "Buegel", "rot"));
		Assert.Equal("KontrollBügel.AN", Player.Shown(run[5], "KontrollBügel", "material"));
		Assert.Equal("BugelControl.AN", Player.Shown(run[5], "BugelControl", "material"));
	}

	[Fact]
	public void GatesOpenByTheirClipsAndCloseOnceTheWingHasTurned()
	{
		var run = Run("key insert\nkey c\nkey c\nwait 2.5\nkey c\nwait 2.5\nkey v\nwait 2.5\n");
		// The first c plays the left wing's clip, the second darkens the gate lamp while no clip
		// shows, and 2.5 s later the right wing stands at 270.
		Assert.Equal("Links", Player.Shown(run[2], "KontrollEingang.links", "animation"));
		Assert.Equal("KontrollEingang.AUS", Player.Shown(run[3], "KontrollEingang", "material"));
		Assert.Null(Player.Shown(run[3], "KontrollEingang.links", "animation"));
		Assert.Equal("(0,270,0)", Player.Shown(run[4], "KontrollEingang.rechts", "rot"));
		// The third c and its wait bring the schieber to 0 and relight the lamp, and v and its
		// wait turn links2 to 270 and darken it.
		Assert.Equal("(0,0,0)", Player.Shown(run[6], "KontrollEingang.schieber", "pos"));
		Assert.Equal("KontrollEingang.AN", Player.Shown(run[6], "KontrollEingang", "material"));
		Assert.Equal("(0,270,0)", Player.Shown(run[8], "KontrollEingang.links2", "rot"));
		Assert.Equal("KontrollEingang.AUS", Player.Shown(run[8], "KontrollEingang", "material"));
	}

	[Fact]
	public void EmergencyStopLatchesUntilReset()
	{
		// Backspace latches the stop and return releases it; a click on Notaus latches it again,
		// and only the click on Reset releases it.
		var run = Run("key insert\nkey backspace\nwait 1\nclick Notaus\nkey return\nclick Notaus\nclick Reset\n");
		Assert.Equal("KontrollNotaus.AUS", Player.Shown(run[2], "KontrollNotaus", "material"));
		Assert.Equal("KontrollNotaus.AN", Player.Shown(run[5], "KontrollNotaus", "material"));
		Assert.Equal("KontrollNotaus.AUS", Player.Shown(run[6], "KontrollNotaus", "material"));
		Assert.Equal("KontrollNotaus.AN", Player.Shown(run[7], "KontrollNotaus", "material"));
	}

	[Fact]
	public void CylinderLampIsLitOnlyAtPositionZero()
	{
		var run = Run("key insert\nkey delete\n");
		Assert.Equal("KontrollZylinder.AN", Player.Shown(run[1], "KontrollZylinder", "material"));
		Assert.Equal("KontrollZylinder.AUS", Player.Shown(run[2], "KontrollZylinder", "material"));
	}

	[Fact]
	public void StartBlinksWhileReadyLowersThePlatformsAndGivesTheSwingItsAngle()
	{
		// Insert, wait 1, key 5, 6.4 s, show, 0.2 s, show.
		var run = Run("key insert\nwait 1\nkey 5\nwait 6.4\nshow Schaukel\nwait 0.2\nshow Schaukel\n");
		Assert.Equal("Starten.AN", Player.Shown(run[1], "Starten.mesh", "material"));
		// The start lamp is lit after insert and dark one second later, so it blinks while ready.
		Assert.Equal("Starten.AUS", Player.Shown(run[2], "Starten.mesh", "material"));
		// Key 5 lowers the platforms by their clips; after 6.4 s they are at -0.7 with the swing
		// angle still 0, and 0.2 s later the angle is 18.
		Assert.Equal("PlattformLinks", Player.Shown(run[3], "PlattformLinks", "animation"));
		Assert.Equal("(0,-0.7,0)", Player.Shown(run[4], "PlattformRechts", "pos"));
		Assert.Equal("0", Player.Shown(run[5], "Schaukel", "static winkel"));
		Assert.Equal("18", Player.Shown(run[7], "Schaukel", "static winkel"));
		// The lamp must be lit in the key 5 part or in the wait part after it.
		Assert.Equal("Starten.AN", Player.Shown(run[3].Concat(run[4]).ToArray(), "Starten.mesh", "material"));
	}

	[Fact]
	public void PowerKeysSetTheAngleAndLampsOnlyWithThePlatformDown()
	{
		// Key a before the platforms are down leaves the angle at 0; after key 5 and 7 s, a gives
		// 48, q gives 110 and y gives 18, with the power lamps switching to match.
		var run = Run("key insert\nkey a\nshow Schaukel\nkey 5\nwait 7\nkey a\nshow Schaukel\nkey q\nshow Schaukel\nkey y\nshow Schaukel\n");
		Assert.Equal("0", Player.Shown(run[3], "Schaukel", "static winkel"));
		Assert.Equal("PlattTasterRunter.AN", Player.Shown(run[6], "Leistung40", "material"));
		Assert.Equal("48", Player.Shown(run[7], "Schaukel", "static winkel"));
		Assert.Equal("PlattTaster1.AN", Player.Shown(run[8], "Leistung100", "material"));
		Assert.Equal("110", Player.Shown(run[9], "Schaukel", "static winkel"));
		Assert.Equal("j.AUS", Player.Shown(run[10], "Leistung100", "material"));
		Assert.Equal("18", Player.Shown(run[11], "Schaukel", "static winkel"));
	}

	[Fact]
	public void SwingGrowsAndItsSoundFollowsTheAmplitudeBand()
	{
		// Forty seconds at each setting: the default, after a, and after q.
		var run = Run("key insert\nkey 5\nwait 40\nshow Motor\nshow Schaukel\nkey a\nwait 40\nshow Motor\nkey q\nwait 40\nshow Motor\n");
		Assert.Equal("Schaukel.stufe020", Player.Shown(run[4], "Motor", "audio.clip"));
		// The amplitude is printed with a dot, so it is parsed with the invariant culture, and its
		// size must lie between 15 and 20 at the default setting.
		float max = float.Parse(Player.Shown(run[5], "Schaukel", "static maxcurrentlimit"), System.Globalization.CultureInfo.InvariantCulture);
		Assert.InRange(System.Math.Abs(max), 15, 20);
		// The Motor clip follows the band: stufe020 at first, stufe2050 after a, stufe100120 after
		// q.
		Assert.Equal("Schaukel.stufe2050", Player.Shown(run[8], "Motor", "audio.clip"));
		Assert.Equal("Schaukel.stufe100120", Player.Shown(run[11], "Motor", "audio.clip"));
	}

	[Fact]
	public void StopWaitsForTheSwingToRestThenRaisesThePlatforms()
	{
		// d sets the angle to 0 at once, yet two seconds later the ride still operates; 60 s on,
		// the middle platform is back at 0, operation has ended and the start is ready.
		var run = Run("key insert\nkey 5\nwait 30\nkey d\nshow Schaukel\nwait 2\nshow Starten\nwait 60\nshow Starten\n");
		Assert.Equal("0", Player.Shown(run[5], "Schaukel", "static winkel"));
		Assert.Equal("true", Player.Shown(run[7], "Starten", "static operate"));
		Assert.Equal("(0,0,0)", Player.Shown(run[8], "PlattformMitte", "pos"));
		Assert.Equal("false", Player.Shown(run[9], "Starten", "static operate"));
		Assert.Equal("true", Player.Shown(run[9], "Starten", "bereit"));
	}

	[Fact]
	public void PodiumPlaysThePlatformClips()
	{
		// The podium key plays the platform clips without the main switch, and after 6 s the left
		// platform is at -0.7.
		var run = Run("key p\nwait 6\n");
		Assert.Equal("PlattformMitte", Player.Shown(run[1], "PlattformMitte", "animation"));
		Assert.Equal("(0,-0.7,0)", Player.Shown(run[2], "PlattformLinks", "pos"));
	}

	[Fact]
	public void ScreensStepTheirTexturesAndMov1ShowsItsLogoUnlessTheRideOperates()
	{
		// Reads the screens at 0.4, 19.6, 19.62 and 19.64 s, then starts the ride.
		var run = Player.Run("wait 0.4\nwait 19.2\nwait 0.02\nwait 0.02\nkey insert\nkey 5\nwait 0.2\n", "Mov", "Mov1", "Steuerung", "Starten");
		// Mov shows texture 2 at 0.4 s, 99 at 19.62 s and 1 at 19.64 s, while Mov1 shows no
		// texture.
		Assert.Equal("Mov.textures[2]", Player.Shown(run[1], "Mov", "material.texture"));
		Assert.Equal("Mov.textures[99]", Player.Shown(run[3], "Mov", "material.texture"));
		Assert.Equal("Mov.textures[1]", Player.Shown(run[4], "Mov", "material.texture"));
		Assert.Null(Player.Shown(run[4], "Mov1", "material.texture"));
		// Once key 5 starts the ride, Mov1 shows its textures.
		Assert.StartsWith("Mov1.textures[", Player.Shown(run[7], "Mov1", "material.texture"));
	}
}
