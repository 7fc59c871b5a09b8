using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's host, as a person would: taps at the middle of
/// what is on screen.</summary>
static class Player
{
    /// <summary>A new run; with keepPrefs it keeps the saved prefs of the last one, as a restart.</summary>
    public static GameManager Start(bool keepPrefs = false)
    {
        if (!keepPrefs)
        {
            PlayerPrefs.Folder = Path.Combine(Path.GetTempPath(), "jigsaw-tests", Guid.NewGuid().ToString());
        }
        return Host.Start();
    }

    public static List<UIObject> Visible(GameManager game)
    {
        return game.mainMenuToolkit.visibleObjects().Concat(game.fontToolKit.visibleObjects()).ToList();
    }

    public static List<string> Frames(GameManager game)
    {
        return Visible(game).OfType<UISprite>().Select(sprite => sprite.frame).ToList();
    }

    public static List<string> Texts(GameManager game)
    {
        return Visible(game).OfType<UITextInstance>().Select(text => text.text).ToList();
    }

    public static void Tap(GameManager game, string frame, float thenWait = 1)
    {
        TapMiddle(Visible(game).OfType<UIButton>().First(button => button.frame == frame).screenRect, thenWait);
    }

    public static void TapText(GameManager game, string text, float thenWait = 1)
    {
        TapMiddle(Visible(game).OfType<UITextInstance>().First(instance => instance.text == text).screenRect, thenWait);
    }

    public static void TapMiddle(Rect rect, float thenWait = 0)
    {
        Host.Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
        Host.Wait(thenWait);
    }

    /// <summary>What the host printed while the action ran.</summary>
    public static string Output(Action action)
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

    /// <summary>The names of the pictures drawn in the last frame.</summary>
    public static List<string> Drawn()
    {
        return GUI.drawings.Select(drawing => drawing.image.name).ToList();
    }

    /// <summary>The board's cells, row by row: where each lies and which piece it shows, read from
    /// the part of the picture drawn there.</summary>
    public static List<(Rect rect, int piece)> Board()
    {
        return GUI.drawings.Where(drawing => drawing.texCoords.width < 1)
            .Select(drawing => (drawing.rect, (int)Math.Round(drawing.texCoords.x * 3) + (2 - (int)Math.Round(drawing.texCoords.y * 3)) * 3))
            .ToList();
    }

    /// <summary>Brings every piece home by swaps, and returns how many it took.</summary>
    public static int Solve()
    {
        int swaps = 0;
        for (int cell = 0; cell < 9; cell++)
        {
            List<(Rect rect, int piece)> board = Board();
            if (board[cell].piece != cell)
            {
                TapMiddle(board[cell].rect);
                TapMiddle(board.First(other => other.piece == cell).rect);
                swaps++;
            }
        }
        return swaps;
    }

    /// <summary>From the main menu to the picture screen of a category.</summary>
    public static void OpenCategory(GameManager game, string category)
    {
        Tap(game, "playBtn.png", 2);
        Tap(game, category, 1);
    }

    /// <summary>From the main menu to the puzzle of a picture of a category, loading over.</summary>
    public static void OpenPicture(GameManager game, string category, string number)
    {
        OpenCategory(game, category);
        TapText(game, number, 3);
    }
}
