/*
 * Builds a level-select menu for the "Babies" levels: fifteen level buttons in three rows of five,
 * a back button, a full-screen background and a button that shows a full-screen ad. Init draws the
 * background and back button, then calls ScreenOne, which reads one saved flag per level to pick
 * each button's image and decide whether it gets a number label. Tapping a level sets the game
 * manager's IsLoading flag and, half a second later, switches to the GamePlay state with a path
 * such as "Babies/4". The back button returns to the Levels state at once. Exit stops pending
 * coroutines and calls DestroyAll, which expects Init to have run, because it destroys every
 * button and the background without null checks.
 */
using UnityEngine;
using System.Collections;

public class BabiesGamePlay : GameState
{
	/// <summary>
	/// One button per level, numbered as the level it opens. ScreenOne assigns every one of them in
	/// both branches, which is why DestroyAll can destroy them without checking for null.
	/// </summary>
	UIButton btn1 = null;	
	UIButton btn2 = null;	
	UIButton btn3 = null;	
	UIButton btn4 = null;	
	UIButton btn5 = null;	
	UIButton btn6 = null;	
	UIButton btn7 = null;	
	UIButton btn8 = null;	
	UIButton btn9 = null;	
	UIButton btn10 = null;	
	UIButton btn11 = null;	
	UIButton btn12 = null;	
	UIButton btn13 = null;	
	UIButton btn14 = null;	
	UIButton btn15 = null;	
	/// <summary>
	/// Created in Init rather than ScreenOne and destroyed at the end of DestroyAll.
	/// </summary>
	UIButton backButton = null;
	UIButton topGameBtn = null;
	UISprite backgroundSprite = null;
	/// <summary>
	/// Set to Screens.One by Init on every entry; the shown code does not read it.
	/// </summary>
	Screens activeScreen;
	/// <summary>
	/// Rebuilt on each ScreenOne call; every number label is an instance drawn with this font.
	/// </summary>
	UIText textManager = null;
	/// <summary>
	/// One label per level, set only when that level's saved flag is not 1, and cleared to null
	/// again by DestroyAll.
	/// </summary>
	UITextInstance text1 = null;
	UITextInstance text2 = null;
	UITextInstance text3 = null;
	UITextInstance text4 = null;
	UITextInstance text5 = null;
	UITextInstance text6 = null;
	UITextInstance text7 = null;
	UITextInstance text8 = null;
	UITextInstance text9 = null;
	UITextInstance text10 = null;
	UITextInstance text11 = null;
	UITextInstance text12 = null;
	UITextInstance text13 = null;
	UITextInstance text14 = null;
	UITextInstance text15 = null;

	bool isLoadingDone = false;
	
	/// <summary>
	/// Only stores the manager. Nothing is drawn until the state machine calls Init.
	/// </summary>
	public BabiesGamePlay(GameManager gameManager)
	{
		this.gameManager = gameManager;
	}

	/// <summary>
	/// Started on the game manager with StartCoroutine. The name is passed on unchanged as the
	/// level path, so the seventh button passes "Babies/7".
	/// </summary>
	private IEnumerator ChangeState (string name)
	{
		// A second tap inside this half second starts another coroutine, which Exit stops when the
		// first one changes state, so ChangeState runs once.
		yield return new WaitForSeconds(0.5f);
		gameManager.ChangeState(GameManager.State.GamePlay, name);
	}

