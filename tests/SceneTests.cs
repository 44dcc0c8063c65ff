/*
 * Loads the whole scene with no object arguments and checks that no exception text appears before
 * the licence check quits after the second wait.
 */
using System.Linq;
using Xunit;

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
