/*
 * Tests the music player, volume knob, jingle buttons, streamed jingles and microphone. The music
 * and streamed-jingle tests build a temporary data folder of empty .ogg files and pass it with
 * --data. They then read the names the script lists and compare clips against that listed order,
 * not the order the files were created in.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SoundTests
{
	// A data folder of the test's own, with empty .ogg files.
	static string Data(string folder, params string[] names)
	{
		// A fresh folder name per call, so runs never share files.
		string dir = Path.Combine(Path.GetTempPath(), "data" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, folder));
		// The files are empty because only their names are needed.
		foreach (string n in names) File.WriteAllBytes(Path.Combine(dir, folder, n + ".ogg"), new byte[0]);
		return dir;
	}

	// The file names, in the order of the list that the script shows.
	static string[] Listed(string[] lines, string field)
	{
		// Takes the text between "field=[" and the first "]", splits it on ", ", and drops quotes,
		// folder and extension, so a quoted path ending in Alpha.ogg yields Alpha.
		string list = Regex.Match(string.Join("\n", lines), field + "=\\[(.*?)\\]").Groups[1].Value;
		return list.Split(", ").Select(p => Path.GetFileNameWithoutExtension(p.Trim('"'))).ToArray();
	}

	[Fact]
	public void MusicPlayerListsPlaysPausesStopsAndStepsThroughTheSongs()
	{
		string data = Data("Music", "Alpha", "Beta und ein sehr langer Titel", "Gamma");
		var run = Player.Run("show MusikPlayer\nclick Play\nclick AnAus\nclick Play\nwait 0.1\nclick Play 1\nclick Play\nwait 0.1\nclick MStop\nkey o\nwait 0.1\nkey o\nwait 0.1\nkey o\nkey l\nwait 0.1\nclick Vorheriger\nwait 0.1\nclick Vorheriger\nclick Nachster\nwait 0.1\nclick AnAus 1\nshow MusikPlayer\n",
			"--data", data, "MusikPlayer", "AnAus", "Play", "MStop", "Nachster", "Vorheriger");
		Directory.Delete(data, true);
		string[] songs = Listed(run[1], "SongNames");
		// Only the set of names is checked, not the script's order.
		Assert.Equal(new[] { "Alpha", "Beta und ein sehr langer Titel", "Gamma" }, songs.OrderBy(s => s));
		// The title is the quoted "number. name" cut to 21 characters counting the opening quote,
		// so for the long name at position 2 the text kept is "2. Beta und ein sehr".
		Func<int, string> title = i => ("\"" + (i + 1) + ". " + songs[i]).Substring(0, Math.Min(21, songs[i].Length + 4)) + "\"";
		// Play does nothing before AnAus is switched on, so its part holds only the echo.
		Assert.Equal(new[] { "> click Play" }, run[2].Where(l => l.Length > 0));
		Assert.Equal(title(0), Player.Shown(run[3], "MusikPlayer.titel", "text"));
		Assert.Equal("AnAus.AN", Player.Shown(run[3], "AnAus.lampe", "material"));
		// Clip names that contain spaces are printed in quotes.
		Func<int, string> clip = i => songs[i].Contains(" ") ? "\"" + songs[i] + "\"" : songs[i];
		Assert.Equal(clip(0), Player.Shown(run[5], "MusikPlayer", "audio.clip"));
		Assert.Equal("playing", Player.Shown(run[5], "MusikPlayer", "audio"));
		// A right click on Play stops the music, Play again restarts it, and MStop stops it.
		Assert.Equal("stopped", Player.Shown(run[6], "MusikPlayer", "audio"));
		Assert.Equal("playing", Player.Shown(run[8], "MusikPlayer", "audio"));
		Assert.Equal("stopped", Player.Shown(run[9], "MusikPlayer", "audio"));
		// Each key o steps to the next song, and the third o at the last song prints nothing.
		Assert.Equal(title(1), Player.Shown(run[11], "MusikPlayer.titel", "text"));
		Assert.Equal(clip(1), Player.Shown(run[11], "MusikPlayer", "audio.clip"));
		Assert.Equal(clip(2), Player.Shown(run[13], "MusikPlayer", "audio.clip"));
		Assert.Equal(new[] { "> key o" }, run[14].Where(l => l.Length > 0));
		// Key l and then Vorheriger step back to song 0; Vorheriger at song 0 followed by Nachster
		// ends on song 1.
		Assert.Equal(clip(1), Player.Shown(run[16], "MusikPlayer", "audio.clip"));
		Assert.Equal(clip(0), Player.Shown(run[18], "MusikPlayer", "audio.clip"));
		Assert.Equal(title(1), Player.Shown(run[20], "MusikPlayer.titel", "text"));
		// Switching AnAus off clears the title, stops the audio and sets SongNummer to 0.
		Assert.Equal("\"\"", Player.Shown(run[22], "MusikPlayer.titel", "text"));
		Assert.Equal("stopped", Player.Shown(run[22], "MusikPlayer", "audio"));
		Assert.Equal("0", Player.Shown(run[23], "MusikPlayer", "static SongNummer"));
	}

	[Fact]
	public void VolumeKnobStepsTheMusicVolumeWithinZeroAndOne()
	{
		var run = Player.Run("press Volume\nrelease\npress Volume 1\nwait 3\nrelease 1\npress Volume\nwait 0.1\nwait 3\nrelease\n", "Volume");
		// A press that is released at once does not turn the knob.
		Assert.Null(Player.Shown(run[1], "Volume", "rot"));
		// One step of the right button gives 0.992 and turns the knob to 2, and after 3 s the
		// volume is 0; the left button steps up by 0.008, turns the knob to 238 and ends at 1.
		Assert.Equal("0.992", Player.Shown(run[3], "MusikPlayer", "audio.volume"));
		Assert.Equal("(0,0,2)", Player.Shown(run[3], "Volume", "rot"));
		Assert.Equal("0", Player.Shown(run[4], "MusikPlayer", "audio.volume"));
		Assert.Equal("0.008", Player.Shown(run[6], "MusikPlayer", "audio.volume"));
		Assert.Equal("(0,0,238)", Player.Shown(run[7], "Volume", "rot"));
		Assert.Equal("1", Player.Shown(run[8], "MusikPlayer", "audio.volume"));
	}

	[Fact]
	public void JingleButtonsShareTheSourceAndAreLitOnlyWhileTheirJinglePlays()
	{
		// Keys a, b, d and f5 to f8 start J1, J2, J4 and J5 to J8; all share the Jingle source, so
		// b replaces J1's clip and J1's lamp goes out.
		var run = Player.Run("key a\nkey b\nwait 0.02\nclick J3\nwait 3\nkey f5\nkey f6\nkey f7\nkey f8\nkey d\n", "J1", "J2", "J3", "J4", "J5", "J6", "J7", "J8");
		Assert.Equal("J1.AN", Player.Shown(run[1], "J1", "material"));
		Assert.Equal("J1.jingle", Player.Shown(run[1], "Jingle", "audio.clip"));
		Assert.Equal("J2.jingle", Player.Shown(run[2], "Jingle", "audio.clip"));
		Assert.Equal("J1.AUS", Player.Shown(run[3], "J1", "material"));
		Assert.Equal("J3.AN", Player.Shown(run[4], "J3", "material"));
		// Three seconds after the click J3's jingle has ended, with its lamp off and the source
		// stopped.
		Assert.Equal("J3.AUS", Player.Shown(run[5], "J3", "material"));
		Assert.Equal("stopped", Player.Shown(run[5], "Jingle", "audio"));
		Assert.Equal("J5.jingle", Player.Shown(run[6], "Jingle", "audio.clip"));
		Assert.Equal("J6.AN", Player.Shown(run[7], "J6", "material"));
		Assert.Equal("J7.AN", Player.Shown(run[8], "J7", "material"));
		Assert.Equal("J8.AN", Player.Shown(run[9], "J8", "material"));
		Assert.Equal("J4.jingle", Player.Shown(run[10], "Jingle", "audio.clip"));
	}

	[Fact]
	public void StreamedJinglesPlayTheirNumberFromTheJingleFolder()
	{
		string data = Data("Jingles", Enumerable.Range(0, 12).Select(i => "Spot" + i).ToArray());
		// Twelve triggers, each followed by wait 0.1: f9, 9, a, b, shift with b to h, and a click
		// on J15.
		string keys = "key f9\nwait 0.1\nkey 9\nwait 0.1\nkey a\nwait 0.1\nkey b\nwait 0.1\ndown left shift\n" + string.Concat("bcdefgh".Select(c => "key " + c + "\nwait 0.1\n")) + "up left shift\nclick J15\nwait 0.1\n";
		var run = Player.Run("show JingleStream\n" + keys, new[] { "--data", data, "J9", "J10", "J11", "J12", "J13", "J14", "J15", "J16", "J17", "J18", "J19", "J20" });
		Directory.Delete(data, true);
		string[] jingles = Listed(run[1], "JingleNames");
		Assert.Equal(12, jingles.Distinct().Count());
		// Takes the clip after each wait, in trigger order.
		var played = run.Where(p => p[0] == "> wait 0.1").Select(p => Player.Shown(p, "Jingle", "audio.clip")).ToArray();
		// Traced: f9 plays jingle 0, 9 plays 1, a plays 2 and b plays 3; shift with b to h plays 5
		// to 11, J15 plays 6, and index 4 is never reached.
		Assert.Equal(new[] { 0, 1, 2, 3, 5, 6, 7, 8, 9, 10, 11, 6 }.Select(i => jingles[i]), played);
	}

	[Fact]
	public void MicrophoneHeldMutesTheMusicAndPlaysTheDeviceUntilReleased()
	{
		// Holding m lowers Mikro, mutes the music and starts recording; the device clip is not
		// playing at 0.06 s but is at 0.08 s. Releasing m reverses all three, and pressing Mikro
		// with the mouse mutes the music until release.
		var run = Player.Run("down m\nwait 0.06\nwait 0.02\nup m\npress Mikro\nrelease\n", "Mikro");
		Assert.Equal("(0,-0.5569,0)", Player.Shown(run[1], "Mikro", "pos"));
		Assert.Equal("true", Player.Shown(run[1], "MusikPlayer", "audio.mute"));
		Assert.Equal("\"Built-in Microphone\"", Player.Shown(run[1], "Mikro.mic", "audio.clip"));
		Assert.Contains("Microphone.recording=\"Built-in Microphone\"", run[1]);
		Assert.Null(Player.Shown(run[2], "Mikro.mic", "audio"));
		Assert.Equal("playing", Player.Shown(run[3], "Mikro.mic", "audio"));
		Assert.Equal("false", Player.Shown(run[4], "MusikPlayer", "audio.mute"));
		Assert.Equal("(0,0,0)", Player.Shown(run[4], "Mikro", "pos"));
		Assert.Contains("Microphone.recording=\"\"", run[4]);
		Assert.Equal("true", Player.Shown(run[5], "MusikPlayer", "audio.mute"));
		Assert.Equal("false", Player.Shown(run[6], "MusikPlayer", "audio.mute"));
	}
}
