using System;
using UnityEngine;

// The host: starts as the game's first scene does (the object holding KMDontDestroy), loads
// "Menu" or the scene named on the command line, then reads one command a line.
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Start(args.Length > 0 ? args[0] : "Menu");
        Commands commands = new Commands();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!commands.Run(line))
                break;
        }
    }
}
