/*
 * Plays single pictures from choosing them to solving them, using Player to read the board from
 * the drawn pieces and to solve it by swaps. Host.Wait moves scaled time forward, so time spent
 * paused is expected to leave the shown clock unchanged. Player.Output catches the console lines
 * that stand for ads and sounds.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>A picture being played: loading, the puzzle, the solved and pause overlays, and the
/// reference picture.</summary>
public class PlayTests
{
    /// <summary>
    /// Single expects exactly one text shaped like minutes:seconds, and it throws if there are none
    /// or several.
    /// </summary>
    static string TimeShown(GameManager game)
    {
        return Player.Texts(game).Single(text => Regex.IsMatch(text, @"^\d+:\d\d$"));
    }

    [Fact]
    public void PickingAPictureShowsLoadingThenItsPuzzle()
    {
        GameManager game = Player.Start();
        Player.OpenCategory(game, "Old.png");

        Player.TapText(game, "3", 1);
        // GUI.EndFrame sorts from back to front, so the last drawing is the frontmost: Loading
        // lies over the board.
        Assert.Equal("Loading", Player.Drawn().Last());
        // Nine drawings of the picture are the 3 by 3 board's pieces.
        Assert.Equal(9, Player.Drawn().Count(name => name == "Old/3"));

        // Three seconds after the tap, loading is expected to be over.
        Host.Wait(2);
        Assert.DoesNotContain("Loading", Player.Drawn());
    }

    [Fact]
    public void SolvingShowsMovesAndTimeAndNextOpensTheFirstPictureAfterTheLast()
    {
        GameManager game = Player.Start();
        Player.OpenPicture(game, "Animal.png", "15");

        // 2.5 s of loading, 3.8 s here, and 0.08 s a swap: 6.4 s to 6.9 s in all.
        Host.Wait(3.8f);
        // Player.Solve waits nothing between taps, so solving adds almost no time.
        int swaps = Player.Solve();
        Host.Wait(1);
        Assert.Contains(swaps + " Moves ", Player.Texts(game));
        // The expected 0:06 for six and a fraction seconds means the shown time drops the
        // fraction.
        Assert.Equal("0:06", TimeShown(game));
        Assert.Contains("ad: more-games link opened", Player.Output(() => Player.Tap(game, "MoreGames.png")));

        // Next after the last picture, 15, is expected to open picture 1 of the same category,
        // with an ad.
        Assert.Contains("ad: full-screen ad", Player.Output(() => Player.Tap(game, "Next.png", 3)));
        Assert.Equal(9, Player.Drawn().Count(name => name == "Animal/1"));
        Player.Tap(game, "pause.png", 1.5f);
        Player.Tap(game, "Selection.png");
        Assert.Contains("12.png", Player.Frames(game));
        // Picture 15 now counts as finished, so it shows 12.png and its number is gone from the
        // texts.
        Assert.DoesNotContain("15", Player.Texts(game));
    }

    [Fact]
    public void PuttingDownTheHeldPieceIsNoMoveAndPausedTimeIsNotCounted()
    {
        GameManager game = Player.Start();
        Player.OpenPicture(game, "Cities.png", "1");

        Rect first = Player.Board()[0].rect;
        // Picking up a piece and putting it back in the same cell; the later Moves check expects
        // this to count as no move.
        Player.TapMiddle(first);
        Player.TapMiddle(first);
        Player.Tap(game, "pause.png", 1.5f);
        // Paused, timeScale is 0, so these 120 seconds should add nothing; the clock still
        // starting with 0: shows they were left out.
        Host.Wait(120);
        Player.Tap(game, "Resume.png");
        int swaps = Player.Solve();
        Host.Wait(1);

        Assert.Contains(swaps + " Moves ", Player.Texts(game));
        Assert.StartsWith("0:", TimeShown(game));
    }

    [Fact]
    public void PauseOverlayResumesTogglesSoundAndLeaves()
    {
        GameManager game = Player.Start();
        Player.OpenPicture(game, "Nature.png", "4");

        Player.Tap(game, "pause.png", 1.5f);
        Assert.Equal(0, Time.timeScale);
        Player.Tap(game, "soundON.png");
        // The sound button changes frame when tapped, and the volume drops to 0.
        Assert.Contains("soundOff (2).png", Player.Frames(game));
        Assert.Equal(0, AudioListener.volume);
        Player.Tap(game, "soundOff (2).png");
        Player.Tap(game, "Resume.png", 1.5f);
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("Resume.png", Player.Frames(game));

        Player.Tap(game, "pause.png", 1.5f);
        Player.Tap(game, "Selection.png");
        // Selection leaves for the picture screen of the current category.
        Assert.Contains("4", Player.Texts(game));

        Player.TapText(game, "4", 3);
        Player.Tap(game, "pause.png", 1.5f);
        Player.Tap(game, "catagories (2).png", 2);
        Assert.Contains("Nature.png", Player.Frames(game));

        Player.Tap(game, "Nature.png");
        Player.TapText(game, "4", 3);
        Player.Tap(game, "pause.png", 1.5f);
        Assert.Contains("ad: full-screen ad", Player.Output(() => Player.Tap(game, "Menu.png", 2)));
        Assert.Contains("playBtn.png", Player.Frames(game));
        // Leaving through Menu is expected to restore the time scale that pausing set to 0.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PictureButtonShowsTheWholePictureUntilTheCross()
    {
        GameManager game = Player.Start();
        Player.OpenPicture(game, "Villages.png", "2");

        Player.Tap(game, "picture.png");
        // A texCoords width of 1 marks the whole picture, while each board piece covers a third.
        Assert.Contains(GUI.drawings, drawing => drawing.image.name == "Villages/2" && drawing.texCoords.width == 1);
        Assert.DoesNotContain("pause.png", Player.Frames(game));
        Assert.DoesNotContain("picture.png", Player.Frames(game));

        Player.Tap(game, "cross.png");
        Assert.DoesNotContain(GUI.drawings, drawing => drawing.texCoords.width == 1);
        Assert.Contains("pause.png", Player.Frames(game));
        Assert.DoesNotContain("cross.png", Player.Frames(game));
    }
}
