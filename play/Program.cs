// The start: dotnet run --project play -- SCENE [LEVEL], then host events on standard input.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Scenes.Register();
        int level = 0;
        if (args.Length == 0 || !Engine.scenes.ContainsKey(args[0]) || args.Length > 1 && !int.TryParse(args[1], out level))
        {
            Console.WriteLine("usage: play SCENE [LEVEL]   SCENE: " + string.Join(", ", Engine.scenes.Keys));
            return 2;
        }
        Host.Load(args[0], level);
        Console.WriteLine("loaded " + args[0]);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try { Console.Write(Host.Line(line)); }
            catch (Exception e) { Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message); }
        }
        // The engine keeps the stored values when the game quits.
        PlayerPrefs.Save();
        return 0;
    }
}
