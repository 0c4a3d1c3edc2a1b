// Starts ColorBox in the stand-in engine, on the data folder given as first argument (default: ./colorbox-data),
// and reads the player's commands from standard input, one a line (see README.md).
using System;
using System.IO;

public static class Program
{
    public static void Main(string[] args)
    {
        Scene.Load(Path.GetFullPath(args.Length > 0 ? args[0] : "colorbox-data"));
        string line;
        while (!UnityEngine.Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Host.Execute(line);
    }
}
