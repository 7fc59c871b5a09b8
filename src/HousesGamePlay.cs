/*
 * Builds a level-select screen of fifteen house levels laid out as a 3 by 5 grid, with a back
 * button and a button that shows full-screen ads. Init draws the background and back button. It
 * then calls ScreenOne, which reads each level's saved flag through GetPlayerPrefsInfo to pick a
 * finished or unfinished look. Tapping a level sets the manager's IsLoading flag and starts the
 * ChangeState coroutine, which half a second later switches the game to GamePlay with a name such
 * as "Houses/7". Exit stops pending coroutines and then calls DestroyAll, so Init must have run
 * before Exit.
 */
using UnityEngine;
using System.Collections;

public class HousesGamePlay : GameState {
	
	/// <summary>
	/// Keeps the manager through which every toolkit, sound, scale factor, saved flag and state
	/// change in this class is reached; no UI is built until Init runs.
	/// </summary>
	public HousesGamePlay( GameManager gameManager){
		this.gameManager = gameManager;		
	}
	/// <summary>
	/// Every button is created in Init/ScreenOne and destroyed unconditionally in DestroyAll, so
	/// all of these must be non-null by the time Exit runs.
	/// </summary>
	UIButton btn1,btn2,btn3,btn4,btn5,btn6,btn7,btn8,btn9,btn10,btn11,btn12,btn13,btn14,btn15, backButton,topGameBtn;
	UISprite backgroundSprite;
	/// <summary>
	/// Only Screens.One is ever assigned here, and Init resets activeScreen to it each time the
	/// state is entered.
	/// </summary>
	enum Screens{
		One,
		Two,
		Three,
		Count
	};
	Screens activeScreen = Screens.One;
	/// <summary>
	/// Recreated on every ScreenOne call from the manager's font toolkit; each per-level number
	/// label is an instance added to it.
	/// </summary>
	UIText textManager;
	/// <summary>
	/// Only levels that are not finished get a number label, so any of these can stay null;
	/// DestroyAll checks each one before destroying it.
	/// </summary>
	UITextInstance text1, text2, text3, text4, text5, text6, text7, text8, text9, text10, text11, text12, text13, text14, text15;
	
	bool isLoadingDone = false;
	
