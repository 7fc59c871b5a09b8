using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part and no more: puts a GameManager on a new GameObject, as the scene would, runs
/// the engine's frames, feeds it taps and tells what is on screen.
/// </summary>
public static class Host
{
    /// <summary>A new run of the game, with the main menu's two seconds of slide-in played.</summary>
    public static GameManager Start()
    {
        EngineLoop.Reset();
        GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
        Wait(2);
        return game;
    }

    /// <summary>Lets this many seconds of frames pass.</summary>
    public static void Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / EngineLoop.FrameSeconds); frame++)
        {
            EngineLoop.RunFrame();
        }
    }

    /// <summary>A touch at pixel x, y from the top left: down for one frame, up the next.</summary>
    public static void Tap(float x, float y)
    {
        foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
        {
            Input.touches = new[] { new Touch { position = new Vector2(x, Screen.height - y), phase = phase } };
            EngineLoop.RunFrame();
        }
        Input.touches = new Touch[0];
    }

    /// <summary>Each sprite, button and text on screen, then the GUI drawings of the last frame.</summary>
    public static List<string> Look(GameManager game)
    {
        List<string> lines = new List<string>();
        foreach (UIToolkit toolkit in new[] { game.mainMenuToolkit, game.fontToolKit })
        {
            toolkit.visibleObjects().ForEach(uiObject => lines.Add(uiObject.ToString()));
        }
        foreach (GUI.Drawing drawing in GUI.drawings)
        {
            Rect part = drawing.texCoords;
            lines.Add(string.Format(CultureInfo.InvariantCulture, "drawn {0} at {1} part {2:0.##},{3:0.##}",
                drawing.image != null ? drawing.image.name : "nothing", drawing.rect, part.x, part.y));
        }
        return lines;
    }
}
