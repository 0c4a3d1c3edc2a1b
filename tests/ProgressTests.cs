/*
 * Checks how campaign progress is kept and navigated: bests and unlocks kept across restarts on
 * the same folder, a stage opening when its last level is finished, the stage page snapping, skips
 * and running out of moves, and the back key walking from each panel to the exit question.
 */
using Xunit;

public class ProgressTests
{
    [Fact]
    public void WinningKeepsTheBestAndOpensTheNextLevelAcrossRuns()
    {
        string folder = Game.Start();
        // In a new save stage 2 is locked, so tapping it stays on the main menu.
        Game.Do("tap SlideButtonNoSlider#2.ButtonClick");
        Assert.Contains("== MainMenu", Game.Show());
        Game.Do("tap SlideButtonNoSlider#1.ButtonClick");
        Assert.Contains("[button 2 ☆☆☆] locked", Game.Show());
        // A locked level does not start.
        Game.Do("tap StageMenu.LevelClick 2");
        Assert.DoesNotContain("InGameElements", Game.Show());

        // The first win beats the INF stored for an unfinished level, so it is a new best.
        Game.Do("tap StageMenu.LevelClick 1", "swipe 2 0 right");
        Assert.Contains("New best!", Game.Show());

        // Restarting on the same folder keeps level 1 at three stars and best 1, opens level 2
        // only, and a repeat win in 1 move is no new best.
        Game.Start(folder);
        Game.Do("tap SlideButtonNoSlider#1.ButtonClick");
        string stages = Game.Show();
        Assert.Contains("[button 1 ★★★] #", stages);
        Assert.Contains("[button 2 ☆☆☆] #", stages);
        Assert.Contains("[button 3 ☆☆☆] locked", stages);
        Game.Do("tap StageMenu.LevelClick 1");
        Assert.Contains("Best:\n  1\n", Game.Show());
        Game.Do("swipe 2 0 right");
        Assert.DoesNotContain("New best!", Game.Show());
    }

    [Fact]
    public void FinishingTheStagesLastLevelUnlocksTheNextStage()
    {
        Game.Start();
        for (int level = 1; level < 12; level++)
            UserDataScript.GameData.CampaignMoves[1, level] = level % 2 == 0 ? UserDataScript.SKIPPED : 1;
        Play.OpenLevel(1, 12);
        Play.SolveByHints(1, 12);
        // Next after the last level leaves the level and shows the main menu, with stage 2 now
        // open.
        Game.Do("tap EndLevelMenu.NextClick");

        string screen = Game.Show();
        Assert.Contains("== MainMenu", screen);
        Assert.DoesNotContain("InGameElements", screen);
        Assert.DoesNotContain("StageMenu", screen);
        Assert.Contains("[stage 2 Swapping] Highlight", screen);
        Assert.Contains("[stage 3 Combining] Locked", screen);
        Assert.True(UserDataScript.GameData.CampaignStageUnlocked[2]);

        Game.Do("tap SlideButtonNoSlider#2.ButtonClick", "tap StageMenu.LevelClick 1");
        Assert.Contains("Level 1", screen = Game.Show());
        Assert.DoesNotContain("Combining colors isn't always the best solution.", screen);
    }

    [Fact]
    public void StagePageSnapsToTheLastPageAsked()
    {
        Game.Start();
        // Stage 2 is opened in the data and its button redrawn so the tap reaches its stage menu.
        UserDataScript.GameData.CampaignStageUnlocked[2] = true;
        MainMenu.Instance.UpdateStageButtons();
        Game.Do("tap SlideButtonNoSlider#2.ButtonClick");
        Assert.True(StageMenu.pages > 1);

        // A snap to the last page, then 0.05 s later a snap to page 0; after 1 s the container
        // sits at x 0, so the later request wins.
        SnapScrollviewToPage.snapToPage(StageMenu.pages - 1);
        Game.Do("wait 0.05");
        SnapScrollviewToPage.snapToPage(0);
        Game.Do("wait 1");
        Assert.Equal(0f, StageMenu.Instance.LevelButtonsContainer.GetComponent<UnityEngine.RectTransform>().anchoredPosition.x);
    }

    [Fact]
    public void SkippingTheStagesLastLevelLeavesTheMainMenuForTheBackKey()
    {
        Game.Start();
        Play.OpenLevel(1, 12);
        // Forward on an unfinished level 12 offers the skip; accepting it ends the stage on the
        // main menu.
        Game.Do("tap InGameElements.ForwardClick", "tap SkipMenu.nextClick");
        Assert.StartsWith("== MainMenu", Game.Show());

        // Back then opens the exit question, so activeMenu was set to the main menu rather than
        // left at the skip or stage menu.
        Game.Do("back");
        string screen = Game.Show();
        Assert.Contains("== EndGameMenu", screen);
        Assert.DoesNotContain("StageMenu", screen);
    }