	/// <summary>
	/// Waits 0.5 seconds, then asks the manager to load the GamePlay state with the given level
	/// name, for example "Houses/3" for the third button. It is started with
	/// gameManager.StartCoroutine, so it runs on the manager rather than on this state, which is
	/// why Exit cancels it through gameManager.
	/// </summary>
	IEnumerator ChangeState(string name)
	{
		yield return new WaitForSeconds(0.5f);	
		gameManager.ChangeState( GameManager.State.GamePlay, name);
	}
	/// <summary>
	/// Creates the fifteen level buttons in row-major order. The rows sit at 0.15, 0.35 and 0.56
	/// from the top, and the columns at about 0.08, 0.2575, 0.435, 0.6125 and 0.79 from the left,
	/// so btn7 lands in row two, column two. Every block repeats the same steps, so a change to one
	/// level's layout or action has to be made in all fifteen.
	/// </summary>
	void ScreenOne ()
	{
		// Made before any label is added, since every unfinished level's number is created through
		// it.
		textManager = new UIText (gameManager.fontToolKit, "englishFont", "englishFont.png");
		// Only a saved value of exactly 1 counts as finished; it gets the 12.png sprite and no
		// number. Any other value falls to the else branch with 10.png and a label.
		if(gameManager.GetPlayerPrefsInfo("Houses1")==1){
		btn1 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn1.positionFromTopLeft (0.15f, 0.08f);	
		// The size is the sprite's own width and height times uiScale; for example, a
		// 100-pixel-wide image with uiScale.x of 1.5 becomes 150 pixels wide.
		btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
		

		}else{
		btn1 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn1.positionFromTopLeft (0.15f, 0.08f);	
		btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
		// The unfinished level's number is parented to its button so it follows the button's
		// position. The 0.3 left offset is used for the one-digit labels 1 to 9, while labels 10
		// to 15 use 0.1.
		text1 = textManager.addTextInstance ("1",  0, 0, 1 * gameManager.uiScale .x, 2);
		text1.parentUIObject = btn1;
		text1.positionFromLeft (0.3f);
		}
		// The handler is attached after either branch, so a finished level opens the same way as
		// an unfinished one. IsLoading is set at tap time, half a second before ChangeState
		// actually switches the state.
		btn1.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/1"));
		};
		btn1.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Houses2")==1){
		btn2 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn2.positionFromTopLeft (0.15f, 0.2575f);	
		btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
		
		}else{
		btn2 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn2.positionFromTopLeft (0.15f, 0.2575f);	
		btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
		text2 = textManager.addTextInstance ("2",  0, 0, 1 * gameManager.uiScale .x, 2);
		text2.parentUIObject = btn2;
		text2.positionFromLeft (0.3f);
		}
		btn2.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Houses3")==1){
		btn3 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn3.positionFromTopLeft (0.15f, 0.435f);	
		btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
		
		}else{
		btn3 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn3.positionFromTopLeft (0.15f, 0.435f);	
		btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
		text3 = textManager.addTextInstance ("3",  0, 0, 1 * gameManager.uiScale .x, 2);
		text3.parentUIObject = btn3;
		text3.positionFromLeft (0.3f);
		}
		btn3.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Houses4")==1){
		
		btn4 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn4.positionFromTopLeft (0.15f, 0.6125f);	
		btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
		
		}else{
		btn4 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn4.positionFromTopLeft (0.15f, 0.6125f);	
		btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
		text4 = textManager.addTextInstance ("4",  0, 0, 1 * gameManager.uiScale .x, 2);
		text4.parentUIObject = btn4;
		text4.positionFromLeft (0.3f);
		}
		btn4.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Houses5")==1){
		btn5 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn5.positionFromTopLeft (0.15f, 0.79f);	
		btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
		
		}else{
		btn5 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn5.positionFromTopLeft (0.15f, 0.79f);	
		btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
		text5 = textManager.addTextInstance ("5",  0, 0, 1 * gameManager.uiScale .x, 2);
		text5.parentUIObject = btn5;
		text5.positionFromLeft (0.3f);
		}
		btn5.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;


		// Second row: the same five columns, with a top offset of 0.35.
		if(gameManager.GetPlayerPrefsInfo("Houses6")==1){
		btn6 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn6.positionFromTopLeft (0.35f, 0.08f);	
		btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
		
		}else{
		btn6 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn6.positionFromTopLeft (0.35f, 0.08f);	
		btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
		text6 = textManager.addTextInstance ("6",  0, 0, 1 * gameManager.uiScale .x, 2);
		text6.parentUIObject = btn6;
		text6.positionFromLeft (0.3f);
		}
		btn6.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/6"));
		};
		btn6.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Houses7")==1){
		btn7 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn7.positionFromTopLeft (0.35f, 0.2575f);	
		btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
		
		}else{
		btn7 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn7.positionFromTopLeft (0.35f, 0.2575f);	
		btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
		text7 = textManager.addTextInstance ("7",  0, 0, 1 * gameManager.uiScale .x, 2);
		text7.parentUIObject = btn7;
		text7.positionFromLeft (0.3f);
		}
		btn7.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/7"));
		};
		btn7.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Houses8")==1){
		btn8 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn8.positionFromTopLeft (0.35f, 0.435f);	
		btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
		
		}else{
		btn8 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn8.positionFromTopLeft (0.35f, 0.435f);	
		btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
		text8 = textManager.addTextInstance ("8",  0, 0, 1 * gameManager.uiScale .x, 2);
		text8.parentUIObject = btn8;
		text8.positionFromLeft (0.3f);
		}
		btn8.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/8"));
		};
		btn8.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Houses9")==1){
		btn9 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn9.positionFromTopLeft (0.35f, 0.6125f);	
		btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
		
		}else{
		btn9 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn9.positionFromTopLeft (0.35f, 0.6125f);	
		btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
		text9 = textManager.addTextInstance ("9",  0, 0, 1 * gameManager.uiScale .x, 2);
		text9.parentUIObject = btn9;
		text9.positionFromLeft (0.3f);
		}
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/9"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Houses10")==1){
		btn10 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn10.positionFromTopLeft (0.35f, 0.79f);	
		btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
		
		}else{
		btn10 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn10.positionFromTopLeft (0.35f, 0.79f);	
		btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
		text10 = textManager.addTextInstance ("10",  0, 0, 1 * gameManager.uiScale .x, 2);
		text10.parentUIObject = btn10;
		text10.positionFromLeft (0.1f);
		}
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/10"));
		};

		// Third row: the same five columns, with a top offset of 0.56.
		if(gameManager.GetPlayerPrefsInfo("Houses11")==1){
		btn11 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn11.positionFromTopLeft (0.56f, 0.08f);	
		btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
		
		}else{
		btn11 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn11.positionFromTopLeft (0.56f, 0.08f);	
		btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
		text11 = textManager.addTextInstance ("11",  0, 0, 1 * gameManager.uiScale .x, 2);
		text11.parentUIObject = btn11;
		text11.positionFromLeft (0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/11"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Houses12")==1){
		btn12 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn12.positionFromTopLeft (0.56f, 0.257f);	
		btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
		
		}else{
		btn12 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn12.positionFromTopLeft (0.56f, 0.257f);	
		btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
		text12 = textManager.addTextInstance ("12",  0, 0, 1 * gameManager.uiScale .x, 2);
		text12.parentUIObject = btn12;
		text12.positionFromLeft (0.1f);
		}
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/12"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Houses13")==1){
		btn13 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn13.positionFromTopLeft (0.56f, 0.435f);	
		btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
		
		}else{
		btn13 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn13.positionFromTopLeft (0.56f, 0.435f);	
		btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
		text13 = textManager.addTextInstance ("13",  0, 0, 1 * gameManager.uiScale .x, 2);
		text13.parentUIObject = btn13;
		text13.positionFromLeft (0.1f);
		}
		btn13.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/13"));
		};	
		btn13.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Houses14")==1){
		btn14 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn14.positionFromTopLeft (0.56f, 0.6125f);	
		btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
		
		}else{
		btn14 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn14.positionFromTopLeft (0.56f, 0.6125f);	
		btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
		text14 = textManager.addTextInstance ("14",  0, 0, 1 * gameManager.uiScale .x, 2);
		text14.parentUIObject = btn14;
		text14.positionFromLeft (0.1f);
		}
		btn14.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Houses15")==1){
		btn15 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
		btn15.positionFromTopLeft (0.56f, 0.79f);	
		btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
		
		}else{
		btn15 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
		btn15.positionFromTopLeft (0.56f, 0.79f);	
		btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
		text15 = textManager.addTextInstance ("15",  0, 0, 1 * gameManager.uiScale .x, 2);
		text15.parentUIObject = btn15;
		text15.positionFromLeft (0.1f);
		}
		btn15.touchDownSound = gameManager.buttonSound;
		btn15.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Houses/15"));
		};

		// This button is not part of the level grid and has no finished state. Unlike the level
		// buttons, whose normal and pressed images are the same file, it uses a separate pressed
		// image, TopGames1.png.
		topGameBtn = UIButton.create (gameManager.mainMenuToolkit, "TopGames.png", "TopGames1.png", 0, 0);
		topGameBtn.positionFromTopLeft (0.71f, 0.7f);	
		topGameBtn.setSize (topGameBtn.width * gameManager.uiScale.x, topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		// Tapping it only asks the manager to show a full-screen ad; it neither sets IsLoading nor
		// changes state.
		topGameBtn.onTouchUpInside += (UIButton sender) => {
			gameManager.ShowFullScreenAds ();
		
		};
		
		
	}
	
	/// <summary>
	/// Tears down every UI object this state made: the fifteen level buttons and the extra button,
	/// any number labels, then the background and the back button.
	/// </summary>
	void DestroyAll (){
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
	
		if(text1 != null){
			text1.destroy ();
		}
		if(text2 != null){
			text2.destroy ();
		}
		if(text3 != null){
			text3.destroy ();
		}
		if(text4 != null){
			text4.destroy ();
		}
		if(text5 != null){
			text5.destroy ();
		}
		if(text6 != null){
			text6.destroy ();
		}
		if(text7 != null){
			text7.destroy ();
		}
		if(text8 != null){
			text8.destroy ();
		}
		if(text9 != null){
			text9.destroy ();
		}
		if(text10 != null){
			text10.destroy ();
		}
		if(text11 != null){
			text11.destroy ();
		}
		if(text12 != null){
			text12.destroy ();
		}
		if(text13 != null){
			text13.destroy ();
		}
		if(text14 != null){
			text14.destroy ();
		}
		if(text15 != null){
			text15.destroy ();
		}
		// Cleared, so that a label is not destroyed again once its level is finished and ScreenOne makes none.
		text1 = text2 = text3 = text4 = text5 = text6 = text7 = text8 = text9 = text10 = text11 = text12 = text13 = text14 = text15 = null;

		// These two come from Init rather than ScreenOne.
		backgroundSprite.destroy ();
		backButton.destroy ();
		
	}
	/// <summary>
	/// Runs each time the state is entered. It resets the active screen and stretches the
	/// background to Screen.width by Screen.height, pinned to the top-left. It puts the back button
	/// in the same corner, and only then builds the level grid with ScreenOne.
	/// </summary>
	public override void Init()
	{
		activeScreen = Screens.One;
		backgroundSprite =gameManager.mainMenuToolkit.addSprite ("Wood_Floors_by_sampleuser.jpg", 0, 0, 3);
		backgroundSprite.setSize (Screen.width, Screen.height);
		backgroundSprite.positionFromTopLeft (0, 0);
		backButton = UIButton.create (gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn.png", 0, 0);
		backButton.setSize (backButton.width * gameManager.uiScale .x, backButton.height * gameManager.uiScale .y);
		backButton.touchDownSound = gameManager.buttonSound;
		backButton.positionFromTopLeft (0, 0);
		// Back goes straight to the Levels state without the half-second delay, and it clears
		// IsLoading, which a level tap may have set.
		backButton.onTouchUpInside += (UIButton sender) => {
			gameManager.IsLoading = false;
			gameManager.ChangeState(GameManager.State.Levels);
		};
		ScreenOne ();
		
	}
	/// <summary>
	/// Nothing happens per frame; this state reacts only through the button handlers set in Init
	/// and ScreenOne.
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
		DestroyAll ();
	}
}
