/*
 * Checks what happens once the main menu's Google Play button signs in: stars, three-star levels
 * and the first-mix achievement are reported, settings survive restarts, and progress lost locally
 * comes back from the cloud save.
 */
using System.IO;
using Xunit;

public class GooglePlayTests
{
    [Fact]
    public void NewBestReportsTheStarsAndTheThreeStarLevels()
    {
        Game.Start();
        Assert.Contains("signed in as Player", Game.Do("tap MainMenu.GooglePlayGamesClick"));
        Play.OpenLevel(1, 1);
        // One swipe wins level 1-1. The three backs go from the end panel to the game, then to the
        // stage menu, then to the main menu.
        Game.Do("swipe 2 0 right", "back", "back", "back");

        string boards = Game.Do("tap MainMenu.GooglePlayGamesClick");
        Assert.Contains("LEADERBOARD_STARS_ID: 3", boards);
        Assert.Contains("LEADERBOARD_3STARS_ID: 1", boards);
        // Winning 1-1 reports no first mix; the swap that wins 1-9 does.
        Assert.DoesNotContain("ACHIEVEMENT_FIRST_MIX_ID", Game.Do("tap MainMenu.AchievmentsClick"));

        Play.OpenLevel(1, 9);
        Game.Do("swipe 2 0 right");
        Assert.Contains("ACHIEVEMENT_FIRST_MIX_ID: 100%", Game.Do("tap MainMenu.AchievmentsClick"));
    }

    [Fact]
    public void SettingsChangedWhileSignedInAreKeptAcrossRuns()
    {
        string folder = Game.Start();
        Game.Do("tap MainMenu.GooglePlayGamesClick");
        Play.OpenLevel(1, 1);
        Game.Do("swipe 2 0 right", "back", "back", "back");
        Game.Do("tap MainMenu.SettingsClick", "toggle SettingsMenu.soundToggle");
        Game.Start(folder);
        Assert.True(UserDataScript.GameData.muteSound);

        Game.Do("tap MainMenu.SettingsClick", "toggle SettingsMenu.skin2Toggle");
        Game.Start(folder);
        Assert.Equal(2, UserDataScript.GameData.skin);
    }

    [Fact]
    public void ProgressComesBackFromTheCloudIntoAnEmptyLocalSave()
    {
        string folder = Game.Start();
        Game.Do("tap MainMenu.GooglePlayGamesClick");
        Play.OpenLevel(1, 1);
        Game.Do("swipe 2 0 right");

        // Only the local save goes; the cloud copy lives in its own folder.
        File.Delete(Path.Combine(folder, "colorbox.dat"));
        Game.Start(folder);
        // INF marks the level as unfinished in the new empty save.
        Assert.Equal(UserDataScript.INF, UserDataScript.GameData.CampaignMoves[1, 1]);
        // Signing in reads the cloud save into the local data and redraws the stage buttons, which
        // opens level 2.
        Game.Do("tap MainMenu.GooglePlayGamesClick");

        Assert.Equal(1, UserDataScript.GameData.CampaignMoves[1, 1]);
        Assert.Contains("[button 2 ☆☆☆] #", Game.Do("tap SlideButtonNoSlider#1.ButtonClick", "show"));
        // After restarting, the player is signed in again and the restored count stays in the
        // local save.
        Game.Start(folder);
        Assert.True(GooglePlayServicies.loggedIn);
        Assert.Equal(1, UserDataScript.GameData.CampaignMoves[1, 1]);
    }
}
