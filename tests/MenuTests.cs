/*
 * Drives the menus the way a person would, through Player: it taps buttons by frame name or text
 * and then checks the frames, texts, drawn pictures and console output. Each test calls
 * Player.Start, which gives the run a fresh prefs folder unless keepPrefs is set. The one restart
 * with keepPrefs checks what survives a restart. Waits after taps give the screens time to slide
 * in before anything is read.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the category screen and the picture screens.</summary>
public class MenuTests
{
    /// <summary>
    /// Each category button's frame is paired with the name that appears in its prefs key and in
    /// its pictures' names, such as Animal/2. The order sets the numbers that each category gets in
    /// the per-category test.
    /// </summary>
    static readonly (string button, string category)[] Categories =
    {
        ("Animal.png", "Animal"), ("Kid.png", "Kids"), ("Nature.png", "Nature"), ("Old.png", "Old"),
        ("Vampire.png", "Vampires"), ("Cities.png", "Cities"), ("Homes.png", "Houses"),
        ("Islands.png", "Islands"), ("Villages.png", "Villages"), ("Babies.png", "Babies")
    };

    [Fact]
    public void StartSlidesInTheMainMenu()
    {
        GameManager game = Player.Start();

        // Lists every visible sprite in the order the toolkits report them, so a frame that is
        // extra, missing or out of order fails.
        Assert.Equal(new[] { "Wood_Floors_by_artist.jpg", "title.png", "playBtn.png", "ExitBtn.png", "speakerOn.png", "MoreGames.png" }, Player.Frames(game));
        UIObject play = Player.Visible(game).OfType<UIButton>().First(button => button.frame == "playBtn.png");
        // At the default width of 960, the Play button's left edge is expected at 384, checked to
        // two decimals.
        Assert.Equal(Screen.width * 0.4f, play.screenRect.x, 2);
    }

    [Fact]
    public void PlayOpensTheCategoriesAndBackReturns()
    {
        GameManager game = Player.Start();

        Player.Tap(game, "playBtn.png", 2);
        // Ten category buttons plus Back make eleven.
        Assert.Equal(11, Player.Frames(game).Count(frame => Categories.Any(category => category.button == frame) || frame == "BackBtn.png"));

        Player.Tap(game, "BackBtn.png", 2);
        Assert.Contains("playBtn.png", Player.Frames(game));
    }

    [Fact]
    public void ExitQuits()
    {
        GameManager game = Player.Start();

        Player.Tap(game, "ExitBtn.png");

        Assert.True(EngineLoop.quitRequested);
    }

    [Fact]
    public void SoundOffSilencesTapsAndIsStillOffAfterARestart()
    {
        GameManager game = Player.Start();

        Player.Tap(game, "speakerOn.png");
        Assert.Contains("soundOff.png", Player.Frames(game));
        // PlayClipAtPoint prints only while AudioListener.volume is above 0, so no sound line is
        // expected after sound is turned off.
        Assert.DoesNotContain("sound:", Player.Output(() => Player.Tap(game, "playBtn.png")));

        // keepPrefs leaves PlayerPrefs.Folder unchanged, so the sound setting must come back from
        // the prefs file that the previous run used.
        game = Player.Start(keepPrefs: true);
        Assert.Contains("soundOff.png", Player.Frames(game));
        Assert.Equal(0, AudioListener.volume);

        Player.Tap(game, "soundOff.png");
        Assert.Contains("sound: buttonSound", Player.Output(() => Player.Tap(game, "playBtn.png")));
    }

    [Fact]
    public void MoreGamesOpensTheLinkAndTopGamesShowsAnAd()
    {
        GameManager game = Player.Start();

        Assert.Contains("ad: more-games link opened", Player.Output(() => Player.Tap(game, "MoreGames.png")));
        Player.OpenCategory(game, "Islands.png");
        Assert.Contains("ad: full-screen ad", Player.Output(() => Player.Tap(game, "TopGames.png")));
        Assert.Contains("TopGames.png", Player.Frames(game));
    }

    [Fact]
    public void EachCategoryShowsItsFifteenPicturesAndOpensThem()
    {
        GameManager game = Player.Start();
        Player.Tap(game, "playBtn.png", 2);

        for (int index = 0; index < Categories.Length; index++)
        {
            (string button, string category) = Categories[index];
            // Index 0 marks picture 1 finished and picks 2, and index 9 marks 10 finished and
            // picks 11, so the picked picture is never the finished one.
            string finished = (index + 1).ToString(), picked = (index + 2).ToString();
            game.SetPlayerPrefsInfo(category + finished);

            Player.Tap(game, button);
            // Of the fifteen slots, fourteen show 10.png and one shows 12.png, and the finished
            // number is the one missing from the texts.
            Assert.Equal(14, Player.Frames(game).Count(frame => frame == "10.png"));
            Assert.Equal(1, Player.Frames(game).Count(frame => frame == "12.png"));
            Assert.Equal(Enumerable.Range(1, 15).Select(number => number.ToString()).Where(number => number != finished), Player.Texts(game).OrderBy(int.Parse));

            Player.TapText(game, picked, 1);
            Assert.Contains(category + "/" + picked, Player.Drawn());
            // Pause, then catagories (2), returns to the category screen, ready for the next
            // button.
            Player.Tap(game, "pause.png", 1.5f);
            Player.Tap(game, "catagories (2).png", 2);
        }
    }

    [Fact]
    public void OnlyTheFirstOfTwoQuickTapsOpensItsPicture()
    {
        GameManager game = Player.Start();
        Player.OpenCategory(game, "Babies.png");

        // The second tap follows with no wait at all.
        Player.TapText(game, "1", 0);
        Player.TapText(game, "2", 3);

        Assert.Contains("Babies/1", Player.Drawn());
    }

    [Fact]
    public void BackOnAPictureScreenReturnsToTheCategories()
    {
        GameManager game = Player.Start();
        Player.OpenCategory(game, "Babies.png");
        // Expects the category screen, recognised by one of its buttons.
        Player.Tap(game, "BackBtn.png", 2);

        Assert.Contains("Babies.png", Player.Frames(game));
    }
}
