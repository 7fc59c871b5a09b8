/*
 * Checks two rules of the sprite toolkit: a tap fires only a button that is shown and lies under
 * it on screen, and a position slide ends at its target once its time is up, unless it has been
 * stopped.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The sprite UI's rules that every screen rests on.</summary>
public class ToolkitTests
{
    [Fact]
    public void OnlyAShownButtonOnScreenUnderTheTouchFires()
    {
        GameManager game = Player.Start();
        List<string> menu = Player.Frames(game);
        // An empty output means no button sound played, and unchanged frames mean no screen
        // changed.
        Assert.Equal("", Player.Output(() => { Host.Tap(50, 600); Host.Wait(1); }));
        Assert.Equal(menu, Player.Frames(game));

        Player.OpenPicture(game, "Kid.png", "5");
        // Where the hidden cross stands while the picture is played.
        Host.Tap(Screen.width * 0.9f + 30, Screen.height * 0.1f + 30);
        Host.Wait(1);
        // No whole-picture drawing means the hidden cross did not fire.
        Assert.DoesNotContain(GUI.drawings, drawing => drawing.texCoords.width == 1);

        Player.Tap(game, "pause.png", 1.5f);
        Player.Tap(game, "Resume.png", 1.5f);
        // Where the pause overlay's Menu button lies, slid off the left of the screen.
        Assert.Equal("", Player.Output(() => { Host.Tap(-Screen.width * 0.875f, Screen.height * 0.44f); Host.Wait(1); }));
        Assert.Contains("pause.png", Player.Frames(game));
    }

    [Fact]
    public void ASlideReachesItsTargetAfterItsDurationAndStopHoldsIt()
    {
        GameManager game = Player.Start();
        UISprite moving = game.mainMenuToolkit.addSprite("title.png", 0, 0);
        UISprite stopped = game.mainMenuToolkit.addSprite("title.png", 0, 0);

        moving.positionTo(1, new Vector3(500, -100, 1), Easing.Linear.easeIn);
        UIAnimation halted = stopped.positionTo(1, new Vector3(500, -100, 1), Easing.Linear.easeIn);
        Host.Wait(0.5f);
        // Stopped halfway, the second sprite should keep the position it had then.
        halted.stop();
        // A linear one-second slide to x 500 is at 250 after half a second, checked to whole
        // pixels.
        Assert.Equal(250, moving.position.x, 0);

        // A total of 1.1 seconds passes the one-second duration, so the moving sprite sits exactly
        // on its target.
        Host.Wait(0.6f);
        Assert.Equal(new[] { 500f, -100f }, new[] { moving.position.x, moving.position.y });
        Assert.Equal(250, stopped.position.x, 0);
    }
}
