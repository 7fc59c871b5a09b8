/*
 * Builds and tears down a level-select screen of fifteen numbered buttons in a three-row,
 * five-column grid over a full-screen background, with a back button and a button that shows
 * full-screen ads. Init lays out the background and back button, then calls ScreenOne, which
 * creates every level button. Each button's image comes from the stored value for its key
 * VillagesN, and a number label is added only when that value is not 1. Tapping a level sets
 * IsLoading and starts a coroutine on the GameManager that waits half a second, then switches to
 * the GamePlay state with the path "Villages/N". Exit cancels any such pending switch, then
 * DestroyAll frees everything Init and ScreenOne made.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class VillagesGamePlay : GameState
{    
	
	
	/// <summary>
	/// Level buttons in reading order, five per row: btn1 to btn5 on the top row, btn6 to btn10 in
	/// the middle, btn11 to btn15 at the bottom. ScreenOne creates all of them on every call, so
	/// DestroyAll destroys them without null checks.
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
	/// Created in Init rather than ScreenOne, together with the background sprite; DestroyAll frees
	/// both after the grid.
	/// </summary>
	UIButton backButton;
	UIButton topGameBtn;
	
	UISprite backgroundSprite;
	
	enum Screens
	{ 
		One,
		Two,
		Three,
		Count	
	}
	
	Screens activeScreen;
	/// <summary>
	/// Font source for the number labels. ScreenOne builds a new one from fontToolKit each time it
	/// runs.
	/// </summary>
	UIText textManager;
	
	
	/// <summary>
	/// Number labels, one per level button, made only when that level's stored value is not 1. For
	/// the other levels they stay null, which is why DestroyAll checks each one before destroying
	/// it.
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
	/// Stores the GameManager passed in. Every method here reaches it for toolkits, uiScale, the
	/// button sound, stored values and state switching; the field itself is not declared in this
	/// class.
	/// </summary>
	public VillagesGamePlay(GameManager gameManager)
	{	
		this.gameManager = gameManager;
	}
	
	/// <summary>
	/// Runs on gameManager through StartCoroutine, since a Unity coroutine needs a MonoBehaviour to
	/// host it. WaitForSeconds counts scaled game time, so the screen stays up with IsLoading set
	/// for about half a second before the GamePlay state is entered with a path such as
	/// "Villages/3".
	/// </summary>
	IEnumerator ChangeState (string name)
	{
		yield return new WaitForSeconds (0.5f );
		gameManager.ChangeState(GameManager.State.GamePlay,name);
		
	}
	
	void ScreenOne()
	{
		
		textManager = new UIText(gameManager.fontToolKit, "englishFont", "englishFont.png");
		
		
		// Only a stored value of exactly 1 picks "12.png" with no label; any other value picks
		// "10.png" plus a number label. The button is placed before it is sized, in both branches.
		if (gameManager.GetPlayerPrefsInfo("Villages1") == 1) {
			btn1 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn1.positionFromTopLeft(0.15f, 0.08f);
			// Scales the sprite's own size by uiScale on each axis. For example, a 100 by 80 image
			// with uiScale (1.5, 2) becomes 150 by 160.
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
		} else {
			btn1 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn1.positionFromTopLeft(0.15f, 0.08f);
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
			// The label starts at 0,0 and is then parented to its button before it is placed.
			// One-digit labels (1 to 9) use 0.3 from the left; two-digit labels (10 to 15) use
			// 0.1, so the wider text starts further left.
			text1 = textManager.addTextInstance("1", 0, 0, 1f*gameManager.uiScale.x, 2);
			text1.parentUIObject = btn1;
			text1.positionFromLeft(0.3f);
		}
		
		// Each handler hard-codes its own path, so the button number and the level path stay
		// paired only by these literals. IsLoading is set before the delayed switch begins.
		btn1.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/1"));
		};
		
		btn1.touchDownSound = gameManager.buttonSound;

		
		// Columns sit at 0.08, 0.2575, 0.435, 0.6125 and 0.79 from the left, a step of 0.1775. For
		// example, 0.08 + 2 × 0.1775 = 0.435 for the third column. The first argument of
		// positionFromTopLeft is the fraction from the top, which sets the row.
		if (gameManager.GetPlayerPrefsInfo("Villages2") == 1) {
			btn2 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn2.positionFromTopLeft(0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
		} else {
			btn2 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn2.positionFromTopLeft(0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
			text2 = textManager.addTextInstance("2", 0, 0, 1f*gameManager.uiScale.x, 2);
			text2.parentUIObject = btn2;
			text2.positionFromLeft(0.3f);
		}
	
        
		btn2.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/2"));
		};

		btn2.touchDownSound = gameManager.buttonSound;


		if (gameManager.GetPlayerPrefsInfo("Villages3") == 1) {
			btn3 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn3.positionFromTopLeft(0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
		} else {
			btn3 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn3.positionFromTopLeft(0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
			text3 = textManager.addTextInstance("3", 0, 0, 1f*gameManager.uiScale.x, 2);
			text3.parentUIObject = btn3;
			text3.positionFromLeft(0.3f);
		}
     
		btn3.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/3"));
		};

		btn3.touchDownSound = gameManager.buttonSound;


		if (gameManager.GetPlayerPrefsInfo("Villages4") == 1) {
			btn4 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn4.positionFromTopLeft(0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
		} else {
			btn4 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn4.positionFromTopLeft(0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
			text4 = textManager.addTextInstance("4", 0, 0, 1f*gameManager.uiScale.x, 2);
			text4.parentUIObject = btn4;
			text4.positionFromLeft(0.3f);
		}
       
		
		btn4.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/4"));
		};

		btn4.touchDownSound = gameManager.buttonSound;



		if (gameManager.GetPlayerPrefsInfo("Villages5") == 1) {
			btn5 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn5.positionFromTopLeft(0.15f, 0.79f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
		} else {
			btn5 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn5.positionFromTopLeft(0.15f, 0.79f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
			text5 = textManager.addTextInstance("5", 0, 0, 1f*gameManager.uiScale.x, 2);
			text5.parentUIObject = btn5;
			text5.positionFromLeft(0.3f);
		}
        
				
		btn5.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/5"));
		};

		btn5.touchDownSound = gameManager.buttonSound;



		if (gameManager.GetPlayerPrefsInfo("Villages6") == 1) {
			btn6 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			// Second row starts here at 0.35 from the top, reusing the same five column offsets.
			btn6.positionFromTopLeft(0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
		} else {
			btn6 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn6.positionFromTopLeft(0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
			text6 = textManager.addTextInstance("6", 0, 0, 1f*gameManager.uiScale.x, 2);
			text6.parentUIObject = btn6;
			text6.positionFromLeft(0.3f);
		}
        
		btn6.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/6"));
		};

		btn6.touchDownSound = gameManager.buttonSound;
		if (gameManager.GetPlayerPrefsInfo("Villages7") == 1) {
			btn7 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn7.positionFromTopLeft(0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
		} else {
			btn7 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn7.positionFromTopLeft(0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
			text7 = textManager.addTextInstance("7", 0, 0, 1f*gameManager.uiScale.x, 2);
			text7.parentUIObject = btn7;
			text7.positionFromLeft(0.3f);
		}
        
		btn7.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/7"));
		};

		btn7.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo("Villages8") == 1) {
			btn8 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn8.positionFromTopLeft(0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
		} else {
			btn8 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn8.positionFromTopLeft(0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
			text8 = textManager.addTextInstance("8", 0, 0, 1f*gameManager.uiScale.x, 2);
			text8.parentUIObject = btn8;
			text8.positionFromLeft(0.3f);
		}
       
		btn8.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/8"));
		};

		btn8.touchDownSound = gameManager.buttonSound;



		if (gameManager.GetPlayerPrefsInfo("Villages9") == 1) {
			btn9 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn9.positionFromTopLeft(0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
		} else {
			btn9 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn9.positionFromTopLeft(0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
			text9= textManager.addTextInstance("9", 0, 0, 1f*gameManager.uiScale.x, 2);
			text9.parentUIObject = btn9;
			text9.positionFromLeft(0.3f);
		}

		// This block and the following ones assign the sound before the tap handler instead of
		// after it. The two assignments are independent, so their order makes no difference.
		btn9.touchDownSound = gameManager.buttonSound;

		btn9.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/9"));
		};

		if (gameManager.GetPlayerPrefsInfo("Villages10") == 1) {
			btn10 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn10.positionFromTopLeft(0.35f, 0.79f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
		} else {
			btn10 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn10.positionFromTopLeft(0.35f, 0.79f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
			text10 = textManager.addTextInstance("10", 0, 0, 1f*gameManager.uiScale.x, 2);
			text10.parentUIObject = btn10;
			text10.positionFromLeft(0.1f);
		}

		btn10.touchDownSound = gameManager.buttonSound;

		btn10.onTouchUpInside += (sender)=> {
				gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/10"));
		};

		if (gameManager.GetPlayerPrefsInfo("Villages11") == 1) {
			btn11 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			// Third row starts here at 0.56 from the top.
			btn11.positionFromTopLeft(0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
		} else {
			btn11 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn11.positionFromTopLeft(0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
			text11 = textManager.addTextInstance("11", 0, 0, 1f*gameManager.uiScale.x, 2);
			text11.parentUIObject = btn11;
			text11.positionFromLeft(0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;

		btn11.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/11"));
		};

		if (gameManager.GetPlayerPrefsInfo("Villages12") == 1) {
			btn12 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn12.positionFromTopLeft(0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
		} else {
			btn12 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn12.positionFromTopLeft(0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
			text12 = textManager.addTextInstance("12", 0, 0, 1f*gameManager.uiScale.x, 2);
			text12.parentUIObject = btn12;
			text12.positionFromLeft(0.1f);
		}
		btn12.touchDownSound = gameManager.buttonSound;

		btn12.onTouchUpInside += (sender)=> {
				gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/12"));
		};

		if (gameManager.GetPlayerPrefsInfo("Villages13") == 1) {
			btn13 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn13.positionFromTopLeft(0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
		} else {
			btn13 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn13.positionFromTopLeft(0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
			text13 = textManager.addTextInstance("13", 0, 0, 1f*gameManager.uiScale.x, 2);
			text13.parentUIObject = btn13;
			text13.positionFromLeft(0.1f);
		}
		btn13.touchDownSound = gameManager.buttonSound;

		btn13.onTouchUpInside += (sender)=> {
				gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/13"));
		};

		if (gameManager.GetPlayerPrefsInfo("Villages14") == 1) {
			btn14 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn14.positionFromTopLeft(0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
		} else {
			btn14 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn14.positionFromTopLeft(0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
			text14 = textManager.addTextInstance("14", 0, 0, 1f*gameManager.uiScale.x, 2);
			text14.parentUIObject = btn14;
			text14.positionFromLeft(0.1f);
		}
      
		btn14.onTouchUpInside += (sender)=> {
				gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;

		if (gameManager.GetPlayerPrefsInfo("Villages15") == 1) {
			btn15 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png");
			btn15.positionFromTopLeft(0.56f, 0.79f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
		} else {
			btn15 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png");
			btn15.positionFromTopLeft(0.56f, 0.79f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
			text15 = textManager.addTextInstance("15", 0, 0, 1f*gameManager.uiScale.x, 2);
			text15.parentUIObject = btn15;
			text15.positionFromLeft(0.1f);
		}
        
		btn15.touchDownSound = gameManager.buttonSound;

		btn15.onTouchUpInside += (sender)=> {
				gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Villages/15"));
		};
		
		// Unlike the level buttons, this one has a separate second image, "TopGames1.png". It is
		// sized before it is placed at 0.71 from the top, below the third row.
		topGameBtn = UIButton.create(gameManager.mainMenuToolkit, "TopGames.png", "TopGames1.png");
		topGameBtn.setSize (topGameBtn.width * gameManager.uiScale.x, topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		topGameBtn.positionFromTopLeft(0.71f,0.7f);
		
		// Shows the ads through gameManager without changing state or touching IsLoading, so the
		// grid stays in place.
		topGameBtn.onTouchUpInside += (sender)=> {
			gameManager.ShowFullScreenAds();
		};
		
	}
	

	
	/// <summary>
	/// Frees the sixteen buttons made by ScreenOne, then the labels that exist, then the background
	/// and back button made by Init. It assumes both Init and ScreenOne have already run, since it
	/// calls destroy on their objects unchecked.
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
	
		backgroundSprite.destroy();
		backButton.destroy();
		
	}
	
	
	/// <summary>
	/// Order matters here: the background is added and stretched first, then the back button, then
	/// ScreenOne builds the grid. activeScreen is set to One, and nothing here reads it afterwards.
	/// </summary>
	public override void Init ()
	{
		activeScreen = Screens.One;
		backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_woodartist.jpg", 0, 0, 3);
		// Uses Screen.width and Screen.height in pixels rather than uiScale, so the background
		// always fills the whole screen whatever the image's own size.
		backgroundSprite.setSize(Screen.width,Screen.height);
		backgroundSprite.positionFromTopLeft(0,0);
		
		backButton = UIButton.create(gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn.png");
		backButton.setSize (backButton.width * gameManager.uiScale.x, backButton.height * gameManager.uiScale.y);
		backButton.touchDownSound = gameManager.buttonSound;
		backButton.positionFromTopLeft(0f,0f);
		
		// Going back switches state right away, without the delay used for level taps, and
		// clears their loading flag.
		backButton.onTouchUpInside += (sender)=> {
			gameManager.IsLoading = false;
			gameManager.ChangeState(GameManager.State.Levels);
		};
		
		ScreenOne();

	}
	

	/// <summary>
	/// Update, FixedUpdate, SlowUpdate and OnGUI do nothing. The screen is driven entirely by the
	/// button handlers and the delayed coroutine.
	/// </summary>
	public override void Update ()
	{
	
	}
	public override void FixedUpdate()
	{
		
	}
	public override void SlowUpdate ()
	{
	
	}

	public override void OnGUI()
	{
	
	}
	
	/// <summary>
	/// StopAllCoroutines halts every coroutine running on gameManager, not only the ones started
	/// here. It runs before DestroyAll, so a pending ChangeState cannot fire once the buttons are
	/// gone.
	/// </summary>
	public override void Exit ()
	{
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
		DestroyAll();
	}
}
