using System.Linq;
using Xunit;

public class RideTests
{
	[Fact]
	public void MainSwitchStepsByKeysAndClicksAndSoundsOnce()
	{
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
}

public class SceneTests
{
	[Fact]
	public void WholeSceneRunsWithoutExceptionsUntilTheLicenceCheckEndsIt()
	{
		var run = Player.Run("wait 3\nwait 3\nwait 3\n");
		Assert.DoesNotContain(run.SelectMany(p => p), l => l.Contains("Exception"));
		Assert.Equal("\"Failed. Closing Game...\"", Player.Shown(run[2], "BetaLogin.hint", "guitext"));
		Assert.Equal("Application.Quit: the game ends", run[2].Last(l => l.Length > 0));
		Assert.Equal(3, run.Count);
	}
}
