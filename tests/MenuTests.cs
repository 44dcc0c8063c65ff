/*
 * Drives the options menu and its panels, plus the highscore, news and licence screens, through
 * gui commands that press a labelled button or click a screen point. The player reports each
 * control as it appears or disappears with "gui +" and "gui -" lines carrying label and rectangle,
 * which the tests match exactly. Tests that need the web server start one with Server and pass its
 * address as --proxy. Some of these screens are also run without it to check the offline texts.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuPanelsOpenOneAtATimeAndClose()
	{
		// Runs options, sound, effects, X, language and then "-".
		var run = Player.Run("gui optionen[0]\ngui sound[0]\ngui effekte[0]\ngui X\ngui sprache[0]\ngui -\n", "Dropdown");
		Assert.Contains("gui + Button \"sound[0]\" (924,20,100,20)", run[1]);
		Assert.Contains("gui + Button \"<b>geslaut[0]</b>\" (674,30,250,20)", run[2]);
		// Opening effects removes the sound panel's button as its own appears, so only one panel
		// is open at a time.
		Assert.Contains("gui - Button \"<b>geslaut[0]</b>\" (674,30,250,20)", run[3]);
		Assert.Contains("gui + Button \"<b>sichtfeld[0]</b>\" (674,30,250,20)", run[3]);
		Assert.Contains("gui - Button \"<b>sichtfeld[0]</b>\" (674,30,250,20)", run[4]);
		Assert.Contains("gui + Button \"Deutsch\" (824,30,50,20)", run[5]);
		// "-" closes the language panel and the option buttons together.
		Assert.Contains("gui - Button \"Deutsch\" (824,30,50,20)", run[6]);
		Assert.Contains("gui - Button \"sound[0]\" (924,20,100,20)", run[6]);
	}

	[Fact]
	public void SlidersSetVolumesViewSunAndReverbAndResetsRestoreThem()
	{
		// Each pair is a point on a slider or button; for example, a click at x 774 sets a volume
		// to 0.25.
		var run = Player.Run("gui optionen[0]\ngui sound[0]\ngui 774 65\ngui 774 115\ngui 774 165\ngui 839 265\ngui reset[0]\ngui 919 215\n"
			+ "gui effekte[0]\ngui 750 70\ngui reset[0]\ngui 799 365\ngui 674 365\n", "Dropdown");
		// Parts 3 to 5 are the three volume sliders: listener, Motor and mikro.
		Assert.Contains("AudioListener.volume=0.25", run[3]);
		Assert.Equal("0.25", Player.Shown(run[4], "Motor", "audio.volume"));
		Assert.Equal("0.25", Player.Shown(run[5], "Dropdown.mikro", "audio.volume"));
		// The reverb click gives 1640, reset restores 1200, and the click at (919,215) turns
		// reverb off.
		Assert.Equal("1640", Player.Shown(run[6], "Dropdown.reverb", "reverb.value"));
		Assert.Equal("1200", Player.Shown(run[7], "Dropdown.reverb", "reverb.value"));
		Assert.Equal("off", Player.Shown(run[8], "Dropdown.reverb", "reverb"));
		foreach (string cam in new[] { "Kamera0", "Kamera7", "Pultkamera" })
		{
			// The view slider sets all three cameras to 6.55, and reset brings back 60.
			Assert.Equal("6.55", Player.Shown(run[10], cam, "camera.fov"));
			Assert.Equal("60", Player.Shown(run[11], cam, "camera.fov"));
		}
		// Two sun slider clicks turn TagNacht2 to 180 and then 196 degrees.
		Assert.Equal("(0,180,0)", Player.Shown(run[12], "TagNacht2", "rot"));
		Assert.Equal("(0,196,0)", Player.Shown(run[13], "TagNacht2", "rot"));
	}

	[Fact]
	public void EffectsAndExtrasSwitchTheirObjects()
	{
		string strobeDown = string.Concat(Enumerable.Repeat("gui <\n", 26));
		// Commands 1 to 29 are options, effects, > and the 26 presses of <; the clicks from 30 on
		// are the shadow, screen and menschen switches.
		var run = Player.Run("gui optionen[0]\ngui effekte[0]\ngui >\n" + strobeDown + "gui 800 120\ngui 840 120\ngui 840 305\ngui 800 305\n"
			+ "gui menschen[0]\ngui 900 70\ngui 900 130\ngui 900 190\ngui 900 250\ngui 800 70\n", "Dropdown", "Mov", "Mov1");
		// > sets the strobe value to 0.052, and the 26 presses of < reach the floor of 0.002
		// without ever showing 0 or a negative value.
		Assert.Contains("gui + Button \"0.052\" (769,180,50,20)", run[3]);
		Assert.Contains("gui + Button \"0.002\" (769,180,50,20)", run.SelectMany(p => p));
		Assert.DoesNotContain(run.Skip(4).Take(26).SelectMany(p => p), l => l.StartsWith("gui + Button \"0\"") || l.StartsWith("gui + Button \"-0"));
		// The first click follows the 29 commands before it.
		int at = 30;
		Assert.Equal("Hard", Player.Shown(run[at], "TagNacht2", "light.shadows"));
		Assert.Equal("None", Player.Shown(run[at + 1], "TagNacht2", "light.shadows"));
		// At (840,305) Mov1 goes off and Mov shows screenofff; at (800,305) Mov comes on and Mov1
		// gets an instance of screenon.
		Assert.Equal("off", Player.Shown(run[at + 2], "Mov1", "Mov1"));
		Assert.Equal("Dropdown.screenofff", Player.Shown(run[at + 2], "Mov", "material"));
		Assert.Equal("on", Player.Shown(run[at + 3], "Mov", "Mov"));
		Assert.Equal("\"Dropdown.screenon (Instance)\"", Player.Shown(run[at + 3], "Mov1", "material"));
		// at+4 opens the menschen panel, its next four clicks hide humans[2], kassiererin,
		// budenobj and vorkasse, and at+9 shows humans[0] again.
		Assert.Equal("false", Player.Shown(run[at + 5], "Dropdown.humans[2]", "active"));
		Assert.Equal("false", Player.Shown(run[at + 6], "Dropdown.kassiererin", "active"));
		Assert.Equal("false", Player.Shown(run[at + 7], "Dropdown.budenobj", "active"));
		Assert.Equal("false", Player.Shown(run[at + 8], "Dropdown.vorkasse", "active"));
		Assert.Equal("true", Player.Shown(run[at + 9], "Dropdown.humans[0]", "active"));
	}

	[Fact]
	public void LanguageSwitchesEveryLabelHHidesTheHudAndQuitEndsTheGame()
	{
		// English, Fran and Deutsch each relabel every button, seen in the bracket index [1], [2]
		// and [0].
		var run = Player.Run("gui optionen[0]\ngui sprache[0]\ngui English\ngui Fran\ngui Deutsch\nkey h\nkey h\ngui beenden[0]\nwait 1\n", "Dropdown");
		Assert.Contains("gui + Button \"beenden[1]\" (924,120,100,20)", run[3]);
		Assert.Contains("gui + Button \"optionen[2]\" (924,0,100,20)", run[4]);
		Assert.Contains("gui + Button \"sound[0]\" (924,20,100,20)", run[5]);
		// The first h hides the four hud objects and the second shows them again.
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal("false", Player.Shown(run[6], "Dropdown.hud[" + i + "]", "active"));
			Assert.Equal("true", Player.Shown(run[7], "Dropdown.hud[" + i + "]", "active"));
		}
		// beenden quits the game, so its last line is the quit notice; the final wait 1 is never
		// echoed, which leaves nine parts.
		Assert.Equal("Application.Quit: the game ends", run[8].Last(l => l.Length > 0));
		Assert.Equal(9, run.Count);
	}

	[Fact]
	public void HighscorePostsTheLockedNameAndShowsTheServersTopFive()
	{
		// Both runs share one prefs file, so the second run sees the name the first one stored.
		string prefs = Path.GetTempFileName();
		try
		{
			using (var server = new Server())
			{
				string panel = "gui optionen[0]\ngui highscore[0]\n";
				// wait 61 counts as one minute of play; the click at (512,324) opens the name
				// field, which keeps the first 15 characters of the typed name.
				var first = Player.Run("wait 61\n" + panel + "gui 512 324\ntype Ein sehr langer Spielername\ngui eintragen[0]\ngui refresh[0]\n", "--proxy", server.proxy, "--prefs", prefs, "Dropdown");
				Assert.Contains("gui + Button \"<b>zeit[0]</b>\\n1 minuten[0]\" (387,264,250,20)", first[3]);
				Assert.Contains("gui + Button \"Ein sehr langer\" (437,324,150,20)", first[6]);
				Assert.Contains("gui + Button \"\\n \\nEin sehr langer 1\" (387,424,250,20)", first[7]);
				// On the same prefs the name button is listed as already present, without a +
				// mark.
				var again = Player.Run(panel + "show gui\n", "--proxy", server.proxy, "--prefs", prefs, "Dropdown");
				Assert.Contains("gui Button \"Ein sehr langer\" (437,324,150,20)", again[3]);
				// Without the shared prefs the entry goes in as Anonymous with 0 and is listed
				// below the earlier score.
				var anonymous = Player.Run(panel + "gui eintragen[0]\ngui refresh[0]\n", "--proxy", server.proxy, "Dropdown");
				Assert.Contains("gui + Button \"Anonymous\" (437,324,150,20)", anonymous[3]);
				Assert.Contains("gui + Button \"\\n \\nEin sehr langer 1\\nAnonymous 0\" (387,424,250,20)", anonymous[4]);
			}
		}
		finally { File.Delete(prefs); }
	}

	[Fact]
	public void HighscoreWithoutServerShowsTheRequestsError()
	{
		var run = Player.Run("gui optionen[0]\ngui highscore[0]\ngui refresh[0]\n", "Dropdown");
		// There is exactly one result line, and without a server it must hold more than the empty
		// form, so some error text is shown.
		string shown = run[3].Single(l => l.StartsWith("gui + Button \"\\n \\n"));
		Assert.True(shown.Length > "gui + Button \"\\n \\n\" (387,424,250,20)".Length, shown);
	}

	[Fact]
	public void NewsShowInTheChosenLanguageFromTheServer()
	{
		using (var server = new Server())
		{
			var run = Player.Run("wait 0.1\ngui optionen[0]\ngui sprache[0]\ngui English\ngui Fran\ngui 374 294\n", "--proxy", server.proxy, "Infobox", "Dropdown");
			// Builds the expected news text with line breaks written as \n, the way the player
			// prints them.
			Func<string, string> news = file => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "news", file)).Replace("\n", "\\n");
			Assert.Contains("gui + Button \"Hi,\\n" + news("deutsch.txt") + "\" (392,314,150,20)", run[1]);
			Assert.Contains("gui + Button \"Hi,\\n" + news("english.txt") + "\" (392,314,150,20)", run[4]);
			Assert.Contains("gui + Button \"Salut,\\n" + news("franzoesisch.txt") + "\" (392,314,150,20)", run[5]);
			// A click at (374,294) removes the news box.
			Assert.Contains("gui - Box \"\" (362,284,300,200)", run[6]);
		}
	}

	[Fact]
	public void NewsWithoutServerShowTheOfflineNotices()
	{
		var run = Player.Run("wait 0.1\ngui optionen[0]\ngui sprache[0]\ngui English\ngui Fran\n", "Infobox", "Dropdown");
		Assert.Contains("gui + Button \"Hi,\\nInternetverbindung für News erforderlich\" (392,314,150,20)", run[1]);
		Assert.Contains("gui + Button \"Hi,\\nInternet connection required for news\" (392,314,150,20)", run[4]);
		Assert.Contains("gui + Button \"Salut,\\nAccès internet nécessaire pour des informations\" (392,314,150,20)", run[5]);
	}

	[Fact]
	public void BetaLoginIsRefusedWithOrWithoutTheServerAndTheGameEnds()
	{
		// Runs the same script with and without the server, and both runs must be refused.
		using (var server = new Server())
			foreach (string[] args in new[] { new[] { "--proxy", server.proxy, "BetaLogin" }, new[] { "BetaLogin" } })
			{
				// At 1 s both logos are in and at 4.9 s there is no hint yet; at 5.1 s the failure
				// text and the quit appear, so the last wait never runs.
				var run = Player.Run("wait 1\nwait 3.9\nwait 0.2\nwait 1\n", args);
				Assert.Equal("(1,0,0)", Player.Shown(run[1], "ss2", "pos"));
				Assert.Equal("(1,0,0)", Player.Shown(run[1], "ss3", "pos"));
				Assert.Null(Player.Shown(run[2], "BetaLogin.hint", "guitext"));
				Assert.Equal("\"Failed. Closing Game...\"", Player.Shown(run[3], "BetaLogin.hint", "guitext"));
				Assert.Equal("Application.Quit: the game ends", run[3].Last(l => l.Length > 0));
				Assert.Equal(4, run.Count);
			}
	}

	[Fact]
	public void LogoFliesInAtStartAndOutFiveSecondsLater()
	{
		// Reads ss2 at 0.5, 1, 5.5 and 6 s: flying in, in place, flying back, then gone.
		var run = Player.Run("wait 0.5\nwait 0.5\nwait 4.5\nwait 0.5\n", "Dropdown");
		Assert.Equal("(0.52,0,0)", Player.Shown(run[1], "ss2", "pos"));
		Assert.Equal("(1,0,0)", Player.Shown(run[2], "ss2", "pos"));
		Assert.Equal("(0.48,0,0)", Player.Shown(run[3], "ss2", "pos"));
		Assert.Equal("fly(back)", Player.Shown(run[3], "ss2", "animation"));
		Assert.Equal("(0,0,0)", Player.Shown(run[4], "ss2", "pos"));
	}
}
