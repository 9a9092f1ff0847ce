// The start: `dotnet run --project host [--prefs FILE]`, then one command a line (see README.md).
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        int at = Array.IndexOf(args, "--prefs");
        Game.Start(at >= 0 && at + 1 < args.Length ? args[at + 1]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".slots-prefs"));
        Console.Write(Game.Report());
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            Console.Write(Game.Do(line) is string error ? error + "\n" : Game.Report());
        }
    }
}
