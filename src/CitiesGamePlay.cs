using UnityEngine;
using System.Collections;

/// <summary>
/// A game state that shows the Cities level list as a grid of fifteen buttons. Each button reads a
/// stored flag for its level to choose between a finished look and a numbered look. Touch events
/// drive everything: a level tap sets IsLoading and starts a delayed switch to the GamePlay state,
/// the top games button shows ads, and the back button returns to the Levels state. Init builds the
/// screen, and Exit stops pending switches and destroys every element.
/// </summary>
public class CitiesGamePlay : GameState {
    /// <summary>
    /// One button per level, numbered the same as the level and its stored flag key. ScreenOne
    /// assigns each of them in both branches, so all fifteen are non-null once Init has run.
    /// </summary>
    private UIButton btn1, btn2, btn3, btn4, btn5,
                    btn6, btn7, btn8, btn9, btn10,
                    btn11, btn12, btn13, btn14, btn15;
    private UIButton backButton;
    private UIButton topGameBtn;
    private UISprite backgroundSprite;

    private Screens activeScreen;
    enum Screens {
        One,
        Two,
        Three,
        Count
    }
    /// <summary>
    /// A new instance is made on every ScreenOne call, using the englishFont atlas from the game
    /// manager's font toolkit.
    /// </summary>
    UIText textManager;
    /// <summary>
    /// Number labels for unfinished levels only. A label stays null when its level's flag is 1,
    /// which is why DestroyAll checks each one before destroying it.
    /// </summary>
    UITextInstance text1, text2, text3, text4, text5, text6, text7, text8,
                   text9, text10, text11, text12, text13, text14, text15;

    private bool isLoadingDone;
    /// <summary>
    /// Only stores the manager here. No UI is built until the state machine calls Init.
    /// </summary>
    public CitiesGamePlay(GameManager gameManager) {
        this.gameManager = gameManager;
    }

    /// <summary>
    /// Runs on gameManager, a MonoBehaviour, because this class cannot start coroutines itself. The
    /// name passed on takes the form "Cities/" plus the level number, e.g. "Cities/7".
    /// </summary>
    IEnumerator ChangeState(string name) {
        // Each tap starts a new coroutine; the first to end changes state, and Exit then stops the
        // others.
        yield return new WaitForSeconds (0.5f);
        // Hands the level path to the GamePlay state as its second argument after the half-second
        // wait.
        gameManager.ChangeState (GameManager.State.GamePlay, name);
    }

