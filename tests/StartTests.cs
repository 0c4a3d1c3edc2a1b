/*
 * Checks that a new start shows the main menu with stage 1 open and stages 2 to 9 locked, in title
 * order.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void MainMenuShowsNineStagesWithOnlyTheFirstOpen()
    {
        Game.Start();
        string screen = Game.Show();

        Assert.Contains("== MainMenu", screen);
        Assert.Contains("[stage 1 Learning] Highlight", screen);
        string[] titles = { "Swapping", "Combining", "Threesome", "4 seasons", "Alchemy", "Highfive", "Pure", "Rainbow" };
        // Index 0 is stage 2, hence i + 2.
        for (int i = 0; i < titles.Length; i++)
            Assert.Contains("[stage " + (i + 2) + " " + titles[i] + "] Locked", screen);
    }
}
