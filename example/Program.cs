/*
 * Runs the game as a text session: after Host.Start plays the menu's slide-in, each input line is
 * split into words and passed to Host.Tap, Host.Wait or Host.Look.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>Starts the game and reads commands from standard input: tap X Y, wait S, look.</summary>
static class Program
{
    static void Main()
    {
        GameManager game = Host.Start();
        string line;
        // The quit flag is checked before each read, so a quit raised by the last command ends the
        // run without waiting for more input.
        while (!EngineLoop.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float first, second;
            if (words.Length == 3 && words[0] == "tap" && TryRead(words[1], out first) && TryRead(words[2], out second))
            {
                Host.Tap(first, second);
            }
            else if (words.Length == 2 && words[0] == "wait" && TryRead(words[1], out first))
            {
                Host.Wait(first);
            }
            else if (words.Length == 1 && words[0] == "look")
            {
                Host.Look(game).ForEach(Console.WriteLine);
            }
            else if (words.Length > 0)
            {
                Console.WriteLine("commands: tap X Y, wait S, look");
            }
        }
    }

    static bool TryRead(string word, out float number)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }
}
