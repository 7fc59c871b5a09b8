/*
 * Builds and removes the level-select screen for one category. Init draws a full-screen background
 * and a back button, then ScreenOne lays out fifteen level buttons and an ad button, each with its
 * own touch handler. A level button's look depends on a stored per-level value read through
 * GetPlayerPrefsInfo. Its handler sets IsLoading, then starts a coroutine on the game manager that
 * opens the gameplay state with a "Nature/n" path after half a second. The back button switches to
 * the levels state at once. Exit stops the manager's coroutines before DestroyAll removes every
 * widget that Init and ScreenOne stored in this class's fields.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Level-select state for the "Nature" category: fifteen level buttons in a 3x5 grid, a back button
/// and a full-screen-ad button. Everything built in Init is torn down in Exit, so any widget added
/// here must also be destroyed in DestroyAll or it stays on screen after the state changes.
/// </summary>
public class NatureGamePlay : GameState{

	/// <summary>
	/// One field per level button, each assigned in ScreenOne and destroyed in DestroyAll. Adding a
	/// sixteenth level needs a field, a block in ScreenOne and a destroy call.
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
	/// Created in Init before ScreenOne runs. Unlike the level buttons, its handler changes state
	/// with no delay.
	/// </summary>
	UIButton backButton;
	UIButton topGameBtn;
	UISprite backgroundSprite;
	/// <summary>
	/// Count comes after the three values, so it equals 3 under C# enum numbering.
	/// </summary>
	enum Screens
	{
		One,
		Two,
		Three,
		Count
	};
	/// <summary>
	/// Init sets this to One each time the state starts.
	/// </summary>
	Screens activeScreen;
	/// <summary>
	/// Made anew on each ScreenOne call from the manager's font toolkit, and every level label is
	/// added through it.
	/// </summary>
	UIText textManager;
	/// <summary>
	/// Label fields for levels 1 to 15. Each is null whenever that level's button takes the branch
	/// without a label.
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
#region INITALISE
	
	/// <summary>
	/// Only keeps the manager reference that every other method uses. Widgets are built later, in
	/// Init.
	/// </summary>
	public NatureGamePlay(GameManager gameManager)                 
	{                                                  
		this.gameManager = gameManager;         
	}

	/// <summary>
	/// Waits half a second, then asks the manager for the gameplay state with the given path, such
	/// as "Nature/3" for the third level. This path is the only level information this class passes
	/// on.
	/// </summary>
	IEnumerator ChangeState(string name)
	{
		// A second tap during this delay starts another coroutine, which Exit stops when the first
		// one changes state.
		yield return new WaitForSeconds(0.5f);
		gameManager.ChangeState(GameManager.State.GamePlay,name);
	}

	/// <summary>
	/// Three rows sit at top offsets 0.15, 0.35 and 0.56, and five columns at left offsets 0.08 to
	/// 0.79, about 0.1775 apart. So level n sits in row (n-1)/5 and column (n-1)%5. Level 8, for
	/// example, gives row 1 and column 2, which is top 0.35 and left 0.435.
	/// </summary>
	void ScreenOne()
	{
		textManager = new UIText(gameManager.fontToolKit,"englishFont","englishFont.png");
		// A stored value of exactly 1 picks 12.png with no label. Any other value, including 0,
		// picks 10.png and adds the level number as a label.
		if(gameManager.GetPlayerPrefsInfo("Nature1") == 1)
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn1.positionFromTopLeft(0.15f,0.08f);
			// Scales the image's own size by uiScale, so a 100-pixel-wide image with uiScale.x 1.5
			// becomes 150 wide.
			btn1.setSize(btn1.width * gameManager.uiScale.x,btn1.height * gameManager.uiScale.y);
		}
		else
		{
			btn1 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn1.positionFromTopLeft(0.15f,0.08f);
			btn1.setSize(btn1.width * gameManager.uiScale.x,btn1.height * gameManager.uiScale.y);
			// The label exists only for unfinished levels, so text1..text15 stay null for finished
			// ones; DestroyAll relies on that null to skip them.
			text1 = textManager.addTextInstance("1",0,0, 1 * gameManager.uiScale.x,2);
			// Parenting ties the label to its button, so the following positionFromLeft places it
			// relative to that button.
			text1.parentUIObject = btn1;
			text1.positionFromLeft(0.3f);
		}
		// IsLoading is set before the coroutine starts, so the flag is already true during the
		// half-second wait.
		btn1.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/1"));
		};
		btn1.touchDownSound = gameManager.buttonSound;

		// Every block below repeats level 1's pattern with its own position, label text and Nature
		// key. A change to one level's look or handler has to be made in all fifteen blocks.
		if(gameManager.GetPlayerPrefsInfo("Nature2") == 1)
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn2.positionFromTopLeft(0.15f,0.2575f);
			btn2.setSize(btn2.width * gameManager.uiScale.x,btn2.height * gameManager.uiScale.y);
		}
		else
		{
			btn2 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn2.positionFromTopLeft(0.15f,0.2575f);
			btn2.setSize(btn2.width * gameManager.uiScale.x,btn2.height * gameManager.uiScale.y);
			text2 = textManager.addTextInstance("2",0,0, 1 * gameManager.uiScale.x,2);
			text2.parentUIObject = btn2;
			text2.positionFromLeft(0.3f);
		}
		btn2.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/2"));
		};
		btn2.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature3") == 1)
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn3.positionFromTopLeft(0.15f,0.435f);
			btn3.setSize(btn3.width * gameManager.uiScale.x,btn3.height * gameManager.uiScale.y);
		}
		else
		{
			btn3 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn3.positionFromTopLeft(0.15f,0.435f);
			btn3.setSize(btn3.width * gameManager.uiScale.x,btn3.height * gameManager.uiScale.y);
			text3 = textManager.addTextInstance("3",0,0, 1 * gameManager.uiScale.x,2);
			text3.parentUIObject = btn3;
			text3.positionFromLeft(0.3f);
		}
		btn3.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/3"));
		};
		btn3.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature4") == 1)
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn4.positionFromTopLeft(0.15f,0.6125f);
			btn4.setSize(btn4.width * gameManager.uiScale.x,btn4.height * gameManager.uiScale.y);
		}
		else
		{
			btn4 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn4.positionFromTopLeft(0.15f,0.6125f);
			btn4.setSize(btn4.width * gameManager.uiScale.x,btn4.height * gameManager.uiScale.y);
			text4 = textManager.addTextInstance("4",0,0, 1 * gameManager.uiScale.x,2);
			text4.parentUIObject = btn4;
			text4.positionFromLeft(0.3f);
		}
		btn4.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/4"));
		};
		btn4.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature5") == 1)
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn5.positionFromTopLeft(0.15f,0.79f);
			btn5.setSize(btn5.width * gameManager.uiScale.x,btn5.height * gameManager.uiScale.y);
		}
		else
		{
			btn5 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn5.positionFromTopLeft(0.15f,0.79f);
			btn5.setSize(btn5.width * gameManager.uiScale.x,btn5.height * gameManager.uiScale.y);
			text5 = textManager.addTextInstance("5",0,0, 1 * gameManager.uiScale.x,2);
			text5.parentUIObject = btn5;
			text5.positionFromLeft(0.3f);
		}
		btn5.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/5"));
		};
		btn5.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature6") == 1)
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn6.positionFromTopLeft(0.35f,0.08f);
			btn6.setSize(btn6.width * gameManager.uiScale.x,btn6.height * gameManager.uiScale.y);
		}
		else
		{
			btn6 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn6.positionFromTopLeft(0.35f,0.08f);
			btn6.setSize(btn6.width * gameManager.uiScale.x,btn6.height * gameManager.uiScale.y);
			text6 = textManager.addTextInstance("6",0,0, 1 * gameManager.uiScale.x,2);
			text6.parentUIObject = btn6;
			text6.positionFromLeft(0.3f);
		}
		btn6.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/6"));
		};
		btn6.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature7") == 1)
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn7.positionFromTopLeft(0.35f,0.2575f);
			btn7.setSize(btn7.width * gameManager.uiScale.x,btn7.height * gameManager.uiScale.y);
		}
		else
		{
			btn7 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn7.positionFromTopLeft(0.35f,0.2575f);
			btn7.setSize(btn7.width * gameManager.uiScale.x,btn7.height * gameManager.uiScale.y);
			text7 = textManager.addTextInstance("7",0,0, 1 * gameManager.uiScale.x,2);
			text7.parentUIObject = btn7;
			text7.positionFromLeft(0.3f);
		}
		btn7.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/7"));
		};
		btn7.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature8") == 1)
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn8.positionFromTopLeft(0.35f,0.435f);
			btn8.setSize(btn8.width * gameManager.uiScale.x,btn8.height * gameManager.uiScale.y);
		}
		else
		{
			btn8 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn8.positionFromTopLeft(0.35f,0.435f);
			btn8.setSize(btn8.width * gameManager.uiScale.x,btn8.height * gameManager.uiScale.y);
			text8 = textManager.addTextInstance("8",0,0, 1 * gameManager.uiScale.x,2);
			text8.parentUIObject = btn8;
			text8.positionFromLeft(0.3f);
		}
		btn8.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/8"));
		};
		btn8.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature9") == 1)
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn9.positionFromTopLeft(0.35f,0.6125f);
			btn9.setSize(btn9.width * gameManager.uiScale.x,btn9.height * gameManager.uiScale.y);
		}
		else
		{
			btn9 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn9.positionFromTopLeft(0.35f,0.6125f);
			btn9.setSize(btn9.width * gameManager.uiScale.x,btn9.height * gameManager.uiScale.y);
			text9 = textManager.addTextInstance("9",0,0, 1 * gameManager.uiScale.x,2);
			text9.parentUIObject = btn9;
			text9.positionFromLeft(0.3f);
		}
		btn9.touchDownSound = gameManager.buttonSound;
		btn9.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/9"));
		};

		if(gameManager.GetPlayerPrefsInfo("Nature10") == 1)
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn10.positionFromTopLeft(0.35f,0.79f);
			btn10.setSize(btn10.width * gameManager.uiScale.x,btn10.height * gameManager.uiScale.y);
		}
		else
		{
			btn10 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn10.positionFromTopLeft(0.35f,0.79f);
			btn10.setSize(btn10.width * gameManager.uiScale.x,btn10.height * gameManager.uiScale.y);
			// Labels 10 to 15 have two digits and use left offset 0.1 instead of the 0.3 used for
			// the single-digit labels.
			text10 = textManager.addTextInstance("10",0,0, 1 * gameManager.uiScale.x,2);
			text10.parentUIObject = btn10;
			text10.positionFromLeft(0.1f);
		}
		btn10.touchDownSound = gameManager.buttonSound;
		btn10.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/10"));
		};

		if(gameManager.GetPlayerPrefsInfo("Nature11") == 1)
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn11.positionFromTopLeft(0.56f,0.08f);
			btn11.setSize(btn11.width * gameManager.uiScale.x,btn11.height * gameManager.uiScale.y);
		}
		else
		{
			btn11 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn11.positionFromTopLeft(0.56f,0.08f);
			btn11.setSize(btn11.width * gameManager.uiScale.x,btn11.height * gameManager.uiScale.y);
			text11 = textManager.addTextInstance("11",0,0, 1 * gameManager.uiScale.x,2);
			text11.parentUIObject = btn11;
			text11.positionFromLeft(0.1f);
		}
		btn11.touchDownSound = gameManager.buttonSound;
		btn11.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/11"));
		};

		if(gameManager.GetPlayerPrefsInfo("Nature12") == 1)
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn12.positionFromTopLeft(0.56f,0.257f);
			btn12.setSize(btn12.width * gameManager.uiScale.x,btn12.height * gameManager.uiScale.y);
		}
		else
		{
			btn12 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn12.positionFromTopLeft(0.56f,0.257f);
			btn12.setSize(btn12.width * gameManager.uiScale.x,btn12.height * gameManager.uiScale.y);
			text12 = textManager.addTextInstance("12",0,0, 1 * gameManager.uiScale.x,2);
			text12.parentUIObject = btn12;
			text12.positionFromLeft(0.1f);
		}
		btn12.touchDownSound = gameManager.buttonSound;
		btn12.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/12"));
		};

		if(gameManager.GetPlayerPrefsInfo("Nature13") == 1)
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn13.positionFromTopLeft(0.56f,0.435f);
			btn13.setSize(btn13.width * gameManager.uiScale.x,btn13.height * gameManager.uiScale.y);
		}
		else
		{
			btn13 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn13.positionFromTopLeft(0.56f,0.435f);
			btn13.setSize(btn13.width * gameManager.uiScale.x,btn13.height * gameManager.uiScale.y);
			text13 = textManager.addTextInstance("13",0,0, 1 * gameManager.uiScale.x,2);
			text13.parentUIObject = btn13;
			text13.positionFromLeft(0.1f);
		}
		btn13.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/13"));
		};
		btn13.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature14") == 1)
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn14.positionFromTopLeft(0.56f,0.6125f);
			btn14.setSize(btn14.width * gameManager.uiScale.x,btn14.height * gameManager.uiScale.y);
		}
		else
		{
			btn14 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn14.positionFromTopLeft(0.56f,0.6125f);
			btn14.setSize(btn14.width * gameManager.uiScale.x,btn14.height * gameManager.uiScale.y);
			text14 = textManager.addTextInstance("14",0,0, 1 * gameManager.uiScale.x,2);
			text14.parentUIObject = btn14;
			text14.positionFromLeft(0.1f);
		}
		btn14.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/14"));
		};
		btn14.touchDownSound = gameManager.buttonSound;

		if(gameManager.GetPlayerPrefsInfo("Nature15") == 1)
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit,"12.png","12.png",0,0);
			btn15.positionFromTopLeft(0.56f,0.79f);
			btn15.setSize(btn15.width * gameManager.uiScale.x,btn15.height * gameManager.uiScale.y);
		}
		else
		{
			btn15 = UIButton.create(gameManager.mainMenuToolkit,"10.png","10.png",0,0);
			btn15.positionFromTopLeft(0.56f,0.79f);
			btn15.setSize(btn15.width * gameManager.uiScale.x,btn15.height * gameManager.uiScale.y);
			text15 = textManager.addTextInstance("15",0,0, 1 * gameManager.uiScale.x,2);
			text15.parentUIObject = btn15;
			text15.positionFromLeft(0.1f);
		}
		btn15.touchDownSound = gameManager.buttonSound;
		btn15.onTouchUpInside += (sender) => {
			gameManager.IsLoading = true;
			gameManager.StartCoroutine(ChangeState("Nature/15"));
		};


		//MoreGamesButton
		topGameBtn = UIButton.create(gameManager.mainMenuToolkit,"TopGames.png","TopGames1.png",0,0);
		// Passes a second image, TopGames1.png, where the level buttons pass the same file twice.
		// Its handler only calls ShowFullScreenAds and leaves the state and IsLoading unchanged.
		topGameBtn.positionFromTopLeft(0.71f,0.7f);
		topGameBtn.setSize(topGameBtn.width * gameManager.uiScale.x,topGameBtn.height * gameManager.uiScale.y);
		topGameBtn.touchDownSound = gameManager.buttonSound;
		topGameBtn.onTouchUpInside += (sender) => {
			gameManager.ShowFullScreenAds();
		};
		
	}

	/// <summary>
	/// Destroys every level button and the ad button without checks, then each label only if it
	/// exists, then the background and back button that Init made.
	/// </summary>
	void DestroyAll()
	{
		// Calling this twice, or before Init, would call destroy on destroyed or null buttons,
		// since nothing here clears the button references.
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
		backgroundSprite.destroy();
		backButton.destroy();
	}
	/// <summary>
	/// Builds the background and back button, then calls ScreenOne for the rest. Each run creates
	/// fresh widgets and a fresh text manager, so entering the state again after Exit rebuilds the
	/// whole screen.
	/// </summary>
	public override void Init()
	{
		activeScreen = Screens.One;
		// The background is stretched to Screen.width by Screen.height in pixels, not scaled by
		// uiScale like the buttons.
		backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_artist.jpg", 0, 0, 3);
		backgroundSprite.setSize(Screen.width, Screen.height);
		backgroundSprite.positionFromTopLeft(0,0);

		backButton = UIButton.create(gameManager.mainMenuToolkit,"BackBtn.png","BackBtn.png",0,0);
		backButton.setSize(backButton.width * gameManager.uiScale.x,backButton.height * gameManager.uiScale.y);
		backButton.touchDownSound = gameManager.buttonSound;
		backButton.positionFromTopLeft(0,0);

		// Returns to the category list at once with no delay and clears IsLoading; Exit
		// is expected to run on the state change and clear this screen.
		backButton.onTouchUpInside += (sender) => {
				// If a level tap set IsLoading and its coroutine is still waiting, this resets the
				// flag to false before the state changes.
				gameManager.IsLoading = false;
				gameManager.ChangeState(GameManager.State.Levels);
		};

		ScreenOne();
	}
#endregion
#region METHOD UNITY
	/// <summary>
	/// The per-frame hooks are empty. All input on this screen arrives through the touch handlers
	/// set in Init and ScreenOne.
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
	
	
	/// <summary>
	/// StopAllCoroutines acts on every coroutine running on the game manager, including any started
	/// by other code, not only those started here. It comes before DestroyAll, so no pending switch
	/// runs after the widgets are gone.
	/// </summary>
	public override void Exit()
	{
		// Stops a level switch still waiting in ChangeState, so that only the first tap opens a level,
		// and none opens after back.
		gameManager.StopAllCoroutines();
		DestroyAll();
	}
#endregion	
	
}
