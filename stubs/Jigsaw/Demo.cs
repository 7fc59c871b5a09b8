// Stand-in for the jigsaw-puzzle kit (not the kit itself): Demo, the component on the kit's
// PuzzleJigsaw prefab that GamePlay drives, with only the members that GamePlay calls.
using System;
using UnityEngine;

/// <summary>
/// Hands its picture to the puzzle on the Puzzle object when it starts, and counts the game time
/// played until the puzzle is solved.
/// </summary>
public class Demo : MonoBehaviour
{
    public GameObject puzzle;
    public Texture currentImage;
    public JigsawPuzzle jigsawPuzzle;
    float secondsPlayed;

    void Start()
    {
        if (currentImage == null)
        {
            throw new InvalidOperationException("Demo: no picture to cut; Resources found nothing at the path it was loaded from (see the line above)");
        }
        jigsawPuzzle = puzzle.GetComponent<JigsawPuzzle>();
        jigsawPuzzle.cut(currentImage);
    }

    void Update()
    {
        if (!IsSolved)
        {
            secondsPlayed += Time.deltaTime;
        }
    }

    /// <summary>True once every piece is home; false before the puzzle is set up.</summary>
    public bool IsSolved
    {
        get { return jigsawPuzzle != null && jigsawPuzzle.solved; }
    }

    /// <summary>The game time played so far, as minutes:seconds.</summary>
    public string DispTime()
    {
        int seconds = (int)secondsPlayed;
        return seconds / 60 + ":" + (seconds % 60).ToString("00");
    }
}
