/*
 * These tests drive the game through text commands on a new save folder, change choices in the
 * settings menu, and restart from the same folder to check that they persist. Skin choice, sound,
 * music and notification settings are each checked. The first test covers how the skin looks and
 * that it is restored. The second checks that loading a saved skin does not write the save file
 * again. The last checks that muted sound and music stay silent after a restart.
 */
using Xunit;

public class SettingsTests
{
    [Fact]
    public void ChosenSkinIsSavedAndIsTheSkinAfterTheNextStart()
    {
        string folder = Game.Start();
        Assert.Contains("[stage 1 Learning] Highlight #E74C3C", Game.Show());
        // Choosing skin 3 and closing the menu should change the stage highlight color and the
        // main menu background right away.
        Game.Do("tap MainMenu.SettingsClick", "toggle SettingsMenu.skin3Toggle", "tap SettingsMenu.HideIns");
        Assert.Contains("[stage 1 Learning] Highlight #F4A6A6", Game.Show());
        Assert.Contains("== MainMenu (background #FDF2E9)", Game.Show());

        // Passing the returned folder restarts on the saved data instead of a new profile.
        Game.Start(folder);
        Assert.Equal(3, UserDataScript.GameData.skin);
        Assert.Equal(3, UIElements.selectedSkin);
        Assert.Contains("[stage 1 Learning] Highlight #F4A6A6", Game.Show());
        // The settings screen must show the loaded skin as the only checked one.
        string settings = Game.Do("tap MainMenu.SettingsClick", "show");
        Assert.Contains("[x] Skin 3", settings);
        Assert.Contains("[ ] Skin 1", settings);
    }

    [Fact]
    public void SkinToggleSetAtStartDoesNotSaveTheSkinAgain()
    {
        string folder = Game.Start();
        Game.Do("tap MainMenu.SettingsClick", "toggle SettingsMenu.skin2Toggle");
        // The save file's write time is kept so the restart below can show the file was not
        // written again.
        System.DateTime saved = System.IO.File.GetLastWriteTimeUtc(folder + "/colorbox.dat");

        Game.Start(folder);
        // An unchanged time means setting the toggle from loaded data at start did not trigger
        // another save.
        Assert.Equal(saved, System.IO.File.GetLastWriteTimeUtc(folder + "/colorbox.dat"));
        Assert.Equal(2, UserDataScript.GameData.skin);
    }

    [Fact]
    public void MutedSoundAndMusicStaySilentAndAreKeptAcrossRuns()
    {
        string folder = Game.Start();
        // Sound is still on here, so the tap produces a click.
        Assert.Contains("[sound] click", Game.Do("tap MainMenu.SettingsClick"));
        Game.Do("toggle SettingsMenu.soundToggle");
        Assert.Contains("[sound] stop music", Game.Do("toggle SettingsMenu.musicToggle"));
        Assert.Contains("[notifications] unsubscribed", Game.Do("toggle SettingsMenu.notificationToggle"));
        // With sound muted, taps in the menus produce no sound output at all.
        Assert.DoesNotContain("[sound]", Game.Do("tap SettingsMenu.HideIns", "tap MainMenu.ShopClick"));

        Game.Start(folder);
        // Neither the startup output nor opening the settings may start the music.
        Assert.DoesNotContain("play music", Game.Started + Game.Do("tap MainMenu.SettingsClick"));
        Assert.False(GameThriveNotifications.subscribed);
        Assert.True(SpecialeffectsScript.muteSound);
        string settings = Game.Show();
        Assert.Contains("[ ] Sound", settings);
        Assert.Contains("[ ] Music", settings);
        Assert.Contains("[ ] Notifications", settings);
        // Turning notifications on again after loading them as off must subscribe again.
        Assert.Contains("[notifications] subscribed", Game.Do("toggle SettingsMenu.notificationToggle"));
    }
}
