/*
 * Checks the board rules: each campaign level's hints clear its start grid, a winning swipe shows
 * the end panel with three stars, swaps mix only two different values among 1 to 3, a column falls
 * after its bottom box leaves, and undo and replay restore grid and counter.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
    [Fact]
    public void EveryCampaignLevelIsSolvedByItsHints()
    {
        Game.Start();
        for (int stage = 1; stage <= CampaignLevels.STAGES; stage++)
        {
            for (int level = 1; level <= CampaignLevels.LEVELS[stage]; level++)
            {
                sbyte[,] grid = Play.LevelGrid(stage, level);
                for (int i = 1; i <= CampaignLevels.LevelMoves[stage, level]; i++)
                    GridHandler.doMoveOnGrid(ref grid, CampaignLevels.getHint(stage, level, i));
                // Cleared means every cell is 0; the message names the failing level.
                Assert.True(grid.Cast<sbyte>().All(box => box == 0), "stage " + stage + " level " + level);
            }
        }
    }

    [Fact]
    public void LevelWonBySwipeShowsTheEndPanel()
    {
        Game.Start();
        Game.Do("tap SlideButtonNoSlider#1.ButtonClick", "tap StageMenu.LevelClick 1");
        Assert.Contains("move this box to the right, to form a group of 3 or more", Game.Show());
        // Moving the 1 at x 2 right gives 0001110, and the three 1s clear to 0000000.
        Assert.Equal("0010110", Game.GridRow(0));

        Game.Do("swipe 2 0 right");
        string screen = Game.Show();

        Assert.Equal("0000000", Game.GridRow(0));
        Assert.Contains("== EndLevelMenu", screen);
        Assert.Contains("Perfect!", screen);
        Assert.Contains("You completed the level in only 1 moves", screen);
        // Splitting on "(FullStar)" gives one more piece than it has matches.
        Assert.Equal(3, screen.Split("(FullStar)").Length - 1);
    }

    [Fact]
    public void SwapMixesPrimaryColoursAndOnlyThose()
    {
        Game.Start();
        // Each pair of different values from 1 to 3 mixes the same either way round: 1 and 2 give
        // 5, 1 and 3 give 6, 2 and 3 give 4.
        Assert.Equal(new[] { 5, 5 }, new[] { GridHandler.combineBox(1, 2).x, GridHandler.combineBox(2, 1).y });
        Assert.Equal(new[] { 6, 6 }, new[] { GridHandler.combineBox(1, 3).x, GridHandler.combineBox(3, 1).y });
        Assert.Equal(new[] { 4, 4 }, new[] { GridHandler.combineBox(2, 3).x, GridHandler.combineBox(3, 2).y });
        // A value outside 1 to 3, or two equal values, gives null.
        Assert.Null(GridHandler.combineBox(1, 4));
        Assert.Null(GridHandler.combineBox(2, 2));

        Play.OpenLevel(1, 9);
        // Swapping the 3 and 2 at x 2 and 3 mixes them to 4 beside the 4 at x 4, and the row
        // clears.
        Assert.Equal("0032400", Game.GridRow(0));
        Game.Do("swipe 2 0 right");
        Assert.Equal("0000000", Game.GridRow(0));
        Assert.Contains("Perfect!", Game.Show());

        // Stage 3 is opened in the data directly; three backs reach the main menu.
        UserDataScript.GameData.CampaignStageUnlocked[3] = true;
        Game.Do("back", "back", "back");
        Play.OpenLevel(3, 7);
        Play.SolveByHints(3, 7);
        Assert.Contains("Perfect!", Game.Show());
    }

    [Fact]
    public void ColumnFallsWithNoGapAfterItsBottomBoxMovesAway()
    {
        Game.Start();
        Play.OpenLevel(1, 1);
        int[,] grid = new int[GridScript.GRIDX, GridScript.GRIDY];
        // Column 3 holds 1, 2, 3, 1, 2 from y 0. After its bottom 1 moves to (2, 0), the rest drop
        // one cell to 2, 3, 1, 2, 0.
        grid[3, 0] = 1; grid[3, 1] = 2; grid[3, 2] = 3; grid[3, 3] = 1; grid[3, 4] = 2;
        GridScript.InitGrid(grid);
        Game.Do("wait 0.1", "swipe 3 0 left");

        int[,] after = Host.Grid();
        Assert.Equal(new[] { 2, 3, 1, 2, 0 }, Enumerable.Range(0, 5).Select(y => after[3, y]));
        Assert.Equal(1, after[2, 0]);
        // Each box object, rounded to its cell, must hold its own type in the grid, so what is
        // drawn matches the data.
        foreach (GameObject box in GameObject.FindGameObjectsWithTag("Box"))
        {
            Vector3 position = box.transform.localPosition;
            Assert.Equal(box.GetComponent<BoxScript>().tip, after[Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.y)]);
        }
    }

    [Fact]
    public void UndoBringsBackTheGridAndTheCount()
    {
        Game.Start();
        Play.OpenLevel(1, 2);
        Game.Do("swipe 4 0 right");
        // Level 1-2 starts with rows 0002200 and 0002000; moving the 2 at x 4 right uses the only
        // move, 1/1.
        Assert.Equal("0002020", Game.GridRow(0));
        Assert.Contains("1/1", Game.Show());

        Game.Do("tap InGameElements.UndoClick");

        Assert.Equal("0002200", Game.GridRow(0));
        Assert.Equal("0002000", Game.GridRow(1));
        Assert.Contains("0/1", Game.Show());
    }

    [Fact]
    public void ReplayPutsTheLevelBackAtItsStart()
    {
        Game.Start();
        Play.OpenLevel(1, 2);
        Game.Do("swipe 4 0 right");

        // Replay also logs the retry event.
        Assert.Contains("[analytics] retry clicked", Game.Do("tap InGameElements.ReplayClick"));

        Assert.Equal("0002200", Game.GridRow(0));
        Assert.Equal("0002000", Game.GridRow(1));
        Assert.Contains("0/1", Game.Show());
    }
}
