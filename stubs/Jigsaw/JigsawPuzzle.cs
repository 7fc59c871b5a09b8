// Stand-in for the jigsaw-puzzle kit (not the kit itself): the puzzle on the kit's Puzzle prefab.
// The picture is cut into a grid and shuffled; the player swaps pieces by taps on the board.
using System;
using UnityEngine;

/// <summary>
/// A picture cut into Size x Size pieces on a square board in the middle of the screen. A tap on a
/// piece picks it up, a tap on another swaps the two and counts a move, and a second tap on the
/// held piece puts it down. Taps do nothing while the game is paused or once it is solved.
/// </summary>
public class JigsawPuzzle : MonoBehaviour
{
    public const int Size = 3;
    public int moves;
    Texture image;
    /// <summary>The piece in each cell, row by row from the top left; piece i is home in cell i.</summary>
    int[] pieces;
    int held = -1;

    internal void cut(Texture picture)
    {
        image = picture;
        pieces = new int[Size * Size];
        for (int cell = 0; cell < pieces.Length; cell++)
        {
            pieces[cell] = cell;
        }
        Random random = new Random();
        while (solved)
        {
            for (int cell = pieces.Length - 1; cell > 0; cell--)
            {
                swap(cell, random.Next(cell + 1));
            }
        }
    }

    internal bool solved
    {
        get
        {
            if (pieces == null)
            {
                return false;
            }
            for (int cell = 0; cell < pieces.Length; cell++)
            {
                if (pieces[cell] != cell)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>A square of 0.6 of the screen's shorter side, in its middle.</summary>
    Rect board
    {
        get
        {
            float side = Math.Min(Screen.width, Screen.height) * 0.6f;
            return new Rect((Screen.width - side) / 2, (Screen.height - side) / 2, side, side);
        }
    }

    void swap(int first, int second)
    {
        int piece = pieces[first];
        pieces[first] = pieces[second];
        pieces[second] = piece;
    }

    void Update()
    {
        if (pieces == null || solved || Time.timeScale == 0)
        {
            return;
        }
        Rect rect = board;
        foreach (Touch touch in Input.touches)
        {
            Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
            if (touch.phase != TouchPhase.Began || !rect.Contains(point))
            {
                continue;
            }
            int cell = (int)((point.y - rect.y) / rect.height * Size) * Size + (int)((point.x - rect.x) / rect.width * Size);
            if (held < 0)
            {
                held = cell;
            }
            else
            {
                if (held != cell)
                {
                    swap(held, cell);
                    moves++;
                }
                held = -1;
            }
        }
    }

    /// <summary>Draws each cell with its piece's part of the picture, behind the game's own GUI,
    /// as the camera would render the board under it.</summary>
    void OnGUI()
    {
        if (pieces == null)
        {
            return;
        }
        GUI.depth = 1;
        Rect rect = board;
        float side = rect.width / Size;
        for (int cell = 0; cell < pieces.Length; cell++)
        {
            int piece = pieces[cell];
            Rect part = new Rect(piece % Size / (float)Size, (Size - 1 - piece / Size) / (float)Size, 1f / Size, 1f / Size);
            GUI.DrawTextureWithTexCoords(new Rect(rect.x + cell % Size * side, rect.y + cell / Size * side, side, side), image, part);
        }
        GUI.depth = 0;
    }
}
