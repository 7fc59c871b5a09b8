/*
 * Builds a 3-by-5 grid of buttons for the fifteen Islands levels over a full-screen background,
 * plus a back button and a button that shows full-screen ads. Init creates the background and back
 * button, then calls ScreenOne, which creates the level buttons, their optional number labels and
 * the ads button. Each level button reads a stored per-level value to pick its image. A tap sets
 * gameManager.IsLoading and starts the delayed ChangeState coroutine with a path "Islands/N".
 * Every widget is kept in a field so that DestroyAll, reached through Exit, can remove it, so Init
 * must run before Exit.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Level-select state for fifteen Islands levels. Init builds every widget, Exit destroys them, and
/// the per-frame hooks do nothing. A new widget must be created in Init or ScreenOne and destroyed
/// in DestroyAll, or it stays on screen after the state changes.
/// </summary>
public class IslandsGamePlay : GameState
{
	/// <summary>
	/// Only One is ever assigned, in Init, and nothing in this class switches to another screen.
	/// </summary>
	enum Screens
	{
		One,
		Two,
		Three,
		/// <summary>
		/// Count is declared last, so its value, 3, equals the number of screens before it.
		/// </summary>
		Count
	};

	// Native UI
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
	/// Created in Init rather than ScreenOne, but destroyed in DestroyAll along with the level
	/// buttons.
	/// </summary>
	UIButton backButton;
	/// <summary>
	/// Unlike the level buttons, this one shows full-screen ads and leaves the current state as it
	/// is.
	/// </summary>
	UIButton topGameBtn;
	
	/// <summary>
	/// Sized to the raw screen size in pixels, whereas every button is scaled by
	/// gameManager.uiScale instead.
	/// </summary>
	UISprite backgroundSprite;
	
	
	Screens activeScreen;
	
	/// <summary>
	/// Created anew on every ScreenOne call, and each label below is an instance taken from it.
	/// </summary>
	UIText textManager;
	/// <summary>
	/// A label stays null when its level's stored value is 1, because ScreenOne then creates none,
	/// which is why DestroyAll checks each one for null.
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
	
	// Use this for initialization
	public IslandsGamePlay (GameManager gameManager)
	{
		// Only keeps the manager, so no widget exists until Init runs.
		this.gameManager = gameManager;
	}
	
	/// <summary>
	/// Waits half a second, then switches to GamePlay with a level path such as "Islands/7". The
	/// coroutine runs on gameManager, so Exit stops any that is still waiting.
	/// </summary>
	IEnumerator ChangeState (string name)
	{
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 this wait never finishes
		// and no level opens.
		yield return new WaitForSeconds (0.5f);
		// The second argument carries the level path, so tapping the seventh button passes
		// "Islands/7".
		gameManager.ChangeState (GameManager.State.GamePlay, name);
	}
	
	/// <summary>
	/// Lays the buttons out row by row, with rows at 0.15, 0.35 and 0.56 from the top and five
	/// columns at about 0.08, 0.2575, 0.435, 0.6125 and 0.79 from the left. Button N sits in row
	/// (N-1)/5 and column (N-1)%5, so button 7 lands at 0.35 from the top and 0.2575 from the left.
	/// Both branches of every if assign the button field, which DestroyAll relies on.
	/// </summary>
	void ScreenOne ()
	{			
		// A second call to ScreenOne would overwrite this UIText and every button field, leaving
		// the earlier widgets out of DestroyAll's reach.
		textManager = new UIText (gameManager.fontToolKit, "englishFont", "englishFont.png");
		// A stored value of exactly 1 selects "12.png" with no label. Any other value, including
		// what GetPlayerPrefsInfo returns for a key never set, selects "10.png" with the level
		// number drawn on it.
		if (gameManager.GetPlayerPrefsInfo ("Islands1") == 1) {
			btn1 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn1.positionFromTopLeft (0.15f, 0.08f);
			// The new size is computed from the button's own width and height, so it must follow
			// create, and each axis is scaled by its own uiScale component.
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
		} else {
			btn1 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn1.positionFromTopLeft (0.15f, 0.08f);
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height * gameManager.uiScale.y);
			// The label's scale follows uiScale.x only, so labels grow with the horizontal UI
			// scale alone.
			text1 = textManager.addTextInstance ("1", 0, 0, 1 * gameManager.uiScale.x, 2);
			text1.parentUIObject = btn1;
			text1.positionFromLeft (0.3f);
		}
		// The handler is attached after the if, so the button responds to taps whichever image it
		// has. Each tap starts a separate ChangeState coroutine rather than reusing a running one.
		btn1.onTouchUpInside += delegate(UIButton sender) {
			
			// IsLoading is set at tap time, half a second before the state actually changes, and
			// the back button's handler clears it again.
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/1"));
		};
		btn1.touchDownSound = gameManager.buttonSound;
		if (gameManager.GetPlayerPrefsInfo ("Islands2") == 1) {
			btn2 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn2.positionFromTopLeft (0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
		} else {
			btn2 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn2.positionFromTopLeft (0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height * gameManager.uiScale.y);
			text2 = textManager.addTextInstance ("2", 0, 0, 1 * gameManager.uiScale.x, 2);
			text2.parentUIObject = btn2;
			text2.positionFromLeft (0.3f);
		}
		
		btn2.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;
		if (gameManager.GetPlayerPrefsInfo ("Islands3") == 1) {
			btn3 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn3.positionFromTopLeft (0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
		} else {
			btn3 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn3.positionFromTopLeft (0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height * gameManager.uiScale.y);
			text3 = textManager.addTextInstance ("3", 0, 0, 1 * gameManager.uiScale.x, 2);
			text3.parentUIObject = btn3;
			text3.positionFromLeft (0.3f);
		}		
		btn3.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;
		if (gameManager.GetPlayerPrefsInfo ("Islands4") == 1) {
			btn4 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn4.positionFromTopLeft (0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
		} else {
			btn4 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn4.positionFromTopLeft (0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height * gameManager.uiScale.y);
			text4 = textManager.addTextInstance ("4", 0, 0, 1 * gameManager.uiScale.x, 2);
			text4.parentUIObject = btn4;
			text4.positionFromLeft (0.3f);
		}
		
		btn4.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;
		if (gameManager.GetPlayerPrefsInfo ("Islands5") == 1) {
			btn5 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn5.positionFromTopLeft (0.15f, 0.790f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
		} else {
			btn5 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn5.positionFromTopLeft (0.15f, 0.790f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height * gameManager.uiScale.y);
			text5 = textManager.addTextInstance ("5", 0, 0, 1 * gameManager.uiScale.x, 2);
			text5.parentUIObject = btn5;
			text5.positionFromLeft (0.3f);
		}
		
		btn5.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;
		
		// The second row starts here with the same pattern, moving the top offset from 0.15 to
		// 0.35.
		if (gameManager.GetPlayerPrefsInfo ("Islands6") == 1) {
			btn6 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn6.positionFromTopLeft (0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
		} else {
			btn6 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn6.positionFromTopLeft (0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height * gameManager.uiScale.y);
			text6 = textManager.addTextInstance ("6", 0, 0, 1 * gameManager.uiScale.x, 2);
			text6.parentUIObject = btn6;
			text6.positionFromLeft (0.3f);
		}
		btn6.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/6"));
		};
		
		
		btn6.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo ("Islands7") == 1) {
			btn7 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn7.positionFromTopLeft (0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
		} else {
			btn7 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn7.positionFromTopLeft (0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height * gameManager.uiScale.y);
			text7 = textManager.addTextInstance ("7", 0, 0, 1 * gameManager.uiScale.x, 2);
			text7.parentUIObject = btn7;
			text7.positionFromLeft (0.3f);
		}
		
		
		btn7.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/7"));
		};
		
		btn7.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo ("Islands8") == 1) {
			btn8 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn8.positionFromTopLeft (0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
		} else {
			btn8 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn8.positionFromTopLeft (0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height * gameManager.uiScale.y);
			text8 = textManager.addTextInstance ("8", 0, 0, 1 * gameManager.uiScale.x, 2);
			text8.parentUIObject = btn8;
			text8.positionFromLeft (0.3f);
		}
		
		btn8.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/8"));
		};
		
		btn8.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo ("Islands9") == 1) {
			btn9 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn9.positionFromTopLeft (0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
		} else {
			btn9 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn9.positionFromTopLeft (0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height * gameManager.uiScale.y);
			text9 = textManager.addTextInstance ("9", 0, 0, 1 * gameManager.uiScale.x, 2);
			text9.parentUIObject = btn9;
			text9.positionFromLeft (0.3f);
		}
		
		// From button 9 on, the sound is assigned before the handler, and since the two
		// assignments are independent their order makes no difference.
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/9"));
		};
		
		if (gameManager.GetPlayerPrefsInfo ("Islands10") == 1) {
			btn10 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn10.positionFromTopLeft (0.35f, 0.790f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
		} else {
			btn10 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn10.positionFromTopLeft (0.35f, 0.790f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height * gameManager.uiScale.y);
			text10 = textManager.addTextInstance ("10", 0, 0, 1 * gameManager.uiScale.x, 2);
			text10.parentUIObject = btn10;
			// The two-digit labels, from 10 to 15, start at 0.1 from the left instead of the 0.3
			// used for single digits.
			text10.positionFromLeft (0.1f);
		}
		
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/10"));
		};
		
		// The third row starts here, at 0.56 from the top.
		if (gameManager.GetPlayerPrefsInfo ("Islands11") == 1) {
			btn11 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn11.positionFromTopLeft (0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
		} else {
			btn11 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn11.positionFromTopLeft (0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height * gameManager.uiScale.y);
			text11 = textManager.addTextInstance ("11", 0, 0, 1 * gameManager.uiScale.x, 2);
			text11.parentUIObject = btn11;
			text11.positionFromLeft (0.1f);
		}
		
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/11"));
		};
		
		if (gameManager.GetPlayerPrefsInfo ("Islands12") == 1) {
			btn12 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn12.positionFromTopLeft (0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
		} else {
			btn12 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn12.positionFromTopLeft (0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height * gameManager.uiScale.y);
			text12 = textManager.addTextInstance ("12", 0, 0, 1 * gameManager.uiScale.x, 2);
			text12.parentUIObject = btn12;
			text12.positionFromLeft (0.1f);
		}
		
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/12"));
		};
		
		

		if (gameManager.GetPlayerPrefsInfo ("Islands13") == 1) {
			btn13 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn13.positionFromTopLeft (0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
		} else {
			btn13 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn13.positionFromTopLeft (0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height * gameManager.uiScale.y);
			text13 = textManager.addTextInstance ("13", 0, 0, 1 * gameManager.uiScale.x, 2);
			text13.parentUIObject = btn13;
			text13.positionFromLeft (0.1f);
		}
		btn13.onTouchUpInside += delegate(UIButton sender) {
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/13"));
		};
		btn13.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo ("Islands14") == 1) {
			btn14 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn14.positionFromTopLeft (0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
		} else {
			btn14 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn14.positionFromTopLeft (0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height * gameManager.uiScale.y);
			text14 = textManager.addTextInstance ("14", 0, 0, 1 * gameManager.uiScale.x, 2);
			text14.parentUIObject = btn14;
			text14.positionFromLeft (0.1f);
		}
		
		btn14.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo ("Islands15") == 1) {
			btn15 = UIButton.create (gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn15.positionFromTopLeft (0.56f, 0.7900f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
		} else {
			btn15 = UIButton.create (gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn15.positionFromTopLeft (0.56f, 0.7900f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height * gameManager.uiScale.y);
			text15 = textManager.addTextInstance ("15", 0, 0, 1 * gameManager.uiScale.x, 2);
			text15.parentUIObject = btn15;
			text15.positionFromLeft (0.1f);
		}
		
		btn15.touchDownSound = gameManager.buttonSound;
		btn15.onTouchUpInside += delegate(UIButton sender) {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine (ChangeState ("Islands/15"));
		};
		
		// Its pressed image, "TopGames1.png", differs from its normal one, while each level button
		// uses the same image for both states.
		topGameBtn = UIButton.create (gameManager.mainMenuToolkit, "TopGames.png", "TopGames1.png", 0, 0);
		// Placed at 0.71 from the top, below the third row of level buttons at 0.56.
		topGameBtn.positionFromTopLeft (0.71f, 0.7f);
		topGameBtn.setSize (topGameBtn.width * gameManager.uiScale.x, topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		topGameBtn.onTouchUpInside += delegate(UIButton sender) {
			// Leaves IsLoading and the current state unchanged, so the player stays on this screen
			// after the ads.
			gameManager.ShowFullScreenAds ();
		};
		
	}
	
	/// <summary>
	/// Buttons, the background and the back button are destroyed without null checks, so this must
	/// run only after Init has assigned them. Labels are checked because ScreenOne may leave any of
	/// them null.
	/// </summary>
	void DestroyAll ()
	{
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
		
		// These two are created in Init rather than ScreenOne, and they are destroyed here after
		// everything ScreenOne made.
		backgroundSprite.destroy ();
		backButton.destroy ();
		
	}
	
	// For Initializing all the values
	public override void Init ()
	{
	
		activeScreen = Screens.One;
		backgroundSprite = gameManager.mainMenuToolkit.addSprite ("Wood_Floors_by_woodartist.jpg", 0, 0, 3);
		// Sets the sprite to the full screen size in pixels and pins it to the top-left corner, so
		// it covers the whole view.
		backgroundSprite.setSize (UnityEngine.Screen.width, UnityEngine.Screen.height);	
		backgroundSprite.positionFromTopLeft (0, 0);

		// Uses the same image for normal and pressed states, and is scaled by uiScale before being
		// pinned to the top-left corner at (0, 0).
		backButton = UIButton.create (gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn.png", 0, 0);
		backButton.setSize (backButton.width * gameManager.uiScale.x, backButton.height * gameManager.uiScale.y);
		
		backButton.touchDownSound = gameManager.buttonSound;
		backButton.positionFromTopLeft (0f, 0f);
		backButton.onTouchUpInside += delegate(UIButton sender) {
			// Goes back to the Levels state straight away, with no delay, unlike the level buttons,
			// and clears the IsLoading flag that a level tap may have set.
			gameManager.IsLoading = false;
			gameManager.ChangeState (GameManager.State.Levels);
		};
		// Runs last, once the background and back button exist, and assigns every remaining button
		// field that DestroyAll expects to be non-null.
		ScreenOne ();
	}

	// For Updating 
	public override void Update ()
	{
	}

	// For Updating 
	public override void FixedUpdate ()
	{
	}

	// For Updating 
	public override void SlowUpdate ()
	{
	}
	
	// For Drawing GUI
	public override void OnGUI ()
	{
	}
	
	// For clearing all the values
	public override void Exit ()
	{
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
	
		// Needs Init to have run first, since DestroyAll calls destroy on button and sprite fields
		// that stay null until then.
		DestroyAll ();
	}
	
}
