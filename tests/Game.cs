/*
 * Test helpers. Game loads the scene on a new or given data folder and runs the example's text
 * commands while capturing what they print. Play builds the commands for opening levels and
 * swiping, copies a level's start grid and plays its hint moves.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's scene on a data folder of the test's own and drives it with the example's commands.
public static class Game
{
    /// <summary>
    /// What loading the scene printed.
    /// </summary>
    public static string Started;

    public static string Start(string folder = null)
    {
        // A new temporary folder for each call, unless one is given; passing a folder back
        // restarts on the same save.
        folder = folder ?? Path.Combine(Path.GetTempPath(), "colorbox-test-" + Guid.NewGuid().ToString("N"));
        Started = Do(() => Scene.Load(folder));
        return folder;
    }

    public static string Do(params string[] commands)
    {
        return Do(() => Array.ForEach(commands, Host.Execute));
    }

    /// <summary>
    /// Console.Out is restored in finally, so a throwing command does not leave later output
    /// captured.
    /// </summary>
    static string Do(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static string Show()
    {
        return Do("show");
    }

    public static string GridRow(int y)
    {
        int[,] grid = Host.Grid();
        string row = "";
        // Reads columns 0 to GRIDX - 2, giving one digit per box type, such as "0010110".
        for (int x = 0; x < GridScript.GRIDX - 1; x++)
            row += grid[x, y];
        return row;
    }
}

public static class Play
{
    /// <summary>
    /// Same order as Mutare.Directie, so (int)dir picks the word.
    /// </summary>
    static readonly string[] directions = { "up", "right", "down", "left" };

    public static string OpenLevel(int stage, int level)
    {
        return Game.Do("tap SlideButtonNoSlider#" + stage + ".ButtonClick", "tap GUIScript.LoadLevel " + level);
    }

    public static string Swipe(Mutare m)
    {
        return Game.Do("swipe " + m.x + " " + m.y + " " + directions[(int)m.dir]);
    }

    public static sbyte[,] LevelGrid(int stage, int level)
    {
        sbyte[,] grid = new sbyte[GridScript.GRIDX, GridScript.GRIDY];
        for (int x = 0; x < GridScript.GRIDX; x++)
            for (int y = 0; y < GridScript.GRIDY; y++)
                grid[x, y] = CampaignLevels.LevelGrid[stage, level, x, y];
        return grid;
    }

    public static string SolveByHints(int stage, int level)
    {
        string output = "";
        // Hints are numbered from 1 up to the level's LevelMoves.
        for (int i = 1; i <= CampaignLevels.LevelMoves[stage, level]; i++)
            output += Swipe(CampaignLevels.getHint(stage, level, i));
        return output;
    }
}
