/*
 * Starts the game and runs it as a command loop on standard input. "--jump-plats" anywhere in the
 * arguments turns on jump plats, and every Android bridge call is printed. One frame runs before
 * the first screen line. Commands that run print a new screen line; unknown or blank input only
 * prints help or nothing, without stepping. The loop ends at end of input or when the engine loop
 * asks to quit.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: builds the scenes, runs frames, reads one command a line from standard input
/// (wait S, drag PX, click NAME, key escape) and prints what the screen shows after each.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        bool jumpPlats = Array.IndexOf(args, "--jump-plats") >= 0;
        AndroidActivity.CallReceived += call => Console.WriteLine("android: " + call);
        GameHost.Start(jumpPlats);
        EngineLoop.Step();
        Console.WriteLine(GameHost.ScreenLine());

        string line;
        while (!EngineLoop.quitRequested && (line = Console.ReadLine()) != null)
        {
            // Splits into at most two words, so "click Play Button" keeps "Play Button" whole as
            // the button name.
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
            switch (words[0])
            {
                case "wait":
                    // Parsing uses the invariant culture, so "0.5" reads the same under every
                    // locale. A malformed number throws and ends the program.
                    GameHost.Wait(float.Parse(argument, CultureInfo.InvariantCulture));
                    break;
                case "drag":
                    GameHost.Drag(float.Parse(argument, CultureInfo.InvariantCulture));
                    break;
                case "click":
                    if (!GameHost.Click(argument))
                    {
                        Console.WriteLine("no active button " + argument);
                    }
                    break;
                case "key":
                    if (argument != "escape")
                    {
                        Console.WriteLine("unknown key " + argument);
                        // Unknown keys skip the screen line because no frame ran.
                        continue;
                    }
                    GameHost.PressEscape();
                    break;
                default:
                    Console.WriteLine("commands: wait S | drag PX | click NAME | key escape");
                    continue;
            }
            // Checked after each command, so a quit caused by that command prints "quit" and stops
            // the loop before reading further input.
            if (EngineLoop.quitRequested)
            {
                Console.WriteLine("quit");
                break;
            }
            Console.WriteLine(GameHost.ScreenLine());
        }
        return 0;
    }
}
