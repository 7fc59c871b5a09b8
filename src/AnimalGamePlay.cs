/*
 * Builds and tears down a level-select screen: fifteen numbered level buttons, a back button and a
 * button that asks for a full-screen ad, all drawn through the game manager's UI toolkit. Init
 * draws the background and back button, then calls ScreenOne, which reads one saved value per
 * level to pick each button's image and decide whether it gets a number label. A level tap sets
 * the manager's IsLoading flag and starts a coroutine on the manager. Half a second later that
 * coroutine switches to the GamePlay state with a path such as "Animal/4". Exit stops the
 * manager's coroutines and then calls DestroyAll, which destroys the buttons, labels and
 * background that Init and ScreenOne made, so Init must have run before Exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A GameState whose UI lives only between Init and Exit; every button, label and sprite field
/// below is null until Init runs.
/// </summary>
public class AnimalGamePlay: GameState
{
	//private
	private UIButton  btn1;
	private UIButton  btn2;
	private UIButton  btn3;
	private UIButton  btn4;
	private UIButton  btn5;
	private UIButton  btn6;
	private UIButton  btn7;
	private UIButton  btn8;
	private UIButton  btn9;
	private UIButton  btn10;
	private UIButton  btn11;
	private UIButton  btn12;
	private UIButton  btn13;
	private UIButton  btn14;
	private UIButton  btn15;
	/// <summary>
	/// backButton and backgroundSprite are made in Init, and topGameBtn in ScreenOne.
	/// </summary>
	private UIButton  backButton;
	private UIButton  topGameBtn;
	private UISprite  backgroundSprite;
	private Screens   activeScreen;
	/// <summary>
	/// Holds the font the number labels are drawn with; ScreenOne creates a new one each time it
	/// runs.
	/// </summary>
	private UIText    textManager;
	/// <summary>
	/// Number labels; a label stays null when its level's saved value is 1, because that branch
	/// adds none, which is why DestroyAll checks each one before destroying it.
	/// </summary>
	private UITextInstance text1;
	private UITextInstance text2;
	private UITextInstance text3;
	private UITextInstance text4;
	private UITextInstance text5;
	private UITextInstance text6;
	private UITextInstance text7;
	private UITextInstance text8;
	private UITextInstance text9;
	private UITextInstance text10;
	private UITextInstance text11;
	private UITextInstance text12;
	private UITextInstance text13;
	private UITextInstance text14;
	private UITextInstance text15;
	private bool isLoadingDone;
	//public

	public AnimalGamePlay (GameManager gameManager)
	{
		// Only stores the manager; nothing is drawn until Init.
		this.gameManager = gameManager;
	}
	private IEnumerator ChangeState(string name)
	{
		// Waits half a second before switching so the button's touch sound and press feedback can
		// play. The coroutine runs on gameManager, not on this state, so Exit stops any that is still
		// waiting.
		yield return new WaitForSeconds(0.5f);
		// name is passed on unchanged as the level path, for example "Animal/3" from btn3.
		gameManager.ChangeState (GameManager.State.GamePlay,name);
	}
	private void ScreenOne()
	{
		// All fifteen labels are added through this one UIText, so they share the englishFont
		// glyphs.
		textManager = new UIText (gameManager.fontToolKit,"englishFont", "englishFont.png");

		// The buttons form a grid of three rows by five columns: rows sit 0.15, 0.35 and 0.56 of
		// the screen from the top, columns 0.08, 0.2575, 0.435, 0.6125 and 0.79 from the left.
		// When the saved value for Animal1 is exactly 1 the button uses 12.png and has no label;
		// any other value gives 10.png with the number drawn on it.
		if(gameManager.GetPlayerPrefsInfo("Animal1")==1)
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn1.positionFromTopLeft(0.15f,0.08f);
			// Scales the image's own size by the manager's per-axis uiScale; for example a 100 by
			// 80 image at a scale of (1.5, 1.2) becomes 150 by 96.
			btn1.setSize(btn1.width*gameManager.uiScale.x, btn1.height*gameManager.uiScale.y);
		}
		else
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn1.positionFromTopLeft(0.15f,0.08f);
			btn1.setSize(btn1.width*gameManager.uiScale.x, btn1.height*gameManager.uiScale.y);
			// Text scale follows uiScale.x only, so the number grows with the horizontal scale,
			// not the vertical one.
			text1 = textManager.addTextInstance ("1", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			// Parenting ties the label to btn1, so it follows the button. Labels 1 to 9 use an
			// offset of 0.3 and labels 10 to 15 use 0.1, leaving room for the second digit.
			text1.parentUIObject = btn1;
			text1.positionFromLeft(0.3f);
		}
		// Fires on release inside the button. The tap does not switch state at once: it marks the
		// manager as loading and leaves the switch to ChangeState.
		btn1.onTouchUpInside += delegate(UIButton sender)
		{
			// IsLoading is raised before the half-second wait, so it is already set while the
			// delay runs; the back button sets it false again.
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/1"));
		};
		// The sound plays on touch down, before the release that starts the switch.
		btn1.touchDownSound = gameManager.buttonSound;



		// Level 2: first row, second column; same rule as level 1, keyed on Animal2.
		if(gameManager.GetPlayerPrefsInfo("Animal2")==1)
		{
			
			btn2 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn2.positionFromTopLeft(0.15f,0.2575f);
			btn2.setSize(btn2.width*gameManager.uiScale.x, btn2.height*gameManager.uiScale.y);
		}
		else
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn2.positionFromTopLeft(0.15f,0.2575f);
			btn2.setSize(btn2.width*gameManager.uiScale.x, btn2.height*gameManager.uiScale.y);
			text2 = textManager.addTextInstance ("2", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text2.parentUIObject = btn2;
			text2.positionFromLeft(0.3f);
		}
		btn2.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;

		// Level 3: first row, middle column at 0.435 from the left.
		if(gameManager.GetPlayerPrefsInfo("Animal3")==1)
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn3.positionFromTopLeft(0.15f,0.435f);
			btn3.setSize(btn3.width*gameManager.uiScale.x, btn3.height*gameManager.uiScale.y);
		}
		else
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn3.positionFromTopLeft(0.15f,0.435f);
			btn3.setSize(btn3.width*gameManager.uiScale.x, btn3.height*gameManager.uiScale.y);
			text3 = textManager.addTextInstance ("3", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text3.parentUIObject = btn3;
			text3.positionFromLeft(0.3f);

		}
		btn3.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Animal4")==1)
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn4.positionFromTopLeft(0.15f,0.6125f);
			btn4.setSize(btn4.width*gameManager.uiScale.x, btn4.height*gameManager.uiScale.y);
		}
		else
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn4.positionFromTopLeft(0.15f,0.6125f);
			btn4.setSize(btn4.width*gameManager.uiScale.x, btn4.height*gameManager.uiScale.y);
			text4 = textManager.addTextInstance ("4", 0, 0, 1.0f * gameManager.uiScale.x, UIText.TEXT_ALIGN_MIDDLE);
			text4.parentUIObject = btn4;
			text4.positionFromLeft(0.3f);

		}
		btn4.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;

		// Level 5 closes the first row in the rightmost column at 0.79.
		if(gameManager.GetPlayerPrefsInfo("Animal5")==1 )
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn5.positionFromTopLeft(0.15f,0.79f);
			btn5.setSize(btn5.width*gameManager.uiScale.x, btn5.height*gameManager.uiScale.y);
		}
		else
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn5.positionFromTopLeft(0.15f,0.79f);
			btn5.setSize(btn5.width*gameManager.uiScale.x, btn5.height*gameManager.uiScale.y);
			text5 = textManager.addTextInstance ("5", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text5.parentUIObject = btn5;
			text5.positionFromLeft(0.3f);
		}
		btn5.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;

		// The second row starts here at 0.35 from the top, again running left to right through the
		// same five columns.
		if(gameManager.GetPlayerPrefsInfo("Animal6")==1)
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn6.positionFromTopLeft(0.35f,0.08f);
			btn6.setSize(btn6.width*gameManager.uiScale.x, btn6.height*gameManager.uiScale.y);
		}
		else
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn6.positionFromTopLeft(0.35f,0.08f);
			btn6.setSize(btn6.width*gameManager.uiScale.x, btn6.height*gameManager.uiScale.y);
			text6 = textManager.addTextInstance ("6", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text6.parentUIObject = btn6;
			text6.positionFromLeft(0.3f);
		}
		btn6.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/6"));
		};
		btn6.touchDownSound = gameManager.buttonSound;


		if(gameManager.GetPlayerPrefsInfo("Animal7")==1)
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn7.positionFromTopLeft(0.35f,0.2575f);
			btn7.setSize(btn7.width*gameManager.uiScale.x, btn7.height*gameManager.uiScale.y);
		}
		else
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn7.positionFromTopLeft(0.35f,0.2575f);
			btn7.setSize(btn7.width*gameManager.uiScale.x, btn7.height*gameManager.uiScale.y);
			text7 = textManager.addTextInstance ("7", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text7.parentUIObject = btn7;
			text7.positionFromLeft(0.3f);
		}
		btn7.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/7"));
		};
		btn7.touchDownSound = gameManager.buttonSound;

		if( gameManager.GetPlayerPrefsInfo("Animal8")==1 )
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn8.positionFromTopLeft(0.35f,0.435f);
			btn8.setSize(btn8.width*gameManager.uiScale.x, btn8.height*gameManager.uiScale.y);
		}
		else
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn8.positionFromTopLeft(0.35f,0.435f);
			btn8.setSize(btn8.width*gameManager.uiScale.x, btn8.height*gameManager.uiScale.y);
			text8 = textManager.addTextInstance ("8", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text8.parentUIObject = btn8;
			text8.positionFromLeft(0.3f);

		}
		btn8.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/8"));
		};
		btn8.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Animal9")==1)
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn9.positionFromTopLeft(0.35f,0.6125f);
			btn9.setSize(btn9.width*gameManager.uiScale.x, btn9.height*gameManager.uiScale.y);
		}
		else
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn9.positionFromTopLeft(0.35f,0.6125f);
			btn9.setSize(btn9.width*gameManager.uiScale.x, btn9.height*gameManager.uiScale.y);
			text9 = textManager.addTextInstance ("9", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text9.parentUIObject = btn9;
			text9.positionFromLeft(0.3f);
		}
		// From btn9 on, the sound is set before the handler is added; the order has no effect,
		// since neither is used until the button is touched.
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/9"));
		};
		// Level 10 is the first two-digit number, so its label uses the smaller 0.1 offset.
		if(gameManager.GetPlayerPrefsInfo("Animal10")==1)
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn10.positionFromTopLeft(0.35f,0.79f);
			btn10.setSize(btn10.width*gameManager.uiScale.x, btn10.height*gameManager.uiScale.y);
		}
		else
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn10.positionFromTopLeft(0.35f,0.79f);
			btn10.setSize(btn10.width*gameManager.uiScale.x, btn10.height*gameManager.uiScale.y);
			text10 = textManager.addTextInstance ("10", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text10.parentUIObject = btn10;
			text10.positionFromLeft(0.1f);
		}
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/10"));
		};
		// The third row starts here at 0.56 from the top.
		if(gameManager.GetPlayerPrefsInfo("Animal11")==1)
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn11.positionFromTopLeft(0.56f,0.08f);
			btn11.setSize(btn11.width*gameManager.uiScale.x, btn11.height*gameManager.uiScale.y);
		}
		else
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn11.positionFromTopLeft(0.56f,0.08f);
			btn11.setSize(btn11.width*gameManager.uiScale.x, btn11.height*gameManager.uiScale.y);
			text11 = textManager.addTextInstance ("11", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text11.parentUIObject = btn11;
			text11.positionFromLeft(0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/11"));
		};
		if(gameManager.GetPlayerPrefsInfo("Animal12")==1)
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn12.positionFromTopLeft(0.56f,0.257f);
			btn12.setSize(btn12.width*gameManager.uiScale.x, btn12.height*gameManager.uiScale.y);
		}
		else
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn12.positionFromTopLeft(0.56f,0.257f);
			btn12.setSize(btn12.width*gameManager.uiScale.x, btn12.height*gameManager.uiScale.y);
			text12 = textManager.addTextInstance ("12", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text12.parentUIObject = btn12;
			text12.positionFromLeft(0.1f);

		}
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/12"));
		};

		if(gameManager.GetPlayerPrefsInfo("Animal13")==1)
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn13.positionFromTopLeft(0.56f,0.435f);
			btn13.setSize(btn13.width*gameManager.uiScale.x, btn13.height*gameManager.uiScale.y);
		}
		else
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn13.positionFromTopLeft(0.56f,0.435f);
			btn13.setSize(btn13.width*gameManager.uiScale.x, btn13.height*gameManager.uiScale.y);
			text13 = textManager.addTextInstance ("13", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text13.parentUIObject = btn13;
			text13.positionFromLeft(0.1f);

		}
		btn13.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/13"));
		};
		btn13.touchDownSound = gameManager.buttonSound;

		if( gameManager.GetPlayerPrefsInfo("Animal14")==1)
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn14.positionFromTopLeft(0.56f,0.6125f);
			btn14.setSize(btn14.width*gameManager.uiScale.x, btn14.height*gameManager.uiScale.y);
		}
		else
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn14.positionFromTopLeft(0.56f,0.6125f);
			btn14.setSize(btn14.width*gameManager.uiScale.x, btn14.height*gameManager.uiScale.y);
			text14 = textManager.addTextInstance ("14", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text14.parentUIObject = btn14;
			text14.positionFromLeft(0.1f);

		}
		btn14.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;

		// Level 15 is the last cell: third row, rightmost column.
		if( gameManager.GetPlayerPrefsInfo("Animal15")==1)
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn15.positionFromTopLeft(0.56f,0.79f);
			btn15.setSize(btn15.width*gameManager.uiScale.x, btn15.height*gameManager.uiScale.y);
		}
		else
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn15.positionFromTopLeft(0.56f,0.79f);
			btn15.setSize(btn15.width*gameManager.uiScale.x, btn15.height*gameManager.uiScale.y);
			text15 = textManager.addTextInstance ("15", 0, 0, 1.0f * gameManager.uiScale.x,UIText.TEXT_ALIGN_MIDDLE);
			text15.parentUIObject = btn15;
			text15.positionFromLeft(0.1f);

		}
		btn15.touchDownSound = gameManager.buttonSound;
		btn15.onTouchUpInside += delegate(UIButton sender)
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Animal/15"));
		}; 

		// Placed 0.71 from the top and 0.70 from the left, it shows TopGames1.png while pressed.
		// Unlike the level buttons it leaves the state unchanged and only asks the manager for a
		// full-screen ad.
		topGameBtn = UIButton.create(gameManager.mainMenuToolkit,"TopGames.png","TopGames1.png",0,0);
		topGameBtn.positionFromTopLeft(0.71f,0.70f);
		topGameBtn.setSize(topGameBtn.width * gameManager.uiScale.x, topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		topGameBtn.onTouchUpInside += delegate(UIButton sender) 
		{
			gameManager.ShowFullScreenAds();
		};
	}

	#region implemented abstract members of GameState

	/// <summary>
	/// The buttons are destroyed without null checks, so Init and ScreenOne must both have run
	/// before this is called.
	/// </summary>
	private void DestroyAll()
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

		if (text1 != null)
			text1.destroy ();
		if (text2 != null)
			text2.destroy ();
		if (text3 != null)
			text3.destroy ();
		if (text4 != null)
			text4.destroy ();
		if (text5 != null)
			text5.destroy ();
		if (text6 != null)
			text6.destroy ();
		if (text7 != null)
			text7.destroy ();
		if (text8 != null)
			text8.destroy ();
		if (text9 != null)
			text9.destroy ();
		if (text10 != null)
			text10.destroy ();
		if (text11 != null)
			text11.destroy ();
		if (text12 != null)
			text12.destroy ();
		if (text13 != null)
			text13.destroy ();
		if (text14 != null)
			text14.destroy ();
		if (text15 != null)
			text15.destroy ();
		// Cleared, so that a label is not destroyed again once its level is finished and ScreenOne makes none.
		text1 = text2 = text3 = text4 = text5 = text6 = text7 = text8 = text9 = text10 = text11 = text12 = text13 = text14 = text15 = null;
		
		 // The background and back button come from Init, not ScreenOne, and are destroyed last.
		 backgroundSprite.destroy();
		 backButton .destroy();
	}
	/// <summary>
	/// Builds everything DestroyAll later removes: first the background, then the back button, then
	/// the level grid through ScreenOne.
	/// </summary>
	public override void Init ()
	{
		activeScreen = Screens.One;
		backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_woodartist.jpg",0,0,3);
		// Stretched to the full screen size in pixels on both axes, with no uiScale, so its aspect
		// ratio follows the screen's.
		backgroundSprite.setSize(Screen.width,Screen.height);
		backgroundSprite.positionFromTopLeft(0f, 0f);
		
		backButton = UIButton.create(gameManager.mainMenuToolkit,"BackBtn.png","BackBtn.png",0,0);
		backButton.setSize(backButton.width*gameManager.uiScale.x, backButton.height*gameManager.uiScale.y);
		backButton.touchDownSound = gameManager.buttonSound;
		// Sits at the top-left corner, above the grid, whose first row starts 0.15 of the screen
		// down.
		backButton.positionFromTopLeft(0,0);
		// Back goes straight to the level list with no delay, unlike the level buttons, and clears
		// the IsLoading that a level tap may have set.
		backButton.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = false;
			gameManager.ChangeState(GameManager.State.Levels);
		};
		ScreenOne ();
	}

	/// <summary>
	/// Empty, as are FixedUpdate, SlowUpdate and OnGUI: the screen does no per-frame work and acts
	/// only through button events.
	/// </summary>
	public override void Update ()
	{

	}

	public override void FixedUpdate ()
	{

	}

	public override void SlowUpdate ()
	{

	}

	public override void OnGUI ()
	{

	}

	public override void Exit ()
	{
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
		// Runs after the coroutines are stopped, so no pending ChangeState can fire once the
		// buttons are gone. StopAllCoroutines stops every coroutine running on the manager,
		// including ones this state did not start.
		DestroyAll ();
	}
	/// <summary>
	/// Count comes after the screens, so its value, 3, equals the number of screens listed before
	/// it; Init sets activeScreen to One.
	/// </summary>
	private enum Screens
	{
		One,
		Two,
		Three,
		Count
	};
	#endregion
}
