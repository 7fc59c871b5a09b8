/*
 * Builds the title screen: a background, a logo, and buttons that open level selection, quit the
 * application, toggle sound and call gameManager.OpenAdsLinks. Init creates the buttons off-screen
 * and starts AnimateUI on the GameManager, which slides them in at 0.3-second intervals and
 * records each tween in buttonAnimations. Sound uses two buttons at the same spot, and
 * SetSoundButton shows only the one that matches gameManager.Sound. Exit stops the coroutine and
 * tweens before destroying the sprites and buttons.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;

public class MainMenu : GameState
{
    public Vector2 uiScale;
    private UIButton playButton;
    private UIButton exitButton;

    private UIButton soundButton;
    private UIButton soundoffButton;

    private UIButton infoButton;
    private UIButton moreGamesButton;

    private UISprite backgroundSprite;
    private UISprite logoSprite;

    /// <summary>
    /// Collects the tweens started by AnimateUI so that Exit can stop them before the buttons are
    /// destroyed.
    /// </summary>
    List<UIAnimation> buttonAnimations = new List<UIAnimation>();

    public MainMenu(GameManager gameManager)
        : base()
    {
        this.gameManager = gameManager;
    }

    /// <summary>
    /// Waits 0.3 s before each group of tweens. With seconds = 0.2 from Init, the play button moves
    /// at 0.3 s, and the more-games button starts at 1.2 s and ends at 1.4 s. The play and exit
    /// buttons change only x, while the sound and more-games buttons change only y.
    /// </summary>
    private IEnumerator AnimateUI(float seconds, Func<float, float> easeEffect)
    {
        yield return new WaitForSeconds(0.3f);

        buttonAnimations.Add(playButton.positionTo(seconds, new Vector3(Screen.width * 0.4f, playButton.position.y, playButton.position.z), easeEffect));

        yield return new WaitForSeconds(0.3f);

        buttonAnimations.Add(exitButton.positionTo(seconds, new Vector3(Screen.width * 0.42f, exitButton.position.y, exitButton.position.z), easeEffect));

        yield return new WaitForSeconds(0.3f);

        // Both sound buttons get the same target, so they stay stacked whichever one is hidden.
        buttonAnimations.Add(soundButton.positionTo(seconds, new Vector3(soundButton.position.x, Screen.height * -0.03f, soundButton.position.z), easeEffect));
        
        buttonAnimations.Add(soundoffButton.positionTo(seconds, new Vector3(soundoffButton.position.x, Screen.height * -0.03f, soundoffButton.position.z), easeEffect));
     
        yield return new WaitForSeconds(0.3f);

        buttonAnimations.Add(moreGamesButton.positionTo(seconds, new Vector3(moreGamesButton.position.x, Screen.height * -0.8f, moreGamesButton.position.z), easeEffect));
    }

    /// <summary>
    /// Exactly one of the two sound buttons is visible at a time: the speaker-on button when
    /// gameManager.Sound is true, the sound-off button otherwise. Both buttons must exist before
    /// this runs.
    /// </summary>
    void SetSoundButton()
    {
        if(gameManager.Sound)
        {
            soundButton.hidden = false;
            soundoffButton.hidden = true;
        }
        else
        {
            soundButton.hidden = true;
            soundoffButton.hidden = false;
        }
    }

    public override void Init()
    {
        backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_artist.jpg", 0, 0, 2);
        backgroundSprite.setSize(Screen.width, Screen.height);
        backgroundSprite.positionFromTopLeft(0, 0);

        logoSprite = gameManager.mainMenuToolkit.addSprite("title.png", 0, 0);
        logoSprite.setSize(logoSprite.width * gameManager.uiScale.x, logoSprite.height * gameManager.uiScale.y);
        logoSprite.positionFromTopLeft(0.1f, 0.1f);

        playButton = UIButton.create(gameManager.mainMenuToolkit, "playBtn.png", "playBtn1.png", 0, 0);
        playButton.setSize(playButton.width * gameManager.uiScale.x, playButton.height * gameManager.uiScale.y);
        // A left fraction of -0.2 starts the play button a fifth of a screen width left of the
        // screen; it slides to 0.4 of the width.
        playButton.positionFromTopLeft(0.5f, -0.2f);
        playButton.touchDownSound = gameManager.buttonSound;
        playButton.onTouchUpInside += (UIButton sender) =>
        {
            gameManager.ChangeState(GameManager.State.Levels);
        };

        exitButton = UIButton.create(gameManager.mainMenuToolkit, "ExitBtn.png", "ExitBtn1.png", 0, 0);
        exitButton.setSize(exitButton.width * gameManager.uiScale.x, exitButton.height * gameManager.uiScale.y);
        // A left fraction of 1 places the exit button at the right edge, just off-screen, from
        // where it slides to 0.42 of the width.
        exitButton.positionFromTopLeft(0.65f, 1f);
        exitButton.touchDownSound = gameManager.buttonSound;
        exitButton.onTouchUpInside += (UIButton sender) =>
        {
            Application.Quit();
        };

        soundButton = UIButton.create(gameManager.mainMenuToolkit, "speakerOn.png", "speakerOn1.png", 0, 0);
        soundButton.setSize(soundButton.width * gameManager.uiScale.x, soundButton.height * gameManager.uiScale.y);
        // A top fraction of -1.5 starts the button above the screen; the sound-off button shares
        // this exact spot.
        soundButton.positionFromTopLeft(-1.5f, 0.75f);
        soundButton.touchDownSound = gameManager.buttonSound;
        soundButton.onTouchUpInside += (UIButton sender) =>
        {
            // Tapping the speaker-on icon turns sound off, and SetSoundButton then swaps in the
            // sound-off button.
            gameManager.SoundOnOff(false);
            SetSoundButton();
        };

        soundoffButton = UIButton.create(gameManager.mainMenuToolkit, "soundOff.png", "soundOff1.png", 0, 0);
        soundoffButton.setSize(soundoffButton.width * gameManager.uiScale.x, soundoffButton.height * gameManager.uiScale.y);
        soundoffButton.positionFromTopLeft(-1.5f, 0.75f);
        soundoffButton.onTouchUpInside += (UIButton sender) =>
        {
            gameManager.SoundOnOff(true);
            SetSoundButton();
        };


        // This call comes only after both sound buttons are created, because it sets hidden on
        // both.
        SetSoundButton();

        moreGamesButton = UIButton.create(gameManager.mainMenuToolkit, "MoreGames.png", "MoreGames1.png", 0, 0);
        moreGamesButton.setSize(moreGamesButton.width * gameManager.uiScale.x, moreGamesButton.height * gameManager.uiScale.y);
        // A top fraction of 2 starts the more-games button two screen heights down, below the
        // visible area.
        moreGamesButton.positionFromTopLeft(2f, 0.65f);
        moreGamesButton.onTouchUpInside += (UIButton sender) =>
        {
            gameManager.OpenAdsLinks();
        };
        moreGamesButton.touchDownSound = gameManager.buttonSound;

        gameManager.StartCoroutine(AnimateUI(0.2f, Easing.Linear.easeIn));
    }

    public override void Update()
    { }

    public override void FixedUpdate()
    { }

    public override void SlowUpdate()
    { }

    public override void OnGUI()
    { }

    public override void Exit()
    {
        // Stopping the coroutine first keeps AnimateUI from adding tweens to destroyed buttons;
        // this also halts any other coroutine on gameManager.
        gameManager.StopAllCoroutines();
        for (int x = 0; x < buttonAnimations.Count; x++)
        {
            buttonAnimations[x].stop();
        }
        buttonAnimations.Clear();

        soundButton.destroy();
        moreGamesButton.destroy();

        backgroundSprite.destroy();
        logoSprite.destroy();

        playButton.destroy();
        exitButton.destroy();

        soundoffButton.destroy();
    }
}
