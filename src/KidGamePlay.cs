/*
 * Builds a level-select screen for fifteen kid levels as a GameState driven by gameManager. Init
 * lays a wood-floor background and a back button, then ScreenOne builds the level grid and an ad
 * button. Each level button's sprite and label depend on the saved "KidsN" value read through
 * gameManager. A level tap sets gameManager.IsLoading and, half a second later through the
 * ChangeState coroutine, switches gameManager to GamePlay with a "Kids/N" name. Exit cancels any
 * pending switch and then DestroyAll removes every UI object this state made. The update and GUI
 * overrides do nothing, so all behaviour comes from button handlers.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// A state object with no per-frame logic: its whole lifetime is Init building the UI, button
/// handlers reacting to taps, and Exit tearing the UI down.
/// </summary>
public class KidGamePlay : GameState {
	
	/// <summary>
	/// One button per level, btn1 for level 1 up to btn15 for level 15. Each is created in
	/// ScreenOne and destroyed without a null check in DestroyAll, so ScreenOne must have run
	/// before Exit.
	/// </summary>
	UIButton btn1;
	UIButton btn2;
	UIButton btn3;
	UIButton btn4;
    UIButton btn5;
    UIButton btn6;
    UIButton btn7;
    UIButton btn8;
    UIButton btn9;
    UIButton btn10;
    UIButton btn11;
    UIButton btn12;
    UIButton btn13;
    UIButton btn14;
    UIButton btn15;

    /// <summary>
    /// Made in Init rather than ScreenOne and destroyed at the end of DestroyAll.
    /// </summary>
    UIButton backButton;
    UIButton topGameBtn;
    UISprite backgroundSprite;
	/// <summary>
	/// Count is the number of real values, 3. Only One is assigned in the code shown.
	/// </summary>
	enum Screens{One,Two,Three,Count};
	Screens activeScreen;
    /// <summary>
    /// Recreated on every ScreenOne call from gameManager.fontToolKit and the "englishFont" assets.
    /// The number labels below are added to it.
    /// </summary>
    UIText textManager;
    /// <summary>
    /// Number labels, one per level, each parented to the button of the same number. A label stays
    /// null when that level's saved value is 1.
    /// </summary>
    UITextInstance text1;
    UITextInstance text2;
    UITextInstance text3;
    UITextInstance text4;
    UITextInstance text5;
    UITextInstance text6;
    UITextInstance text7;
    UITextInstance text8;
    UITextInstance text9;
    UITextInstance text10;
    UITextInstance text11;
    UITextInstance text12;
    UITextInstance text13;
    UITextInstance text14;
    UITextInstance text15;
    bool isLoadingDone = false;
    /// <summary>
    /// Stores the manager only. No UI is created until Init, so the fields stay null until then.
    /// </summary>
    public KidGamePlay(GameManager gameManager) {
		this.gameManager = gameManager;
		
	}

	/// <summary>
	/// Waits 0.5 seconds of scaled game time, then asks gameManager to enter GamePlay with the
	/// given name, such as "Kids/4". This private ChangeState is a different method from
	/// gameManager.ChangeState, which it calls. It runs on gameManager, so Exit's StopAllCoroutines
	/// can cancel it while it waits.
	/// </summary>
	IEnumerator ChangeState(string name){
		yield return new WaitForSeconds (0.5f);
		gameManager.ChangeState (GameManager.State.GamePlay, name);
	}

	/// <summary>
	/// Lays the fifteen level buttons out as three rows of five. The first positionFromTopLeft
	/// argument is shared by each group of five, with rows at 0.15, 0.35 and 0.56. The second sets
	/// the column at 0.08, 0.2575, 0.435, 0.6125 and 0.79 (0.257 for level 12). For example, level
	/// 8 sits at (0.35, 0.435): second row, third column.
	/// </summary>
	void ScreenOne(){

        // A new UIText is made on each call. Labels from an earlier call are gone by then, because
        // DestroyAll destroys them and nulls their fields.
        textManager = new UIText(gameManager.fontToolKit, "englishFont", "englishFont.png");

        // Only a saved value of exactly 1 picks the "12.png" sprite with no label. Any other
        // value, 0 or otherwise, picks "10.png" and adds the level number as a label.
        if (gameManager.GetPlayerPrefsInfo ("Kids1") == 1) {
			btn1 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn1.positionFromTopLeft (0.15f, 0.08f);
            // setSize reads the sprite's native width and height, so it must follow create. It
            // multiplies each axis by its own uiScale component, e.g. a 100-by-80 sprite with
            // uiScale (1.5, 1.2) becomes 150 by 96.
            btn1.setSize(btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
        } else {
			btn1 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn1.positionFromTopLeft (0.15f, 0.08f);
            btn1.setSize(btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
            // The label only exists for unfinished levels, so text1 can stay null. DestroyAll
            // checks each label for null for this reason.
            text1 = textManager.addTextInstance("1", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            // The parent is assigned before positionFromLeft, so the label is placed relative to
            // and moves with its button. The text scale is 1 times uiScale.x, tying label size to
            // horizontal scaling only.
            text1.parentUIObject = btn1;
            text1.positionFromLeft(0.3f);
        }
      

     
        // IsLoading is set before the delayed switch starts. The coroutine runs on gameManager
        // because this state is not a MonoBehaviour and cannot start coroutines itself. A second
        // tap during the half-second delay starts a second switch, which Exit stops.
        btn1.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/1"));
        };

        // The sound plays on touch down, while the level switch waits for a release inside the
        // button. A press dragged off the button gives sound but no switch.
        btn1.touchDownSound = gameManager.buttonSound;

        // Second Level

        if (gameManager.GetPlayerPrefsInfo ("Kids2") == 1) {
            btn2 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn2.positionFromTopLeft(0.15f, 0.2575f);
            btn2.setSize(btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
        } else {
            btn2 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn2.positionFromTopLeft(0.15f, 0.2575f);
            btn2.setSize(btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
            text2 = textManager.addTextInstance("2", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text2.parentUIObject = btn2;
            text2.positionFromLeft(0.3f);
        }



        // Each handler captures its own literal level name. Tapping btn2 sets IsLoading, and 0.5 s
        // later gameManager receives GamePlay with "Kids/2".
        btn2.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/2"));
        };

        btn2.touchDownSound = gameManager.buttonSound;

        // third Level

        if (gameManager.GetPlayerPrefsInfo ("Kids3") == 1) {
            btn3 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn3.positionFromTopLeft(0.15f, 0.435f);
            btn3.setSize(btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
        } else {
            btn3 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn3.positionFromTopLeft(0.15f, 0.435f);
            btn3.setSize(btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
            text3 = textManager.addTextInstance("3", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text3.parentUIObject = btn3;
            text3.positionFromLeft(0.3f);
        }



        btn3.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/3"));
        };

        btn3.touchDownSound = gameManager.buttonSound;
        // 4th level

        if (gameManager.GetPlayerPrefsInfo("Kids4") == 1)
        {
            btn4 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn4.positionFromTopLeft(0.15f, 0.6125f);
            btn4.setSize(btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
        }
        else {
            // Locked and unlocked branches differ only in the sprite and the label. Position and
            // scaling are repeated in both, so a layout change must be made twice per level.
            btn4 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn4.positionFromTopLeft(0.15f, 0.6125f);
            btn4.setSize(btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
            text4 = textManager.addTextInstance("4", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text4.parentUIObject = btn4;
            text4.positionFromLeft(0.3f);
        }



        btn4.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/4"));
        };


        btn4.touchDownSound = gameManager.buttonSound;

        // 5th level

        if (gameManager.GetPlayerPrefsInfo("Kids5") == 1)
        {
            btn5 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn5.positionFromTopLeft(0.15f, 0.79f);
            btn5.setSize(btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
        }
        else {
            btn5 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn5.positionFromTopLeft(0.15f, 0.79f);
            btn5.setSize(btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
            text5 = textManager.addTextInstance("5", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text5.parentUIObject = btn5;
            text5.positionFromLeft(0.3f);
        }

        btn5.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/5"));
        };

        btn5.touchDownSound = gameManager.buttonSound;

        // 6th level

        if (gameManager.GetPlayerPrefsInfo("Kids6") == 1)
        {
            btn6 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn6.positionFromTopLeft(0.35f, 0.08f);
            btn6.setSize(btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
        }
        else {
            btn6 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn6.positionFromTopLeft(0.35f, 0.08f);
            btn6.setSize(btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
            text6 = textManager.addTextInstance("6", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text6.parentUIObject = btn6;
            // This label uses a left offset of 0.31, while the other single-digit labels use 0.3.
            text6.positionFromLeft(0.31f);
        }

        btn6.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/6"));
        };

        btn6.touchDownSound = gameManager.buttonSound;

        // 7th level

        if (gameManager.GetPlayerPrefsInfo("Kids7") == 1)
        {
            btn7 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn7.positionFromTopLeft(0.35f, 0.2575f);
            btn7.setSize(btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
        }
        else {
            btn7 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn7.positionFromTopLeft(0.35f, 0.2575f);
            btn7.setSize(btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
            text7 = textManager.addTextInstance("7", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text7.parentUIObject = btn7;
            text7.positionFromLeft(0.3f);
        }

        btn7.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/7"));
        };

        btn7.touchDownSound = gameManager.buttonSound;


        // 8th level

        if (gameManager.GetPlayerPrefsInfo("Kids8") == 1)
        {
            btn8 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn8.positionFromTopLeft(0.35f, 0.435f);
            btn8.setSize(btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
        }
        else {
            btn8 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn8.positionFromTopLeft(0.35f, 0.435f);
            btn8.setSize(btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
            text8 = textManager.addTextInstance("8", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text8.parentUIObject = btn8;
            text8.positionFromLeft(0.3f);
        }

        btn8.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/8"));
        };

        btn8.touchDownSound = gameManager.buttonSound;



        // 9th level

        if (gameManager.GetPlayerPrefsInfo("Kids9") == 1)
        {
            btn9 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn9.positionFromTopLeft(0.35f, 0.6125f);
            btn9.setSize(btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
        }
        else {
            btn9 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn9.positionFromTopLeft(0.35f, 0.6125f);
            btn9.setSize(btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
            text9 = textManager.addTextInstance("9", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text9.parentUIObject = btn9;
            text9.positionFromLeft(0.3f);
        }

        // From level 9 on, the sound is assigned before the handler. The order has no effect,
        // since both are plain assignments to the same button.
        btn9.touchDownSound = gameManager.buttonSound;

        btn9.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/9"));
        };

        // 10th Level
        if (gameManager.GetPlayerPrefsInfo("Kids10") == 1)
        {
            btn10 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn10.positionFromTopLeft(0.35f, 0.79f);
            btn10.setSize(btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
        }
        else {
            btn10 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn10.positionFromTopLeft(0.35f, 0.79f);
            btn10.setSize(btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
            text10 = textManager.addTextInstance("10", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text10.parentUIObject = btn10;
            // The labels for 10, 12, 13, 14 and 15 use a left offset of 0.1. The label for 11
            // keeps 0.3 like the single digits.
            text10.positionFromLeft(0.1f);
        }

        btn10.touchDownSound = gameManager.buttonSound;

        btn10.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/10"));
        };

        // 11th level
        if (gameManager.GetPlayerPrefsInfo("Kids11") == 1)
        {
            btn11 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn11.positionFromTopLeft(0.56f, 0.08f);
            btn11.setSize(btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
        }
        else {
            btn11 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn11.positionFromTopLeft(0.56f, 0.08f);
            btn11.setSize(btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
            text11 = textManager.addTextInstance("11", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text11.parentUIObject = btn11;
            text11.positionFromLeft(0.3f);
        }

        btn11.touchDownSound = gameManager.buttonSound;

        btn11.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/11"));
        };

        // 12th level
        if (gameManager.GetPlayerPrefsInfo("Kids12") == 1)
        {
            btn12 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn12.positionFromTopLeft(0.56f, 0.257f);
            btn12.setSize(btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
        }
        else {
            btn12 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn12.positionFromTopLeft(0.56f, 0.257f);
            btn12.setSize(btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
            text12 = textManager.addTextInstance("12", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text12.parentUIObject = btn12;
            text12.positionFromLeft(0.1f);
        }

        btn12.touchDownSound = gameManager.buttonSound;


        btn12.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/12"));
        };

        // 13th level
        if (gameManager.GetPlayerPrefsInfo("Kids13") == 1)
        {
            btn13 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn13.positionFromTopLeft(0.56f, 0.435f);
            btn13.setSize(btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
        }
        else {
            btn13 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn13.positionFromTopLeft(0.56f, 0.435f);
            btn13.setSize(btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
            text13 = textManager.addTextInstance("13", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text13.parentUIObject = btn13;
            text13.positionFromLeft(0.1f);
        }

        btn13.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/13"));
        };

        btn13.touchDownSound = gameManager.buttonSound;

        // 14th level
        if (gameManager.GetPlayerPrefsInfo("Kids14") == 1)
        {
            btn14 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn14.positionFromTopLeft(0.56f, 0.6125f);
            btn14.setSize(btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
        }
        else {
            btn14 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn14.positionFromTopLeft(0.56f, 0.6125f);
            btn14.setSize(btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
            text14 = textManager.addTextInstance("14", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text14.parentUIObject = btn14;
            text14.positionFromLeft(0.1f);
        }

        btn14.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/14"));
        };

        btn14.touchDownSound = gameManager.buttonSound;

        // 15th level
        if (gameManager.GetPlayerPrefsInfo("Kids15") == 1)
        {
            btn15 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
            btn15.positionFromTopLeft(0.56f, 0.79f);
            btn15.setSize(btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
        }
        else {
            btn15 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
            btn15.positionFromTopLeft(0.56f, 0.79f);
            btn15.setSize(btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
            text15 = textManager.addTextInstance("15", 0f, 00f, 1f * gameManager.uiScale.x, 2);
            text15.parentUIObject = btn15;
            text15.positionFromLeft(0.1f);
        }
        btn15.touchDownSound = gameManager.buttonSound;

        btn15.onTouchUpInside += (sender) => {
            gameManager.IsLoading = true;
            gameManager.StartCoroutine(ChangeState("Kids/15"));
        };

        // Unlike the level buttons, this one uses different normal and pressed sprites,
        // "TopGames.png" and "TopGames1.png". It sits near the lower right at (0.71, 0.7).
        topGameBtn = UIButton.create(gameManager.mainMenuToolkit, "TopGames.png", "TopGames1.png", 0, 0);
        topGameBtn.positionFromTopLeft(0.71f, 0.7f);
        topGameBtn.setSize(topGameBtn.width * gameManager.uiScale.x, topGameBtn.height * gameManager.uiScale.y);
        topGameBtn.touchDownSound = gameManager.buttonSound;

        // Shows an ad straight away, with no delay, no state change and no change to IsLoading, so
        // the player stays on this screen.
        topGameBtn.onTouchUpInside += (sender) => {
            gameManager.ShowFullScreenAds();
        };
    }

	

	/// <summary>
	/// Tears down everything Init and ScreenOne created. The sixteen buttons are destroyed
	/// unconditionally, while each label is checked for null first.
	/// </summary>
	void DestroyAll(){
        btn1.destroy();
		btn2.destroy();
		btn3.destroy();
		btn4.destroy();
        btn5.destroy();
        btn6.destroy();
        btn7.destroy();
        btn8.destroy();
        btn9.destroy();
        btn10.destroy();
        btn11.destroy();
        btn12.destroy();
        btn13.destroy();
        btn14.destroy();
        btn15.destroy();
        topGameBtn.destroy();
        if (text1 != null)
        {
            text1.destroy();
        }
        if (text2 != null)
        {
            text2.destroy();
        }
        if (text3 != null)
        {
            text3.destroy();
        }
        if (text4 != null)
        {
            text4.destroy();
        }
        if (text5 != null)
        {
            text5.destroy();
        }
        if (text6 != null)
        {
            text6.destroy();
        }
        if (text7 != null)
        {
            text7.destroy();
        }
        if (text8 != null)
        {
            text8.destroy();
        }
        if (text9 != null)
        {
            text9.destroy();
        }
        if (text10 != null)
        {
            text10.destroy();
        }
        if (text11 != null)
        {
            text11.destroy();
        }
        if (text12 != null)
        {
            text12.destroy();
        }
        if (text13 != null)
        {
            text13.destroy();
        }
        if (text14 != null)
        {
            text14.destroy();
        }
        if (text15 != null)
        {
            text15.destroy();
        }
        // Cleared, so that a label is not destroyed again once its level is finished and ScreenOne makes none.
        text1 = text2 = text3 = text4 = text5 = text6 = text7 = text8 = text9 = text10 = text11 = text12 = text13 = text14 = text15 = null;

        // The background and back button come from Init, so they go last, after the objects
        // ScreenOne made.
        backgroundSprite.destroy ();
		backButton.destroy ();
	}
	
	/// <summary>
	/// Init must run before Exit, because DestroyAll assumes every button, the background and the
	/// back button exist. activeScreen is set here but not read anywhere in this class.
	/// </summary>
	public override void Init(){
		// Init is the only caller of ScreenOne shown here, so the whole screen is rebuilt each
		// time this state is entered.
		activeScreen = Screens.One;

		// adding background
        backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_sampleartist.jpg" , 0, 0, 3);
		// Stretched to the full screen size in pixels and not multiplied by uiScale, unlike the
		// buttons. This keeps it covering the screen at any resolution.
		backgroundSprite.setSize (Screen.width,Screen.height);
		backgroundSprite.positionFromTopLeft (0, 0);
		
		
		
		
		// The same image is used for the normal and pressed states. The button is scaled like the
		// level buttons and pinned to the top-left corner at (0, 0).
		backButton = UIButton.create (gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn.png", 0, 0);
        backButton.setSize(backButton.width * gameManager.uiScale.x, backButton.height * gameManager.uiScale.y);
        backButton.touchDownSound = gameManager.buttonSound;
        backButton.positionFromTopLeft (0,0);
		backButton.onTouchUpInside += (sender) =>{
		
			// Goes back to level selection straight away, without the half-second delay used by the
			// level buttons, and clears the IsLoading flag that they set.
			gameManager.IsLoading = false;
			// Because this call is immediate, a level switch still waiting in ChangeState would
			// fire later unless Exit stops it.
			gameManager.ChangeState(GameManager.State.Levels);
		};
		// Called last, so the level grid and ad button are built after the background and back
		// button already exist.
		ScreenOne ();
		
	}
	
	/// <summary>
	/// Empty: taps are handled through button events, so no per-frame polling is needed.
	/// </summary>
	public override void Update(){ 
		
		
		
		
		
	}
	
	
	
	/// <summary>
	/// Empty, like SlowUpdate and OnGUI below; the overrides are present only to fulfil the
	/// GameState contract.
	/// </summary>
	public override void  FixedUpdate(){
		
	}
	
	public override void SlowUpdate(){
		
	}
	
	
	public override void OnGUI(){
		
	}
	/// <summary>
	/// Stopping coroutines must come before DestroyAll so that no delayed switch runs after the UI
	/// is gone. StopAllCoroutines on gameManager halts every coroutine running on that behaviour,
	/// not only those started here.
	/// </summary>
	public override void Exit(){
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
		DestroyAll();
	}
	
	
	
}
