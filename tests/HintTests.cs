/*
 * Checks the in-game Hint button: how many hints are spent, which hint moves are played onto the
 * grid, the moves/limit counter, the shop when no hints remain, and the rate dialog asked once
 * after a few levels.
 */
using Xunit;

public class HintTests
{
    [Fact]
    public void HintSpendsOneAndPlaysTheEarlierHintMoves()
    {
        Game.Start();
        Play.OpenLevel(1, 5);
        // A new save holds 3 hints; this first click spends one and shows the hand.
        Game.Do("tap InGameElements.HintClick");
        Assert.Equal(2, UserDataScript.GameData.hints);
        Assert.Contains("(hand)", Game.Show());

        Game.Do("tap InGameElements.HintClick");
        Assert.Equal(1, UserDataScript.GameData.hints);
        Assert.Equal(2, UserDataScript.GameData.usedHints[1, 5]);
        Assert.Contains("[button Hint 1x]", Game.Show());

        // Expected grid is the start grid with hint 1 applied, compared with the live grid.
        sbyte[,] expected = Play.LevelGrid(1, 5);
        GridHandler.doMoveOnGrid(ref expected, CampaignLevels.getHint(1, 5, 1));
        Assert.True(GridScript.compareGrid(expected));
        Assert.Contains("1/2", Game.Show());

        // A further click on this level spends nothing, so hints stay at 1.
        Game.Do("tap InGameElements.HintClick");
        Assert.Equal(1, UserDataScript.GameData.hints);
    }

    [Fact]
    public void HintAfterTheFirstMoveSpendsOneAndShowsItFromTheStart()
    {
        Game.Start();
        Play.OpenLevel(1, 5);
        Play.Swipe(CampaignLevels.getHint(1, 5, 1));
        // A hint after the player's own move puts the level back at its start grid, counter 0/2,
        // and still spends one.
        Assert.DoesNotContain("Error", Game.Do("tap InGameElements.HintClick"));

        Assert.Equal(2, UserDataScript.GameData.hints);
        Assert.True(GridScript.compareGrid(Play.LevelGrid(1, 5)));
        string screen = Game.Show();
        Assert.Contains("0/2", screen);
        Assert.Contains("(hand)", screen);
    }

    [Fact]
    public void HintMovesPlayedFromTheStartPlayInTurnAndStopWithTheLevel()
    {
        Game.Start();
        Play.OpenLevel(1, 6);
        // After the player's own swipe, another hint click leaves the grid at the first two hint
        // moves from the start, counter 2/3.
        Game.Do("tap InGameElements.HintClick", "tap InGameElements.HintClick", "tap InGameElements.HintClick", "swipe 6 0 left", "tap InGameElements.HintClick");

        sbyte[,] expected = Play.LevelGrid(1, 6);
        GridHandler.doMoveOnGrid(ref expected, CampaignLevels.getHint(1, 6, 1));
        GridHandler.doMoveOnGrid(ref expected, CampaignLevels.getHint(1, 6, 2));
        Assert.True(GridScript.compareGrid(expected));
        Assert.Contains("2/3", Game.Show());

        Game.Do("tap InGameElements.UndoClick");
        // Called directly; the 0.4 s wait lets its moves run before Replay. One swipe then reads
        // 1/3, so playback stopped with the level.
        InGameElements.Instance.HintClick();
        Game.Do("wait 0.4", "tap InGameElements.ReplayClick");
        Play.Swipe(CampaignLevels.getHint(1, 6, 1));
        Assert.Contains("1/3", Game.Show());
    }

    [Fact]
    public void HintWithNoHintsLeftOpensTheShop()
    {
        Game.Start();
        Play.OpenLevel(1, 5);
        UserDataScript.GameData.hints = 0;
        Game.Do("tap InGameElements.HintClick");
        string screen = Game.Show();
        Assert.Contains("== ShopMenu", screen);
        Assert.DoesNotContain("StageMenu", screen);
        // Back from the shop returns to the game under it, and the level still plays.
        Game.Do("back");
        Assert.DoesNotContain("ShopMenu", screen = Game.Show());
        Assert.DoesNotContain("StageMenu", screen);
        Game.Do("swipe 2 0 right");
        Assert.Contains("1/2", Game.Show());
    }

    [Fact]
    public void RateDialogIsAskedOnceAfterAFewLevels()
    {
        Game.Start();
        Play.OpenLevel(1, 1);
        // Levels 1 to 3 are each won with one swipe and Next; the dialog appears only after the
        // third Next.
        Game.Do("swipe 2 0 right", "tap EndLevelMenu.NextClick", "swipe 3 0 left", "tap EndLevelMenu.NextClick");
        Assert.DoesNotContain("Rate our app", Game.Show());
        Game.Do("swipe 3 0 right", "tap EndLevelMenu.NextClick");
        Assert.Contains("Rate our app", Game.Show());
        // Accepting opens the store page and records askedForReview in the save.
        Assert.Contains("Open URL: http://play.google.com/store/apps/details?id=com.AlviRo.ColorBox", Game.Do("tap DialogMenu.nextClick"));
        Assert.True(UserDataScript.GameData.askedForReview);
        Game.Do("back");
        Assert.StartsWith("== StageMenu", Game.Show());

        Play.OpenLevel(1, 4);
        // With askedForReview set, a later Next does not ask again.
        Play.SolveByHints(1, 4);
        Game.Do("tap EndLevelMenu.NextClick");
        Assert.DoesNotContain("Rate our app", Game.Show());
    }
}