    [Fact]
    public void OutOfMovesSkipSpendsASkipAndWithNoneLeftOpensTheShop()
    {
        Game.Start();
        Play.OpenLevel(1, 2);
        Game.Do("swipe 3 0 right", "swipe 4 0 left", "swipe 3 0 right");
        string screen = Game.Show();
        Assert.Contains("Out of moves!", screen);
        // A new save holds 3 skips; accepting one leaves 2 and moves to level 3.
        Assert.Contains("You have 3 skips left.", screen);

        Game.Do("tap SkipMenu.nextClick");
        Assert.Equal(2, UserDataScript.GameData.skips);
        Assert.Contains("Level 3", Game.Show());

        // Level 3 is unfinished, so Forward offers a skip. From the skipped level 2, Forward goes
        // on without asking, since its stored count is below INF.
        Game.Do("tap InGameElements.ForwardClick");
        Assert.Contains("Skip this level", Game.Show());
        Game.Do("tap SkipMenu.cancelClick", "tap InGameElements.BackwardClick", "tap InGameElements.ForwardClick");
        Assert.Contains("Level 3", Game.Show());

        UserDataScript.GameData.skips = 0;
        // With no skips, cancelling out of moves restarts the level at 0/1.
        Game.Do("tap InGameElements.BackwardClick", "swipe 3 0 right", "swipe 4 0 left", "swipe 3 0 right", "tap SkipMenu.cancelClick");
        Assert.Contains("0/1", Game.Show());
        Game.Do("swipe 3 0 right", "swipe 4 0 left", "swipe 3 0 right", "tap SkipMenu.nextClick");
        Assert.Contains("== ShopMenu", Game.Show());
        Assert.Equal(0, UserDataScript.GameData.skips);
        // The first back closes the shop and screenUnderPanel picks the panel beneath; the second
        // closes that, leaving the level at 0/1.
        Game.Do("back", "back");
        Assert.Contains("0/1", Game.Show());
    }

    [Fact]
    public void BackKeyClosesEachPanelAndWalksBackToTheExitQuestion()
    {
        Game.Start();
        Game.Do("tap MainMenu.SettingsClick", "back");
        Assert.DoesNotContain("SettingsMenu", Game.Show());
        Game.Do("tap MainMenu.SettingsClick");
        // Hidden directly; after the 0.2 s wait the settings panel can be opened again.
        SettingsMenu.Instance.HideIns();
        Game.Do("wait 0.2", "tap MainMenu.SettingsClick");
        Assert.Contains("== SettingsMenu", Game.Show());
        Game.Do("back");
        Game.Do("tap MainMenu.ShopClick", "back");
        Assert.DoesNotContain("ShopMenu", Game.Show());

        Play.OpenLevel(1, 1);
        Game.Do("tap InGameElements.LegendaClick");
        Assert.Contains("== LegendaMenu", Game.Show());
        Game.Do("back");
        Assert.DoesNotContain("LegendaMenu", Game.Show());
        Game.Do("tap InGameElements.LegendaClick");
        LegendaMenu.Hide();
        Game.Do("wait 0.1", "tap InGameElements.LegendaClick");
        Assert.Contains("== LegendaMenu", Game.Show());
        Game.Do("back", "swipe 2 0 right");
        // Right after a win, back starts hiding the end panel: it is still shown after 0.1 s and
        // gone after another 0.3 s.
        GUIScript.BackKeyPressed();
        Game.Do("wait 0.1");
        Assert.Contains("== EndLevelMenu", Game.Show());
        Game.Do("wait 0.3");
        Assert.DoesNotContain("EndLevelMenu", Game.Show());

        // From the game, back walks to the stage menu, the main menu, then the exit question, and
        // the next back closes it.
        Game.Do("back");
        Assert.StartsWith("== StageMenu", Game.Show());
        Game.Do("back");
        Assert.StartsWith("== MainMenu", Game.Show());
        Game.Do("back");
        Assert.Contains("== EndGameMenu", Game.Show());
        Game.Do("back");
        Assert.DoesNotContain("EndGameMenu", Game.Show());
        Game.Do("back");
        // After these quick back presses the exit question is still on screen once the waits pass,
        // and its OK quits the application.
        GUIScript.BackKeyPressed();
        Game.Do("wait 0.1");
        Assert.Contains("== EndGameMenu", Game.Show());
        GUIScript.BackKeyPressed();
        Game.Do("wait 1");
        Assert.Contains("== EndGameMenu", Game.Show());
        Assert.Contains("Application quit", Game.Do("tap EndGameMenu.OkClick"));
    }
}