    /// <summary>
    /// Builds the fifteen level buttons plus the top games button, in three rows of five. Level N
    /// goes in row (N-1)/5 and column (N-1)%5. Rows sit at 0.15, 0.35 and 0.56 from the top, and
    /// columns at about 0.08, 0.2575, 0.435, 0.6125 and 0.79 from the left. For example, level 8
    /// gives row 1 and column 2, so it is placed at (0.35, 0.435).
    /// </summary>
    void ScreenOne() {
        // Made before any label is added, because each unfinished level's label is an instance
        // from this manager.
        textManager = new UIText(gameManager.fontToolKit, "englishFont", "englishFont.png");
		// A stored value of 1 marks the level as finished. That shows the "12.png" sprite with no
		// number on it. Any other value, including whatever the manager returns for an unset key,
		// takes the else branch with "10.png" and a number label.
		if (gameManager.GetPlayerPrefsInfo("Cities1") == 1) {
            //CompleteImage
			btn1 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			// Both branches use the same position, so a finished level keeps its place in the
			// grid.
			btn1.positionFromTopLeft(0.15f, 0.08f);
			// Must come after create, because it reads the sprite's own width and height and
			// multiplies them by the UI scale on each axis.
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
		} else {
			btn1 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn1.positionFromTopLeft (0.15f, 0.08f);
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
            // Label text is the level number, and its scale follows the horizontal UI scale so it
            // grows with the button.
            text1 = textManager.addTextInstance("1", 0f, 0f, 1f * gameManager.uiScale.x);
            // Parented to the button, then offset from its left edge. A single digit uses 0.3, and
            // the two-digit labels for levels 10 to 15 use 0.1 to make room for the wider text.
            text1.parentUIObject = btn1;
            text1.positionFromLeft(0.3f);
		}
		// The lambda captures the literal path, so each button always opens its own level.
		// IsLoading is set before the coroutine starts, so it is already true during the
		// half-second wait.
		btn1.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Cities/1"));
		};
		// Assigned per button. Every button in this state uses the same manager-supplied sound.
		btn1.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities2") == 1) {
            //CompleteImage
			btn2 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn2.positionFromTopLeft(0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
		} else {
			btn2 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn2.positionFromTopLeft (0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
            text2 = textManager.addTextInstance("2", 0f, 0f, 1f * gameManager.uiScale.x);
            text2.parentUIObject = btn2;
            text2.positionFromLeft(0.3f);
		}
		btn2.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities3") == 1) {
            //CompleteImage
			btn3 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn3.positionFromTopLeft(0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
		} else {
			btn3 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn3.positionFromTopLeft (0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
            text3 = textManager.addTextInstance("3", 0f, 0f, 1f * gameManager.uiScale.x);
            text3.parentUIObject = btn3;
            text3.positionFromLeft(0.3f);
		}
		btn3.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities4") == 1) {
            //CompleteImage
			btn4 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn4.positionFromTopLeft(0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
		} else {
			btn4 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn4.positionFromTopLeft (0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
            text4 = textManager.addTextInstance("4", 0f, 0f, 1f * gameManager.uiScale.x);
            text4.parentUIObject = btn4;
            text4.positionFromLeft(0.3f);
		}
		btn4.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities5") == 1) {
            //CompleteImage
			btn5 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn5.positionFromTopLeft(0.15f, 0.79f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
		} else {
			btn5 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn5.positionFromTopLeft (0.15f, 0.79f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
            text5 = textManager.addTextInstance("5", 0f, 0f, 1f * gameManager.uiScale.x);
            text5.parentUIObject = btn5;
            text5.positionFromLeft(0.3f);
		}
		btn5.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities6") == 1) {
            //CompleteImage
			btn6 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			// Second row starts here: levels 6 to 10 share the 0.35 top offset and reuse the first
			// row's column offsets.
			btn6.positionFromTopLeft(0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
		} else {
			btn6 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn6.positionFromTopLeft (0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
            text6 = textManager.addTextInstance("6", 0f, 0f, 1f * gameManager.uiScale.x);
            text6.parentUIObject = btn6;
            text6.positionFromLeft(0.3f);
		}
		btn6.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/6"));
		};
		btn6.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities7") == 1) {
            //CompleteImage
			btn7 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn7.positionFromTopLeft(0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
		} else {
			btn7 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn7.positionFromTopLeft (0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
            text7 = textManager.addTextInstance("7", 0f, 0f, 1f * gameManager.uiScale.x);
            text7.parentUIObject = btn7;
            text7.positionFromLeft(0.3f);
		}
		btn7.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/7"));
		};
		btn7.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities8") == 1) {
            //CompleteImage
			btn8 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn8.positionFromTopLeft(0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
		} else {
			btn8 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn8.positionFromTopLeft (0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
            text8 = textManager.addTextInstance("8", 0f, 0f, 1f * gameManager.uiScale.x);
            text8.parentUIObject = btn8;
            text8.positionFromLeft(0.3f);
		}
		btn8.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/8"));
		};
		btn8.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities9") == 1) {
            //CompleteImage
			btn9 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn9.positionFromTopLeft(0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
		} else {
			btn9 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn9.positionFromTopLeft (0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
            text9 = textManager.addTextInstance("9", 0f, 0f, 1f * gameManager.uiScale.x);
            text9.parentUIObject = btn9;
            text9.positionFromLeft(0.3f);
		}
		// Here the sound is set before the handler, while other buttons do the reverse. Both are
		// in place before any touch can arrive, so the order has no effect.
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/9"));
		};

		if (gameManager.GetPlayerPrefsInfo ("Cities10") == 1) {
            //CompleteImage
			btn10 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn10.positionFromTopLeft(0.35f, 0.79f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
		} else {
			btn10 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn10.positionFromTopLeft (0.35f, 0.79f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
            // The first two-digit label, so the offset inside the button drops from 0.3 to 0.1, as
            // for levels 11 to 15.
            text10 = textManager.addTextInstance("10", 0f, 0f, 1f * gameManager.uiScale.x);
            text10.parentUIObject = btn10;
            text10.positionFromLeft(0.1f);
		}
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/10"));
		};

		if (gameManager.GetPlayerPrefsInfo ("Cities11") == 1) {
            //CompleteImage
			btn11 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			// Third row starts here: levels 11 to 15 use the 0.56 top offset.
			btn11.positionFromTopLeft(0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
		} else {
			btn11 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn11.positionFromTopLeft (0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
            text11 = textManager.addTextInstance("11", 0f, 0f, 1f * gameManager.uiScale.x);
            text11.parentUIObject = btn11;
            text11.positionFromLeft(0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/11"));
		};

		if (gameManager.GetPlayerPrefsInfo ("Cities12") == 1) {
            //CompleteImage
			btn12 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn12.positionFromTopLeft(0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
		} else {
			btn12 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn12.positionFromTopLeft (0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
            text12 = textManager.addTextInstance("12", 0f, 0f, 1f * gameManager.uiScale.x);
            text12.parentUIObject = btn12;
            text12.positionFromLeft(0.1f);
		}
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/12"));
		};

		if (gameManager.GetPlayerPrefsInfo ("Cities13") == 1) {
            //CompleteImage
			btn13 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn13.positionFromTopLeft(0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
		} else {
			btn13 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn13.positionFromTopLeft (0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
            text13 = textManager.addTextInstance("13", 0f, 0f, 1f * gameManager.uiScale.x);
            text13.parentUIObject = btn13;
            text13.positionFromLeft(0.1f);
		}
		btn13.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/13"));
		};
		btn13.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities14") == 1) {
            //CompleteImage
			btn14 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn14.positionFromTopLeft(0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
		} else {
			btn14 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn14.positionFromTopLeft (0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
            text14 = textManager.addTextInstance("14", 0f, 0f, 1f * gameManager.uiScale.x);
            text14.parentUIObject = btn14;
            text14.positionFromLeft(0.1f);
		}
		btn14.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo ("Cities15") == 1) {
            //CompleteImage
			btn15 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn15.positionFromTopLeft(0.56f, 0.79f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
		} else {
			btn15 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png");
			btn15.positionFromTopLeft (0.56f, 0.79f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
            text15 = textManager.addTextInstance("15", 0f, 0f, 1f * gameManager.uiScale.x);
            text15.parentUIObject = btn15;
            text15.positionFromLeft(0.1f);
		}
		btn15.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState("Cities/15"));
		};
		btn15.touchDownSound = gameManager.buttonSound;

		// Uses different sprites for normal and pressed states, unlike the level buttons. Its tap
		// only asks the manager for a full-screen ad and does not change state or set IsLoading.
		topGameBtn = UIButton.create (gameManager.mainMenuToolkit, "TopGames.png", "TopGames1.png");
		topGameBtn.positionFromTopLeft (0.71f, 0.7f);
		topGameBtn.setSize (topGameBtn.width * gameManager.uiScale.x, topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		topGameBtn.onTouchUpInside += (sender) => {
			gameManager.ShowFullScreenAds ();
		};
    }

    /// <summary>
    /// Must run only after Init, because every button and both Init elements are dereferenced
    /// without a null check. Exit is the one caller shown, so each Init must be followed by exactly
    /// one Exit.
    /// </summary>
    private void DestroyAll() {
		// No null checks are needed for the fifteen level buttons, since both branches in
		// ScreenOne create each of them.
		btn1.destroy ();
		btn2.destroy ();
		btn3.destroy ();
		btn4.destroy ();
		btn5.destroy ();
		btn6.destroy ();
		btn7.destroy ();
		btn8.destroy ();
		btn9.destroy ();
		btn10.destroy ();
		btn11.destroy ();
		btn12.destroy ();
		btn13.destroy ();
		btn14.destroy ();
		btn15.destroy ();
		topGameBtn.destroy ();
        // Each label exists only if its level was unfinished when ScreenOne ran, so a missing
        // label is skipped rather than dereferenced.
        if(text1!=null) 
            text1.destroy();
        if (text2 != null)
            text2.destroy();
        if (text3 != null)
            text3.destroy();
        if (text4 != null)
            text4.destroy();
        if (text5 != null)
            text5.destroy();
         if (text6 != null)
            text6.destroy();
        if (text7 != null)
            text7.destroy();
        if (text8 != null)
            text8.destroy();
        if (text9 != null)
            text9.destroy();
        if (text10 != null)
            text10.destroy();
        if (text11 != null)
            text11.destroy();
        if (text12 != null)
            text12.destroy();
        if (text13 != null)
            text13.destroy();
        if (text14 != null)
            text14.destroy();
        if (text15 != null)
            text15.destroy();
        // Cleared, so that a label is not destroyed again once its level is finished and ScreenOne makes none.
        text1 = text2 = text3 = text4 = text5 = text6 = text7 = text8 = text9 = text10 = text11 = text12 = text13 = text14 = text15 = null;
		// These two come from Init rather than ScreenOne, so they are destroyed last, after the
		// grid.
		backgroundSprite.destroy ();
        backButton.destroy();
    }

    /// <summary>
    /// Sets up the parts shared by any screen first: background, then back button. It then builds
    /// the level grid. Calling it again without Exit would create a second set of elements and drop
    /// references to the first.
    /// </summary>
    public override void Init() {
        activeScreen = Screens.One;
        // Full-screen background at depth 3. It is sized to the current Screen dimensions rather
        // than the UI scale, so it fills the display whatever its aspect ratio.
        backgroundSprite = gameManager.mainMenuToolkit.addSprite(
            "Wood_Floors_by_texartist.jpg", 0, 0, 3);
        backgroundSprite.setSize(Screen.width, Screen.height);
        backgroundSprite.positionFromTopLeft(0f, 0f);
        // Sized by the UI scale like the level buttons and pinned to the top-left corner.
        backButton = UIButton.create(gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn.png");
        backButton.setSize (backButton.width * gameManager.uiScale.x, backButton.height * gameManager.uiScale.y);
		backButton.touchDownSound = gameManager.buttonSound;
        backButton.positionFromTopLeft(0f, 0f);
        backButton.onTouchUpInside += (sender) => {
			// Goes back to the level-list state at once, with no delay, unlike the level buttons,
			// and clears the IsLoading that a level tap may have set.
			gameManager.IsLoading = false;
			gameManager.ChangeState(GameManager.State.Levels);
		};
        // Runs after the background and back button exist, and each level button needs the
        // textManager that it creates first.
        ScreenOne();
    }

	/// <summary>
	/// Empty because this state has no per-frame work. All changes come from the button touch
	/// handlers.
	/// </summary>
	public override void Update () {}
    public override void FixedUpdate() { }
    public override void SlowUpdate() { }
    public override void OnGUI() { }
    /// <summary>
    /// The only teardown path, so every element made in Init and ScreenOne must also be destroyed
    /// in DestroyAll.
    /// </summary>
    public override void Exit() {
        // Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
        // and none opens after back.
        gameManager.StopAllCoroutines();
        // Runs after the coroutines are stopped, so no delayed state change can fire once the UI
        // is gone.
        DestroyAll();
    }
}
