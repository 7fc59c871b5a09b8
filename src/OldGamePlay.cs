/*
 * Builds a level-select screen from GameManager's UI toolkits. Init lays down a full-screen
 * background and a back button, then ScreenOne reads a saved flag per level, "Old1" to "Old15",
 * and creates one scaled button for each level. A level's button shows one image with no label
 * when its flag is 1, and another image with a number label otherwise. Tapping a level sets
 * GameManager.IsLoading and starts a coroutine on GameManager that switches to the GamePlay state
 * with a path such as "Old/7" half a second later. Exit cancels any pending switch, and DestroyAll
 * then removes the buttons, labels and sprites, so Init must have run before Exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Level-select state: fifteen level buttons in a three-row, five-column grid, plus back and
/// top-games buttons. All of it is built in Init and torn down in Exit, so every field created here
/// must also be destroyed in DestroyAll.
/// </summary>
public class OldGamePlay : GameState
{
	/// <summary>
	/// Only activeScreen uses this enum. Because Count is declared last, its value is 3, the number
	/// of members before it.
	/// </summary>
	enum Screens
	{
		One,
		Two,
		Three,
		Count,
	}	

	/// <summary>
	/// Both branches of ScreenOne's per-level check assign these fields. After Init all fifteen are
	/// therefore non-null, which lets DestroyAll destroy them without null checks.
	/// </summary>
	private UIButton btn1;
	private UIButton btn2;
	private UIButton btn3;
	private UIButton btn4;
	private UIButton btn5;
	private UIButton btn6;
	private UIButton btn7;
	private UIButton btn8;
	private UIButton btn9;
	private UIButton btn10;
	private UIButton btn11;
	private UIButton btn12;
	private UIButton btn13;
	private UIButton btn14;
	private UIButton btn15;
	private UIButton backButton;
	private UIButton topGameBtn;

	/// <summary>
	/// Created in Init rather than in ScreenOne, and destroyed near the end of DestroyAll along
	/// with backButton.
	/// </summary>
	private UISprite backgroundSprite;

	/// <summary>
	/// Init resets this to One on every entry into the state.
	/// </summary>
	private Screens activeScreen = Screens.One;
	
	/// <summary>
	/// A new instance is made on each ScreenOne call. Every level label below is one text instance
	/// added to it.
	/// </summary>
	private UIText textManager;
	/// <summary>
	/// Each field holds the number label for one level, "1" to "15", and stays null for a level
	/// whose flag is 1.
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

	private bool isLoadingDone = false;
	
	/// <summary>
	/// The gameManager field is not declared in this class, so it is the one inherited from
	/// GameState. Every other method reads it, so it must be set before Init.
	/// </summary>
	public OldGamePlay(GameManager gameManager)
	{
		this.gameManager = gameManager;
	}

	/// <summary>
	/// WaitForSeconds counts scaled game time, so the switch happens about 0.5 seconds after the
	/// tap. While Time.timeScale is 0 it never fires. The string is passed through unchanged as the
	/// second argument of GameManager.ChangeState.
	/// </summary>
	IEnumerator ChangeState(string name)
	{
		yield return new WaitForSeconds (0.5f);
		gameManager.ChangeState(GameManager.State.GamePlay,name);
	}

	/// <summary>
	/// Builds all fifteen level buttons plus the top-games button. Each level follows the same
	/// steps: check the saved flag, create and place the button, scale it, and add a label if
	/// needed. It then attaches the tap handler and the touch sound.
	/// </summary>
	private void ScreenOne()
	{
		// Uses gameManager.fontToolKit and the englishFont atlas. Labels share this manager and
		// are placed relative to their parent button.
		textManager = new UIText(gameManager.fontToolKit,"englishFont","englishFont.png");

		// The flag decides the look. For example, if GetPlayerPrefsInfo("Old1") returns 1, the
		// button uses "12.png" and gets no label. Any other value, including 0, gives "10.png"
		// plus the label "1".
		if (gameManager.GetPlayerPrefsInfo("Old1")==1) 
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			// Positions are fractions of the screen from the top-left corner. Rows sit at 0.15,
			// 0.35 and 0.56, and the five columns step by 0.1775, from 0.08 to 0.79.
			btn1.positionFromTopLeft (0.15f, 0.08f);
			// Scales the sprite's own size by the per-axis UI scale. For example, a 100 by 80
			// sprite with uiScale (1.5, 2) becomes 150 by 160.
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height  * gameManager.uiScale.y);
		}
		else
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn1.positionFromTopLeft (0.15f, 0.08f);
			btn1.setSize (btn1.width * gameManager.uiScale.x, btn1.height  * gameManager.uiScale.y);
			// The label is parented to its button so it moves with it. Text fields stay null for
			// finished levels, so DestroyAll has to null-check them.
			text1 = textManager.addTextInstance ("1", 0, 0, 1 * gameManager.uiScale.x, 2);
			text1.parentUIObject = btn1;
			text1.positionFromLeft(0.3f);
		}
		// Each handler captures its own string literal, so no loop variable is shared between
		// buttons. Because the handler is added with +=, running ScreenOne again on the same
		// button object would stack handlers, but each call here creates fresh buttons.
		btn1.onTouchUpInside += (UIButton sender) =>
		{
			// Set before the delayed switch starts, so GameManager can see a level load is pending
			// during the half-second wait. Back resets it to false.
			gameManager.IsLoading = true;
			// Started on gameManager, not on this state. That way the StopAllCoroutines call in
			// Exit, made on the same object, can cancel it.
			gameManager.StartCoroutine(ChangeState("Old/1"));
		};
		btn1.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old2")==1) 
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			// Second column: 0.08 plus 0.1775 gives 0.2575.
			btn2.positionFromTopLeft (0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height  * gameManager.uiScale.y);
		}
		else
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn2.positionFromTopLeft (0.15f, 0.2575f);
			btn2.setSize (btn2.width * gameManager.uiScale.x, btn2.height  * gameManager.uiScale.y);
			text2 = textManager.addTextInstance ("2", 0, 0, 1 * gameManager.uiScale.x, 2);
			text2.parentUIObject = btn2;
			text2.positionFromLeft(0.3f);
		}
		btn2.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old3")==1) 
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn3.positionFromTopLeft (0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height  * gameManager.uiScale.y);
		}
		else
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn3.positionFromTopLeft (0.15f, 0.435f);
			btn3.setSize (btn3.width * gameManager.uiScale.x, btn3.height  * gameManager.uiScale.y);
			text3 = textManager.addTextInstance ("3", 0, 0, 1 * gameManager.uiScale.x, 2);
			text3.parentUIObject = btn3;
			text3.positionFromLeft(0.3f);
		}
		btn3.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old4")==1) 
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn4.positionFromTopLeft (0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height  * gameManager.uiScale.y);
		}
		else
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn4.positionFromTopLeft (0.15f, 0.6125f);
			btn4.setSize (btn4.width * gameManager.uiScale.x, btn4.height  * gameManager.uiScale.y);
			text4 = textManager.addTextInstance ("4", 0, 0, 1 * gameManager.uiScale.x, 2);
			text4.parentUIObject = btn4;
			text4.positionFromLeft(0.3f);
		}
		btn4.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old5")==1) 
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn5.positionFromTopLeft (0.15f, 0.79f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height  * gameManager.uiScale.y);
		}
		else
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn5.positionFromTopLeft (0.15f, 0.79f);
			btn5.setSize (btn5.width * gameManager.uiScale.x, btn5.height  * gameManager.uiScale.y);
			text5 = textManager.addTextInstance ("5", 0, 0, 1 * gameManager.uiScale.x, 2);
			text5.parentUIObject = btn5;
			text5.positionFromLeft(0.3f);
		}
		btn5.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old6")==1)
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			// Second row of the grid, with levels 6 to 10 in the same five columns as the first
			// row.
			btn6.positionFromTopLeft (0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height  * gameManager.uiScale.y);
		}
		else
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn6.positionFromTopLeft (0.35f, 0.08f);
			btn6.setSize (btn6.width * gameManager.uiScale.x, btn6.height  * gameManager.uiScale.y);
			text6 = textManager.addTextInstance ("6", 0, 0, 1 * gameManager.uiScale.x, 2);
			text6.parentUIObject = btn6;
			text6.positionFromLeft(0.3f);
		}
		btn6.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/6"));
		};
		btn6.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old7")==1) 
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn7.positionFromTopLeft (0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height  * gameManager.uiScale.y);
		}
		else
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn7.positionFromTopLeft (0.35f, 0.2575f);
			btn7.setSize (btn7.width * gameManager.uiScale.x, btn7.height  * gameManager.uiScale.y);
			text7 = textManager.addTextInstance ("7", 0, 0, 1 * gameManager.uiScale.x, 2);
			text7.parentUIObject = btn7;
			text7.positionFromLeft(0.3f);
		}
		btn7.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/7"));
		};
		btn7.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old8")==1) 
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn8.positionFromTopLeft (0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height  * gameManager.uiScale.y);
		}
		else
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn8.positionFromTopLeft (0.35f, 0.435f);
			btn8.setSize (btn8.width * gameManager.uiScale.x, btn8.height  * gameManager.uiScale.y);
			text8 = textManager.addTextInstance ("8", 0, 0, 1 * gameManager.uiScale.x, 2);
			text8.parentUIObject = btn8;
			text8.positionFromLeft(0.3f);
		}
		btn8.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/8"));
		};
		btn8.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old9")==1) 
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn9.positionFromTopLeft (0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height  * gameManager.uiScale.y);
		}
		else
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn9.positionFromTopLeft (0.35f, 0.6125f);
			btn9.setSize (btn9.width * gameManager.uiScale.x, btn9.height  * gameManager.uiScale.y);
			text9 = textManager.addTextInstance ("9", 0, 0, 1 * gameManager.uiScale.x, 2);
			text9.parentUIObject = btn9;
			text9.positionFromLeft(0.3f);
		}
		// For buttons 9 to 12 and 15 the sound is set before the handler is attached. The order
		// makes no difference, since both are in place before ScreenOne returns and before any
		// tap.
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/9"));
		};
		
		if (gameManager.GetPlayerPrefsInfo("Old10")==1) 
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn10.positionFromTopLeft (0.35f, 0.79f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height  * gameManager.uiScale.y);
		}
		else
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn10.positionFromTopLeft (0.35f, 0.79f);
			btn10.setSize (btn10.width * gameManager.uiScale.x, btn10.height  * gameManager.uiScale.y);
			text10 = textManager.addTextInstance ("10", 0, 0, 1 * gameManager.uiScale.x, 2);
			text10.parentUIObject = btn10;
			// Two-character labels, "10" to "15", use a left offset of 0.1 within their button
			// instead of the 0.3 used for the one-digit labels.
			text10.positionFromLeft(0.1f);
		}
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/10"));
		};
		
		if (gameManager.GetPlayerPrefsInfo("Old11")==1) 
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			// Third row of the grid, with levels 11 to 15.
			btn11.positionFromTopLeft (0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height  * gameManager.uiScale.y);
		}
		else
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn11.positionFromTopLeft (0.56f, 0.08f);
			btn11.setSize (btn11.width * gameManager.uiScale.x, btn11.height  * gameManager.uiScale.y);
			text11 = textManager.addTextInstance ("11", 0, 0, 1 * gameManager.uiScale.x, 2);
			text11.parentUIObject = btn11;
			text11.positionFromLeft(0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += (UIButton sender) =>
		{
			
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/11"));
		};
		
		if (gameManager.GetPlayerPrefsInfo("Old12")==1) 
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn12.positionFromTopLeft (0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height  * gameManager.uiScale.y);
		}
		else
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn12.positionFromTopLeft (0.56f, 0.257f);
			btn12.setSize (btn12.width * gameManager.uiScale.x, btn12.height  * gameManager.uiScale.y);
			text12 = textManager.addTextInstance ("12", 0, 0, 1 * gameManager.uiScale.x, 2);
			text12.parentUIObject = btn12;
			text12.positionFromLeft(0.1f);
		}
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/12"));
		};
		
		if (gameManager.GetPlayerPrefsInfo("Old13")==1) 
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn13.positionFromTopLeft (0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height  * gameManager.uiScale.y);
		}
		else
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn13.positionFromTopLeft (0.56f, 0.435f);
			btn13.setSize (btn13.width * gameManager.uiScale.x, btn13.height  * gameManager.uiScale.y);
			text13 = textManager.addTextInstance ("13", 0, 0, 1 * gameManager.uiScale.x, 2);
			text13.parentUIObject = btn13;
			text13.positionFromLeft(0.1f);
		}
		btn13.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/13"));
		};
		btn13.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old14")==1) 
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn14.positionFromTopLeft (0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height  * gameManager.uiScale.y);
		}
		else
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn14.positionFromTopLeft (0.56f, 0.6125f);
			btn14.setSize (btn14.width * gameManager.uiScale.x, btn14.height  * gameManager.uiScale.y);
			text14 = textManager.addTextInstance ("14", 0, 0, 1 * gameManager.uiScale.x, 2);
			text14.parentUIObject = btn14;
			text14.positionFromLeft(0.1f);
		}
		btn14.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;
		
		if (gameManager.GetPlayerPrefsInfo("Old15")==1) 
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit, "12.png", "12.png", 0, 0);
			btn15.positionFromTopLeft (0.56f, 0.79f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height  * gameManager.uiScale.y);
		}
		else
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit, "10.png", "10.png", 0, 0);
			btn15.positionFromTopLeft (0.56f, 0.79f);
			btn15.setSize (btn15.width * gameManager.uiScale.x, btn15.height  * gameManager.uiScale.y);
			text15 = textManager.addTextInstance ("15", 0, 0, 1 * gameManager.uiScale.x,2);
			text15.parentUIObject = btn15;
			text15.positionFromLeft(0.1f);
		}
		btn15.touchDownSound = gameManager.buttonSound;
		btn15.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Old/15"));
		};
		
		// Unlike the level buttons, this one has separate normal and highlighted images. It is not
		// tied to any saved flag.
		topGameBtn = UIButton.create (gameManager.mainMenuToolkit, "TopGames.png", "TopGames1.png", 0, 0);
		// Placed at 0.71 from the top and 0.7 from the left, below the third row, which starts at
		// 0.56.
		topGameBtn.positionFromTopLeft (0.71f, 0.7f);
		topGameBtn.setSize (topGameBtn.width * gameManager.uiScale.x, topGameBtn.height  * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		topGameBtn.onTouchUpInside += (UIButton sender) =>
		{
			// Does not change state or touch IsLoading; the screen stays up after this call.
			gameManager.ShowFullScreenAds();
		};
	}
	
	/// <summary>
	/// Destroys everything Init and ScreenOne created, except the UIText manager itself. Buttons
	/// are destroyed unconditionally, and the fifteen labels only when present. Calling it before
	/// Init would hit a null btn1.
	/// </summary>
	private void DestroyAll()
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
		topGameBtn.destroy();

		// Levels whose flag was 1 created no label, so their field is null at this point.
		if (text1!=null) 
		{
			text1.destroy();
		}
		if (text2!=null) 
		{
			text2.destroy();
		}
		if (text3!=null) 
		{
			text3.destroy();
		}
		if (text4!=null) 
		{
			text4.destroy();
		}
		if (text5!=null) 
		{
			text5.destroy();
		}
		if (text6!=null) 
		{
			text6.destroy();
		}
		if (text7!=null) 
		{
			text7.destroy();
		}
		if (text8!=null) 
		{
			text8.destroy();
		}
		if (text9!=null) 
		{
			text9.destroy();
		}
		if (text10!=null) 
		{
			text10.destroy();
		}
		if (text11!=null) 
		{
			text11.destroy();
		}
		if (text12!=null) 
		{
			text12.destroy();
		}
		if (text13!=null) 
		{
			text13.destroy();
		}
		if (text14!=null) 
		{
			text14.destroy();
		}
		if (text15!=null) 
		{
			text15.destroy();
		}
		// Cleared, so that a label is not destroyed again once its level is finished and ScreenOne makes none.
		text1 = text2 = text3 = text4 = text5 = text6 = text7 = text8 = text9 = text10 = text11 = text12 = text13 = text14 = text15 = null;
		// Init creates these two before ScreenOne, but they are destroyed last here; creation
		// order and teardown order are independent.
		backgroundSprite.destroy ();
		backButton.destroy ();
	}

	#region State
	/// <summary>
	/// Sets up this state each time it is entered: the background first, then the back button, then
	/// the level grid. Every call creates fresh UI objects, so DestroyAll must run in Exit before
	/// the next Init.
	/// </summary>
	public override void Init ()
	{
		activeScreen = Screens.One;
		
		// The last argument is passed to the toolkit's addSprite as given; the sprite is then
		// stretched to the full screen.
		backgroundSprite = gameManager.mainMenuToolkit.addSprite ("Wood_Floors_by_texturemaker.jpg", 0, 0, 3);
		// Sized in raw screen pixels, not by uiScale, so it covers the whole screen at any
		// resolution.
		backgroundSprite.setSize (Screen.width, Screen.height);
		backgroundSprite.positionFromTopLeft (0, 0);
		
		backButton = UIButton.create(gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn.png", 0, 0  );
		backButton.setSize (backButton.width * gameManager.uiScale.x, backButton.height  * gameManager.uiScale.y);
		backButton.touchDownSound = gameManager.buttonSound;
		
		// Pinned to the top-left corner. The first grid row begins at 0.15 from the top, which
		// leaves room for it.
		backButton.positionFromTopLeft(0, 0);
		backButton.onTouchUpInside += (UIButton sender) =>
		{
			// Goes straight back to the level list with no delay, unlike the level buttons, and
			// clears the IsLoading that a level tap may have set.
			gameManager.IsLoading = false;
			gameManager.ChangeState(GameManager.State.Levels);
		};		
		
		// Called last, after the background and back button already exist.
		ScreenOne ();
	}

	/// <summary>
	/// This state does no per-frame work. Everything happens in the button handlers set up in Init
	/// and ScreenOne.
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
	
	/// <summary>
	/// Ends this state: it cancels pending coroutines first, then tears down all UI.
	/// </summary>
	public override void Exit ()
	{
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
		// Runs after the coroutines are stopped, so no delayed ChangeState can fire while or after
		// these objects are destroyed.
		DestroyAll();
	}
	#endregion
}