	/// <summary>
	/// Lays out the grid. Each row of five shares the first position value: 0.15, 0.35 or 0.56.
	/// Each column shares the second: 0.08, 0.2575, 0.435, 0.6125 or 0.79, which are about 0.1775
	/// apart. Button 12 uses 0.257 instead of 0.2575.
	/// </summary>
	void ScreenOne()
	{
		textManager = new UIText(gameManager.fontToolKit,"englishFont","englishFont.png");	
		
		// Only a stored value of exactly 1 picks the first branch. Any other value gives the
		// "10.png" image with a number label.
		if(gameManager.GetPlayerPrefsInfo("Babies1") == 1)
		{
			// A finished level uses the completed image and gets no label, so text1 stays null.
			// DestroyAll depends on this.
			btn1 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn1.positionFromTopLeft(0.15f, 0.08f);
			// Scales the image's own size per axis. A 100 by 80 image with uiScale (1.5, 1.25)
			// becomes 150 by 100.
			btn1.setSize(btn1.width * gameManager.uiScale.x,btn1.height * gameManager.uiScale.y);	
		}
		else
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn1.positionFromTopLeft(0.15f, 0.08f);
			btn1.setSize(btn1.width * gameManager.uiScale.x,btn1.height * gameManager.uiScale.y);
			// The label's scale follows uiScale.x only, so it grows with the width factor and not
			// the height factor.
			text1 = textManager.addTextInstance("1" , 0, 0, 1 * gameManager.uiScale.x, 2);
			// The parent is set before positionFromLeft, so the offset that follows is applied
			// with the button already attached as the label's parent.
			text1.parentUIObject = btn1;
			text1.positionFromLeft(0.3f);
		}
		// IsLoading is set at the moment of the tap, half a second before ChangeState switches the
		// state.
		btn1.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/1"));
		};
		// The sound is tied to touch down, while the level change only fires on touch up inside
		// the button.
		btn1.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies2") == 1)
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn2.positionFromTopLeft(0.15f,  0.2575f);
			btn2.setSize(btn2.width * gameManager.uiScale.x,btn2.height * gameManager.uiScale.y);
		}
		else
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn2.positionFromTopLeft(0.15f,  0.2575f);
			btn2.setSize(btn2.width * gameManager.uiScale.x,btn2.height * gameManager.uiScale.y);			
			text2 = textManager.addTextInstance("2" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text2.parentUIObject = btn2;
			text2.positionFromLeft(0.3f);
		}
		btn2.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies3") == 1)
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn3.positionFromTopLeft(0.15f,  0.435f);
			btn3.setSize(btn3.width * gameManager.uiScale.x,btn3.height * gameManager.uiScale.y);
		}
		else
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn3.positionFromTopLeft(0.15f,  0.435f);
			btn3.setSize(btn3.width * gameManager.uiScale.x,btn3.height * gameManager.uiScale.y);
			text3 = textManager.addTextInstance("3" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text3.parentUIObject = btn3;
			text3.positionFromLeft(0.3f);
		}
		btn3.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies4") == 1)
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn4.positionFromTopLeft(0.15f,  0.6125f);
			btn4.setSize(btn4.width * gameManager.uiScale.x,btn4.height * gameManager.uiScale.y);
		}
		else
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn4.positionFromTopLeft(0.15f,  0.6125f);
			btn4.setSize(btn4.width * gameManager.uiScale.x,btn4.height * gameManager.uiScale.y);
			text4 = textManager.addTextInstance("4" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text4.parentUIObject = btn4;
			text4.positionFromLeft(0.3f);
		}
		btn4.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;
		
		if(gameManager.GetPlayerPrefsInfo("Babies5") == 1)
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn5.positionFromTopLeft(0.15f,  0.79f);
			btn5.setSize(btn5.width * gameManager.uiScale.x,btn5.height * gameManager.uiScale.y);
		}
		else
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn5.positionFromTopLeft(0.15f,  0.79f);
			btn5.setSize(btn5.width * gameManager.uiScale.x,btn5.height * gameManager.uiScale.y);
			text5 = textManager.addTextInstance("5" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text5.parentUIObject = btn5;
			text5.positionFromLeft(0.3f);
		}
		btn5.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies6") == 1)
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn6.positionFromTopLeft(0.35f, 0.08f);
			btn6.setSize(btn6.width * gameManager.uiScale.x,btn6.height * gameManager.uiScale.y);
		}
		else
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn6.positionFromTopLeft(0.35f, 0.08f);
			btn6.setSize(btn6.width * gameManager.uiScale.x,btn6.height * gameManager.uiScale.y);
			text6 = textManager.addTextInstance("6" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text6.parentUIObject = btn6;
			text6.positionFromLeft(0.3f);
		}
		btn6.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/6"));
		};
		btn6.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies7") == 1)
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn7.positionFromTopLeft(0.35f, 0.2575f);
			btn7.setSize(btn7.width * gameManager.uiScale.x,btn7.height * gameManager.uiScale.y);
		}
		else
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn7.positionFromTopLeft(0.35f, 0.2575f);
			btn7.setSize(btn7.width * gameManager.uiScale.x,btn7.height * gameManager.uiScale.y);
			text7 = textManager.addTextInstance("7" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text7.parentUIObject = btn7;
			text7.positionFromLeft(0.3f);
		}
		btn7.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/7"));
		};
		btn7.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies8") == 1)
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn8.positionFromTopLeft(0.35f,  0.435f);
			btn8.setSize(btn8.width * gameManager.uiScale.x,btn8.height * gameManager.uiScale.y);
		}
		else
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn8.positionFromTopLeft(0.35f,  0.435f);
			btn8.setSize(btn8.width * gameManager.uiScale.x,btn8.height * gameManager.uiScale.y);
			text8 = textManager.addTextInstance("8" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text8.parentUIObject = btn8;
			text8.positionFromLeft(0.3f);
		}
		btn8.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/8"));
		};
		btn8.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies9") == 1)
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn9.positionFromTopLeft(0.35f,  0.6125f);
			btn9.setSize(btn9.width * gameManager.uiScale.x,btn9.height * gameManager.uiScale.y);
		}
		else
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn9.positionFromTopLeft(0.35f,  0.6125f);
			btn9.setSize(btn9.width * gameManager.uiScale.x,btn9.height * gameManager.uiScale.y);
			text9 = textManager.addTextInstance("9" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text9.parentUIObject = btn9;
			text9.positionFromLeft(0.3f);
		}
		// Here the sound is assigned before the handler; the two assignments do not depend on each
		// other, so the order has no effect.
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/9"));
		};
		
		if(gameManager.GetPlayerPrefsInfo("Babies10") == 1)
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn10.positionFromTopLeft(0.35f,  0.79f);
			btn10.setSize(btn10.width * gameManager.uiScale.x,btn10.height * gameManager.uiScale.y);
		}
		else
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn10.positionFromTopLeft(0.35f,  0.79f);
			btn10.setSize(btn10.width * gameManager.uiScale.x,btn10.height * gameManager.uiScale.y);
			text10 = textManager.addTextInstance("10" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text10.parentUIObject = btn10;
			// Two-digit labels use 0.1 instead of the 0.3 used for one-digit labels, so their
			// wider text starts nearer the button's left edge.
			text10.positionFromLeft(0.1f);
		}
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/10"));
		};

		if(gameManager.GetPlayerPrefsInfo("Babies11") == 1)
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn11.positionFromTopLeft(0.56f, 0.08f);
			btn11.setSize(btn11.width * gameManager.uiScale.x,btn11.height * gameManager.uiScale.y);
		}
		else
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn11.positionFromTopLeft(0.56f, 0.08f);
			btn11.setSize(btn11.width * gameManager.uiScale.x,btn11.height * gameManager.uiScale.y);	
			text11 = textManager.addTextInstance("11" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text11.parentUIObject = btn11;
			// Same 0.1 offset as the other two-digit labels, numbers 10 to 15.
			text11.positionFromLeft(0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/11"));
		};

		if(gameManager.GetPlayerPrefsInfo("Babies12") == 1)
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn12.positionFromTopLeft(0.56f, 0.257f);
			btn12.setSize(btn12.width * gameManager.uiScale.x,btn12.height * gameManager.uiScale.y);
		}
		else
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn12.positionFromTopLeft(0.56f, 0.257f);
			btn12.setSize(btn12.width * gameManager.uiScale.x,btn12.height * gameManager.uiScale.y);
			text12 = textManager.addTextInstance("12" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text12.parentUIObject = btn12;
			text12.positionFromLeft(0.1f);
		}
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/12"));
		};

		if(gameManager.GetPlayerPrefsInfo("Babies13") == 1)
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn13.positionFromTopLeft(0.56f, 0.435f);
			btn13.setSize(btn13.width * gameManager.uiScale.x,btn13.height * gameManager.uiScale.y);
		}
		else
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn13.positionFromTopLeft(0.56f, 0.435f);
			btn13.setSize(btn13.width * gameManager.uiScale.x,btn13.height * gameManager.uiScale.y);
			text13 = textManager.addTextInstance("13" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text13.parentUIObject = btn13;
			text13.positionFromLeft(0.1f);
		}
		btn13.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/13"));
		};
		btn13.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies14") == 1)
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn14.positionFromTopLeft(0.56f, 0.6125f);
			btn14.setSize(btn14.width * gameManager.uiScale.x,btn14.height * gameManager.uiScale.y);
		}
		else
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn14.positionFromTopLeft(0.56f, 0.6125f);
			btn14.setSize(btn14.width * gameManager.uiScale.x,btn14.height * gameManager.uiScale.y);
			text14 = textManager.addTextInstance("14" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text14.parentUIObject = btn14;
			text14.positionFromLeft(0.1f);
		}
		btn14.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Babies15") == 1)
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png", 0, 0);
			btn15.positionFromTopLeft(0.56f, 0.79f);
			btn15.setSize(btn15.width * gameManager.uiScale.x,btn15.height * gameManager.uiScale.y);
		}
		else
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png", 0, 0);
			btn15.positionFromTopLeft(0.56f, 0.79f);
			btn15.setSize(btn15.width * gameManager.uiScale.x,btn15.height * gameManager.uiScale.y);
			text15 = textManager.addTextInstance("15" , 0, 0, 1 * gameManager.uiScale.x, 2);
			text15.parentUIObject = btn15;
			text15.positionFromLeft(0.1f);
		}
		btn15.touchDownSound = gameManager.buttonSound;
		btn15.onTouchUpInside += (UIButton sender)=>{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Babies/15"));
		};

		// The two image names give the normal and the pressed look of this button.
		topGameBtn = UIButton.create(gameManager.mainMenuToolkit,"TopGames.png","TopGames1.png", 0, 0);
		topGameBtn.positionFromTopLeft(0.71f, 0.70f);
		topGameBtn.setSize(topGameBtn.width * gameManager.uiScale.x,topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		// Only shows the ad. It neither changes state nor touches IsLoading, so the menu stays in
		// place.
		topGameBtn.onTouchUpInside += (UIButton sender)=>{
			gameManager.ShowFullScreenAds();
		};
	}	
	/// <summary>
	/// Removes every widget that Init and ScreenOne created. Buttons go first, then the labels that
	/// exist, then the background and back button.
	/// </summary>
	void DestroyAll()
	{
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
		// Each label is checked because a finished level never got one.
		if(text1 != null)
		{
			text1.destroy();		
		}
		if(text2 != null)
		{
			text2.destroy();		
		}
		if(text3 != null)
		{
			text3.destroy();		
		}
		if(text4 != null)
		{
			text4.destroy();		
		}
		if(text5 != null)
		{
			text5.destroy();		
		}
		if(text6 != null)
		{
			text6.destroy();		
		}
		if(text7 != null)
		{
			text7.destroy();		
		}
		if(text8 != null)
		{
			text8.destroy();		
		}
		if(text9 != null)
		{
			text9.destroy();		
		}
		if(text10 != null)
		{
			text10.destroy();		
		}
		if(text11 != null)
		{
			text11.destroy();		
		}
		if(text12 != null)
		{
			text12.destroy();		
		}
		if(text13 != null)
		{
			text13.destroy();		
		}
		if(text14 != null)
		{
			text14.destroy();		
		}
		if(text15 != null)
		{
			text15.destroy();		
		}
		// Cleared, so that a label is not destroyed again once its level is finished and ScreenOne makes none.
		text1 = text2 = text3 = text4 = text5 = text6 = text7 = text8 = text9 = text10 = text11 = text12 = text13 = text14 = text15 = null;
		// The background and back button come from Init, so they are removed here along with the
		// grid.
		backgroundSprite.destroy();
		backButton.destroy(); 
	}
	/// <summary>
	/// Builds the whole menu each time the state is entered. The background is made first, then the
	/// back button, then ScreenOne adds the grid and the ad button.
	/// </summary>
	public override void Init()
	{
		activeScreen = Screens.One;
		// The trailing 3 is passed to the toolkit along with the image name.
		backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_woodartist.jpg",0,0,3);	
		// Stretched to the screen's size in pixels, so the image is distorted if its aspect ratio
		// differs from the screen's.
		backgroundSprite.setSize(Screen.width, Screen.height);
		backgroundSprite.positionFromTopLeft(0f,0f);	


		// The same image serves as both the normal and the pressed look.
		backButton = UIButton.create(gameManager.mainMenuToolkit,"BackBtn.png","BackBtn.png", 0, 0);
		backButton.setSize(backButton.width * gameManager.uiScale.x, backButton.height * gameManager.uiScale.y);
		backButton.touchDownSound = gameManager.buttonSound;
		// Placed in the top-left corner, at offset 0,0.
		backButton.positionFromTopLeft(0f,0f);
		backButton.onTouchUpInside += (UIButton sender)=>{
			// Clears the loading flag, unlike the level buttons, and changes state without the
			// half-second delay.
			gameManager.IsLoading = false;
			gameManager.ChangeState(GameManager.State.Levels);	
		};
		// Runs last, after the background and back button already exist.
		ScreenOne();
	}
	
	/// <summary>
	/// The menu has no per-frame work; everything it does happens in button callbacks set up in
	/// Init.
	/// </summary>
	public override void Update()
	{        
	}
	
	public override void FixedUpdate(  )
	{
	}
	
	public override void SlowUpdate()
	{
	}
	
	public override void OnGUI()
	{

	}
	
	/// <summary>
	/// Called when the state is left. It stops the coroutines on the game manager before tearing
	/// down the widgets.
	/// </summary>
	public override void Exit()
	{
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
		// Must follow a completed Init, since every button, the background and the back button are
		// destroyed without null checks.
		DestroyAll();
	}
	
	/// <summary>
	/// Names the pages of this menu, numbered from 0, so Count comes out as 3. Init always starts
	/// at One, and ScreenOne builds the only page in this class.
	/// </summary>
	enum Screens
	{	
		One = 0,		
		Two,		
		Three,		
		Count		
	}
}
