/*
 * Builds the category selection screen: a full-screen background, a back button and ten picture
 * buttons, each of which switches the GameManager to its matching gameplay state. Init creates the
 * buttons off-screen through DrawRowWide and DrawRowWideTwo. It then starts AnimateUIWide on the
 * GameManager, which slides the buttons in one at a time and keeps each returned tween in
 * buttonAnimations. Exit stops that coroutine and those tweens before destroying the buttons and
 * background they move.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System;

public class Levels : GameState
{
	/// <summary>
	/// X and Y capture the screen width and height when the state is constructed; the animation
	/// targets below read Screen.width directly instead.
	/// </summary>
	readonly float X, Y;

	public Levels(GameManager gameManager) : base()
	{
		this.gameManager = gameManager;
		
		X = Screen.width;
		Y = Screen.height;
	}

	UIButton animalButton;
	UIButton kidButton;
	UIButton natureButton;
	UIButton oldButton;
	UIButton vampiresButton;
	UIButton citiesButton;
	UIButton housesButton;
	UIButton islandsButton;
	UIButton villagesButton;
	UIButton babiesButton;
	UIButton dressButton;
	UIButton musicButton;
	UIButton backButton;
	
	UIButton categorieslabel;
	
	
	UIScrollableVerticalLayout scroller;
	
	UISprite backgroundButtonSprite;
	UISprite backGroundPictureSprite;
	UISprite backgroundButtonSprite1;
	UISprite backgroundSprite;
	
	void DrawBackButton()
	{
		// Each button is created at 0,0 and then resized by gameManager.uiScale, so its art scales
		// with the device; the scale is applied to the image's own width and height.
		backButton = UIButton.create(gameManager.mainMenuToolkit, "BackBtn.png", "BackBtn1.png", 0,0);
		backButton.setSize(backButton.width * gameManager.uiScale.x , backButton.height * gameManager.uiScale.y );
		backButton.touchDownSound = gameManager.buttonSound;
		// Releasing a touch over the button returns the game to the MainMenu state.
		backButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.MainMenu);
		};
	}
	
	void DrawRowWide()
	{
		animalButton = UIButton.create(gameManager.mainMenuToolkit, "Animal.png", "Animal.png", 0,0);
		animalButton.setSize(animalButton.width * gameManager.uiScale.x , animalButton.height * gameManager.uiScale.y );
		// Only the animal button gets a 30-unit highlighted touch margin on every side; the other
		// buttons keep the default.
		animalButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		// positionFromTopLeft takes fractions of the screen from the top and from the left, so -2
		// puts this button two screen widths left of the visible area. For example, on a
		// 1000-pixel-wide screen it starts at x = -2000, and AnimateUIWide later moves it to x =
		// 150 (0.15 of the width).
		animalButton.positionFromTopLeft(0.1f, -2f);
		animalButton.touchDownSound = gameManager.buttonSound;
		animalButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.AnimalGamePlay);
		};
	
		housesButton = UIButton.create(gameManager.mainMenuToolkit, "Homes.png", "Homes.png", 0,0);
		housesButton.setSize(housesButton.width * gameManager.uiScale.x , housesButton.height * gameManager.uiScale.y );
		// The houses and kid buttons start one screen width to the left (-1), so like the animal
		// button they enter from the left.
		housesButton.positionFromTopLeft(0.35f, -1f);
		housesButton.touchDownSound = gameManager.buttonSound;
		housesButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.HousesGamePlay);
		};
		
		
		kidButton = UIButton.create(gameManager.mainMenuToolkit, "Kid.png", "Kid.png", 0,0);
		kidButton.setSize(kidButton.width * gameManager.uiScale.x , kidButton.height * gameManager.uiScale.y );
		kidButton.positionFromTopLeft(0.65f, -1f);
		kidButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.KidGamePlay);
		};
		kidButton.touchDownSound = gameManager.buttonSound;
		
	
	}
	
	/// <summary>
	/// Creates seven more category buttons, all with a left fraction of 2, so they begin two screen
	/// widths to the right of the screen and slide leftwards during AnimateUIWide. Each tap handler
	/// maps one button to one GameManager gameplay state.
	/// </summary>
	void DrawRowWideTwo()
	{
		natureButton = UIButton.create(gameManager.mainMenuToolkit, "Nature.png", "Nature.png", 0,0);
		natureButton.setSize(natureButton.width * gameManager.uiScale.x , natureButton.height * gameManager.uiScale.y );
		natureButton.positionFromTopLeft(0.1f , 2f);
		natureButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.NatureGamePlay);
		};
		natureButton.touchDownSound = gameManager.buttonSound;
		
		vampiresButton = UIButton.create(gameManager.mainMenuToolkit, "Vampire.png", "Vampire.png", 0,0);
		vampiresButton.setSize(vampiresButton.width * gameManager.uiScale.x , vampiresButton.height * gameManager.uiScale.y );
		// The vampires button starts at the same spot as the nature button; the two differ only in
		// where AnimateUIWide sends them (0.45 versus 0.68 of the width).
		vampiresButton.positionFromTopLeft(0.1f , 2f);
		vampiresButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.VampireGamePlay);
		};
		vampiresButton.touchDownSound = gameManager.buttonSound;
		
		oldButton = UIButton.create(gameManager.mainMenuToolkit, "Old.png", "Old.png", 0,0);
		oldButton.setSize(oldButton.width * gameManager.uiScale.x , oldButton.height * gameManager.uiScale.y );
		oldButton.positionFromTopLeft(0.35f , 2f);
		oldButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.OldGamePlay);
		};
		oldButton.touchDownSound = gameManager.buttonSound;
		

		islandsButton = UIButton.create(gameManager.mainMenuToolkit, "Islands.png", "Islands.png", 0,0);
		islandsButton.setSize(islandsButton.width * gameManager.uiScale.x , islandsButton.height * gameManager.uiScale.y );
		islandsButton.positionFromTopLeft(0.8f, 2f);
		islandsButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.IslandsGamePlay);
		};
		islandsButton.touchDownSound = gameManager.buttonSound;
		
		citiesButton = UIButton.create(gameManager.mainMenuToolkit, "Cities.png", "Cities.png", 0,0);
		citiesButton.setSize(citiesButton.width * gameManager.uiScale.x , citiesButton.height * gameManager.uiScale.y );
		citiesButton.positionFromTopLeft(0.65f , 2f);
		citiesButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.CitiesGamePlay);
		};
		citiesButton.touchDownSound = gameManager.buttonSound;
		
		
		babiesButton = UIButton.create(gameManager.mainMenuToolkit, "Babies.png", "Babies.png", 0,0);
		babiesButton.setSize(babiesButton.width * gameManager.uiScale.x , babiesButton.height * gameManager.uiScale.y );
		babiesButton.positionFromTopLeft(0.39f , 2f);
		babiesButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.BabiesGamePlay);
		};
		babiesButton.touchDownSound = gameManager.buttonSound;
		
		villagesButton = UIButton.create(gameManager.mainMenuToolkit, "Villages.png", "Villages.png", 0,0);
		villagesButton.setSize(villagesButton.width * gameManager.uiScale.x , villagesButton.height * gameManager.uiScale.y );
		villagesButton.positionFromTopLeft(0.55f , 2f);
		villagesButton.onTouchUpInside += (UIButton sender) =>
		{
			gameManager.ChangeState(GameManager.State.VillagesGamePlay);
		};
		villagesButton.touchDownSound = gameManager.buttonSound;

	}

	/// <summary>
	/// Holds every UIAnimation started by AnimateUIWide so that Exit can stop them. Exit clears it,
	/// so entries do not pile up if Init runs again on this instance.
	/// </summary>
	List<UIAnimation> buttonAnimations = new List<UIAnimation>();
	
	/// <summary>
	/// Coroutine run on the GameManager that waits 0.1 s before each of eleven buttons and then
	/// starts a positionTo tween lasting `seconds`. Each tween changes only x and keeps the current
	/// y and z. With seconds = 0.2 from Init, the back button starts moving at 0.1 s, and the
	/// cities button starts at 1.1 s and finishes at 1.3 s.
	/// </summary>
	private IEnumerator AnimateUIWide(float seconds, Func<float, float> easeEffect)
	{
		yield return new WaitForSeconds(0.1f);
		
		// The target x is Screen.width * 0, the left edge, so the back button, created at 0,0,
		// ends at the left side.
		buttonAnimations.Add(backButton.positionTo(seconds, new Vector3(Screen.width * 0f * gameManager.uiScale.x, backButton.position.y, backButton.position.z), easeEffect));
	
		yield return new WaitForSeconds(0.1f);
		
		// Targets are fractions of the current Screen.width; on a 1280-pixel-wide screen, for
		// example, the animal button ends at x = 192.
		buttonAnimations.Add(animalButton.positionTo(seconds, new Vector3(Screen.width * 0.15f, animalButton.position.y, animalButton.position.z), easeEffect));

		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(housesButton.positionTo(seconds, new Vector3(Screen.width * 0.03f, housesButton.position.y, housesButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(kidButton.positionTo(seconds, new Vector3(Screen.width * 0.01f , kidButton.position.y, kidButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(villagesButton.positionTo(seconds, new Vector3(Screen.width * 0.35f, villagesButton.position.y, villagesButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(babiesButton.positionTo(seconds, new Vector3(Screen.width * 0.58f, babiesButton.position.y, babiesButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(natureButton.positionTo(seconds, new Vector3(Screen.width * 0.68f, natureButton.position.y, natureButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(vampiresButton.positionTo(seconds, new Vector3(Screen.width * 0.45f, vampiresButton.position.y, vampiresButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(oldButton.positionTo(seconds, new Vector3(Screen.width * 0.26f, oldButton.position.y, oldButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(islandsButton.positionTo(seconds, new Vector3(Screen.width * 0.25f, islandsButton.position.y, islandsButton.position.z), easeEffect));
		
		yield return new WaitForSeconds(0.1f);
		
		buttonAnimations.Add(citiesButton.positionTo(seconds, new Vector3(Screen.width * 0.68f, citiesButton.position.y, citiesButton.position.z), easeEffect));
	}
	
	/// <summary>
	/// The order matters: both Draw methods and DrawBackButton must run before the coroutine
	/// starts, because AnimateUIWide reads every button field it animates.
	/// </summary>
	public override void Init()
	{
		// The background is stretched to the full screen size whatever its image proportions, and
		// anchored at the top-left corner.
		backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_artist.jpg",0,0,2);
		backgroundSprite.setSize(Screen.width, Screen.height);
		backgroundSprite.positionFromTopLeft(0,0);
		
		DrawRowWide();
		DrawRowWideTwo();
		DrawBackButton();
		
		// The coroutine runs on gameManager, which is why Exit stops it through
		// gameManager.StopAllCoroutines.
		gameManager.StartCoroutine(AnimateUIWide(0.2f, Easing.Linear.easeIn));
		
		Debug.Log("" + Y);
	}
	
	/// <summary>
	/// The per-frame hooks are empty; this screen reacts only through button callbacks.
	/// </summary>
	public override void Update()
	{}
	
	public override void FixedUpdate()
	{}
	
	public override void SlowUpdate()
	{}
	
	public override void OnGUI()
	{}
	
	public override void Exit()
	{
		// Stops the slide-in coroutine first so it cannot start a new tween on a button after it
		// is destroyed. This also stops every other coroutine running on gameManager.
		gameManager.StopAllCoroutines();
		// Tweens that have already started are stopped before their buttons are destroyed below.
		for (int x = 0; x < buttonAnimations.Count; x++)
		{
			buttonAnimations[x].stop();
		}
		buttonAnimations.Clear();
		
		// Destroys the buttons and the background sprite that Init created, with the background
		// last.
		animalButton.destroy();
		kidButton.destroy();
		natureButton.destroy();
		oldButton.destroy();
		vampiresButton.destroy();
		citiesButton.destroy();
		housesButton.destroy();
		islandsButton.destroy();
		villagesButton.destroy();
		babiesButton.destroy();
		backButton.destroy();
		backgroundSprite.destroy();
				
	}
}
