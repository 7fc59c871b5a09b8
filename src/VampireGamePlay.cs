/*
 * Builds the level-select screen for the Vampires pack: a full-screen background, a back button,
 * fifteen level buttons in a three-by-five grid, and a button that shows a full-screen ad. Init
 * creates the background and back button, then calls ScreenOne, which reads a stored value for
 * each level to choose that button's image and whether it gets a number label. Tapping a level
 * sets the game manager's loading flag and starts a coroutine that switches to the gameplay state
 * with that level's path half a second later. Exit stops pending coroutines, then DestroyAll tears
 * down every widget that Init and ScreenOne made, so both must have run first.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The gameManager field used throughout is inherited from GameState and set by the constructor;
/// this state has no per-frame logic of its own.
/// </summary>
public class VampireGamePlay : GameState 
{
	/// <summary>
	/// btn1 to btn15 hold levels one to fifteen in reading order. ScreenOne assigns each of them in
	/// both branches, and DestroyAll relies on that when it destroys them without null checks.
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
	
	UIButton backButton;
	UIButton topGameBtn;
	/// <summary>
	/// Created in Init rather than ScreenOne, but destroyed together with the grid in DestroyAll.
	/// </summary>
	UISprite backgroundSprite;

	private enum Screens 
	{
		One,
		Two,
		Three,
		Count
	}
	/// <summary>
	/// Init sets this to One before building the grid.
	/// </summary>
	private Screens activeScreen;

	/// <summary>
	/// Recreated on each ScreenOne call. Every number label is added through it, and it draws from
	/// the game manager's font toolkit, not the menu toolkit the buttons use.
	/// </summary>
	UIText textManager;
	/// <summary>
	/// Each label exists only when its level's stored value is not 1, so any of these may stay
	/// null. This is why DestroyAll checks each one before destroying it.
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

	bool isLoadingDone;

	/// <summary>
	/// Only stores the manager; no widgets exist until Init runs.
	/// </summary>
	public VampireGamePlay(GameManager gameManager)
	{
		this.gameManager = gameManager;
	}

	/// <summary>
	/// Waits half a second of scaled game time before switching to the gameplay state with the
	/// given level path. It runs on the game manager, and Exit stops it while it still waits.
	/// </summary>
	IEnumerator ChangeState(string name)
	{
		  // WaitForSeconds counts scaled time, so while the time scale is zero the switch stays
		  // pending.
		  yield return new WaitForSeconds(0.5f);
	      // The name is passed on unchanged, for example "Vampires/7" from the seventh button.
	      gameManager.ChangeState(GameManager.State.GamePlay, name);
	}

	void ScreenOne()
	{
		// A fresh UIText for this build of the grid; the fifteen labels below all come from it.
		textManager = new UIText(gameManager.fontToolKit, "englishFont","englishFont.png");

		// A stored value of exactly 1 selects the 12.png image with no label. Any other value
		// gives the 10.png image plus a number label.
		if(gameManager.GetPlayerPrefsInfo("Vampires1") == 1)
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			// Positions are fractions of the screen from the top and from the left. Rows sit at
			// 0.15, 0.35 and 0.56, and columns step by 0.1775 from 0.08 to 0.79, so button 7 lands
			// in row two, column two at (0.35, 0.2575).
			btn1.positionFromTopLeft(0.15f, 0.08f);
			// The size is the image's own width and height scaled per axis. For example, a 100 by
			// 80 image with uiScale (1.5, 1.2) becomes 150 by 96.
			btn1.setSize(btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
		}
		else
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn1.positionFromTopLeft(0.15f, 0.08f);
			btn1.setSize(btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);

			// The font scale follows only the horizontal uiScale. The label is created at 0, 0 and
			// then placed relative to btn1 by the next two lines.
			text1 = textManager.addTextInstance("1", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text1.parentUIObject = btn1;
			// A single digit starts 0.3 of the parent's width from its left edge.
			text1.positionFromLeft(0.3f);
		}
		// Each handler captures its own fixed path string, so the level opened never depends on
		// the sender argument.
		btn1.onTouchUpInside += delegate(UIButton sender) {
			// The loading flag is set at once on tap, while the state change itself is deferred by
			// the coroutine. A second tap inside the half-second window starts another coroutine,
			// because nothing here checks the flag first; Exit stops it.
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/1"));
		};
		// Played on touch down, while the level switch fires on touch up inside. A touch that is
		// released off the button therefore plays the sound without opening a level.
		btn1.touchDownSound = gameManager.buttonSound;

		// Buttons 2 to 15 repeat this pattern with their own key, position and level path. The
		// order in which the sound and the handler are attached varies between them, but the two
		// are set independently.
		if(gameManager.GetPlayerPrefsInfo("Vampires2") == 1)
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn2.positionFromTopLeft(0.15f, 0.2575f);
			btn2.setSize(btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
		}
		else
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn2.positionFromTopLeft(0.15f, 0.2575f);
			btn2.setSize(btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);

			text2 = textManager.addTextInstance("2", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text2.parentUIObject = btn2;
			text2.positionFromLeft(0.3f);
		}
		btn2.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Vampires3") == 1)
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn3.positionFromTopLeft(0.15f, 0.435f);
			btn3.setSize(btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
		}
		else
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn3.positionFromTopLeft(0.15f, 0.435f);
			btn3.setSize(btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);

			text3 = textManager.addTextInstance("3", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text3.parentUIObject = btn3;
			text3.positionFromLeft(0.3f);
		}
		btn3.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Vampires4") == 1)
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn4.positionFromTopLeft(0.15f, 0.6125f);
			btn4.setSize(btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
		}
		else
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn4.positionFromTopLeft(0.15f, 0.6125f);
			btn4.setSize(btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);

			text4 = textManager.addTextInstance("4", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text4.parentUIObject = btn4;
			text4.positionFromLeft(0.3f);
		}
		btn4.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Vampires5") == 1)
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn5.positionFromTopLeft(0.15f, 0.79f);
			btn5.setSize(btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
		}
		else
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn5.positionFromTopLeft(0.15f, 0.79f);
			btn5.setSize(btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);

			text5 = textManager.addTextInstance("5", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text5.parentUIObject = btn5;
			text5.positionFromLeft(0.3f);
		}
		btn5.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Vampires6") == 1)
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			// Second row, 0.35 from the top, reusing the five column offsets of the first row.
			btn6.positionFromTopLeft(0.35f, 0.08f);
			btn6.setSize(btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
		}
		else
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn6.positionFromTopLeft(0.35f, 0.08f);
			btn6.setSize(btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);

			text6 = textManager.addTextInstance("6", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text6.parentUIObject = btn6;
			text6.positionFromLeft(0.3f);
		}
		btn6.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/6"));
		};
		btn6.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Vampires7") == 1)
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn7.positionFromTopLeft(0.35f, 0.2575f);
			btn7.setSize(btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
		}
		else
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn7.positionFromTopLeft(0.35f, 0.2575f);
			btn7.setSize(btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);

			text7 = textManager.addTextInstance("7", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text7.parentUIObject = btn7;
			text7.positionFromLeft(0.3f);
		}
		btn7.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/7"));
		};
		btn7.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Vampires8") == 1)
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn8.positionFromTopLeft(0.35f, 0.435f);
			btn8.setSize(btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
		}
		else
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn8.positionFromTopLeft(0.35f, 0.435f);
			btn8.setSize(btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);

			text8 = textManager.addTextInstance("8", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text8.parentUIObject = btn8;
			text8.positionFromLeft(0.3f);
		}
		btn8.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/8"));
		};
		btn8.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Vampires9") == 1)
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn9.positionFromTopLeft(0.35f, 0.6125f);
			btn9.setSize(btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
		}
		else
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn9.positionFromTopLeft(0.35f, 0.6125f);
			btn9.setSize(btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);

			text9 = textManager.addTextInstance("9", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text9.parentUIObject = btn9;
			text9.positionFromLeft(0.3f);
		}
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/9"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Vampires10") == 1)
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn10.positionFromTopLeft(0.35f, 0.79f);
			btn10.setSize(btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
		}
		else
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn10.positionFromTopLeft(0.35f, 0.79f);
			btn10.setSize(btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);

			text10 = textManager.addTextInstance("10", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text10.parentUIObject = btn10;
			// Two-digit labels, 10 to 15, start at 0.1 of the button's width instead of 0.3, which
			// leaves room for the wider text.
			text10.positionFromLeft(0.1f);
		}
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/10"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Vampires11") == 1)
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			// Third row, 0.56 from the top, again with the same five columns.
			btn11.positionFromTopLeft(0.56f, 0.08f);
			btn11.setSize(btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
		}
		else
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn11.positionFromTopLeft(0.56f, 0.08f);
			btn11.setSize(btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);

			text11 = textManager.addTextInstance("11", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text11.parentUIObject = btn11;
			text11.positionFromLeft(0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/11"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Vampires12") == 1)
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn12.positionFromTopLeft(0.56f, 0.257f);
			btn12.setSize(btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
		}
		else
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn12.positionFromTopLeft(0.56f, 0.257f);
			btn12.setSize(btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);

			text12 = textManager.addTextInstance("12", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text12.parentUIObject = btn12;
			text12.positionFromLeft(0.1f);
		}
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;	
				gameManager.StartCoroutine(ChangeState("Vampires/12"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Vampires13") == 1)
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn13.positionFromTopLeft(0.56f, 0.435f);
			btn13.setSize(btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
		}
		else
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn13.positionFromTopLeft(0.56f, 0.435f);
			btn13.setSize(btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);

			text13 = textManager.addTextInstance("13", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text13.parentUIObject = btn13;
			text13.positionFromLeft(0.1f);
		}
		btn13.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/13"));
		};
		btn13.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Vampires14") == 1)
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn14.positionFromTopLeft(0.56f, 0.6125f);
			btn14.setSize(btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
		}
		else
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn14.positionFromTopLeft(0.56f, 0.6125f);
			btn14.setSize(btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);

			text14 = textManager.addTextInstance("14", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text14.parentUIObject = btn14;
			text14.positionFromLeft(0.1f);
		}
		btn14.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Vampires15") == 1)
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn15.positionFromTopLeft(0.56f, 0.79f);
			btn15.setSize(btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
		}
		else
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn15.positionFromTopLeft(0.56f, 0.79f);
			btn15.setSize(btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);

			text15 = textManager.addTextInstance("15", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TextAlignment.CENTER);
			text15.parentUIObject = btn15;
			text15.positionFromLeft(0.1f);
		}
		btn15.touchDownSound = gameManager.buttonSound;
		btn15.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
				gameManager.StartCoroutine(ChangeState("Vampires/15"));
		};

		// Unlike the level buttons, this one passes a different second image. It sits at 0.71 from
		// the top, below the third row, and 0.7 from the left.
		topGameBtn = UIButton.create(gameManager.mainMenuToolkit, "TopGames.png", "TopGames1.png", 0, 0);
		topGameBtn.positionFromTopLeft(0.71f, 0.7f);
		topGameBtn.setSize(topGameBtn.width * gameManager.uiScale.x, topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		// Only asks the game manager to show an ad. It neither sets the loading flag nor leaves
		// this state.
		topGameBtn.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.ShowFullScreenAds();
		};
	}

	void DestroyAll()
	{
		// Every level button and topGameBtn is destroyed unchecked, so running this before
		// ScreenOne has created them throws a NullReferenceException.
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
		if(text1 != null)
		 text1.destroy();
		if(text2 != null)
		 text2.destroy();
		if(text3 != null)
		 text3.destroy();
		if(text4 != null)
		 text4.destroy();
		if(text5 != null)
		 text5.destroy();
		if(text6 != null)
		 text6.destroy();
		if(text7 != null)
		 text7.destroy();
		if(text8 != null)
		 text8.destroy();
		if(text9 != null)
		 text9.destroy();
		if(text10 != null)
		 text10.destroy();
		if(text11 != null)
		 text11.destroy();
		if(text12 != null)
		 text12.destroy();
		if(text13 != null)
		 text13.destroy();
		if(text14 != null)
		 text14.destroy();
		if(text15 != null)
		 text15.destroy();
		// Cleared, so that a label is not destroyed again once its level is finished and ScreenOne makes none.
		text1 = text2 = text3 = text4 = text5 = text6 = text7 = text8 = text9 = text10 = text11 = text12 = text13 = text14 = text15 = null;

		// The background and back button come from Init, but they are torn down here too, so a
		// call to Exit releases everything this state put on screen.
		backgroundSprite.destroy();
		backButton.destroy();
	}

	public override void Init()
	{
		activeScreen = Screens.One;
		
		// Sized to the screen's pixel width and height and pinned to the top-left corner. This
		// lets it fill the screen independently of uiScale, unlike the buttons.
		backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_sampleartist.jpg", 0,0,3);
		backgroundSprite.setSize(UnityEngine.Screen.width,UnityEngine.Screen.height);
		backgroundSprite.positionFromTopLeft(0f,0f);

		backButton = UIButton.create(gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn.png", 0, 0);
		backButton.setSize(backButton.width * gameManager.uiScale.x, backButton.height * gameManager.uiScale.y);
		backButton.touchDownSound = gameManager.buttonSound;
		backButton.positionFromTopLeft(0, 0);
		// Clears the loading flag a level tap may have set, then switches to the levels state at
		// once, without the half-second delay used for levels.
		backButton.onTouchUpInside += delegate(UIButton sender){
			gameManager.IsLoading = false;
			gameManager.ChangeState(GameManager.State.Levels);
		};

		// Builds the level grid and the ad button. DestroyAll needs these and the widgets above to
		// exist, so Init must complete before Exit.
		ScreenOne();
	}
	
	/// <summary>
	/// Nothing happens per frame here or in the three hooks below; the screen reacts only through
	/// its button delegates.
	/// </summary>
	public override void Update()
	{
	}
	
	public override void FixedUpdate()
	{
	}
	
	public override void SlowUpdate()
	{	
	}
	
	public override void OnGUI()
	{
	}

	public override void Exit()
	{
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
		DestroyAll();
	}
}
