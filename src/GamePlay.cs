/*
 * Runs one jigsaw puzzle round. Init spawns the table, light and puzzle prefabs, hands Demo the
 * image loaded from the "level/number" path, and builds the in-game, pause and solved overlays
 * with their buttons placed off screen. Button handlers start AnimateUI coroutines on the
 * GameManager, which slide those overlays in or out with short staggered waits and toggle the
 * pause and picture buttons. Update polls Demo until the puzzle reports solved, then saves
 * progress once and plays the solved overlay, which ends by drawing the move count and time. Exit
 * destroys what Init created.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;




public class GamePlay : GameState
{
    /// <summary>
    /// Set while the reference picture is open; OnGUI draws the picture only while this is true.
    /// </summary>
    private bool isDisplayImage;
	/// <summary>
	/// Latch so the solved handling in Update runs once per round; Init resets it.
	/// </summary>
	private bool isSolved;
    GUISkin customSkin;
    bool isPiecesClicked;
    GameObject puzzle;
    GameObject jigsawMain;
    GameObject table;
    GameObject puzzleJigsaw;
    GameObject directionalLight;
    GameObject cameramain;
    /// <summary>
    /// Full resource path of the puzzle image in the form "level/number"; OnGUI also loads it to
    /// draw the reference picture.
    /// </summary>
    string imagePath = string.Empty;
    /// <summary>
    /// levelname and imageNo are the two parts of imagePath split by SetLevelAndImage. levelname
    /// picks the selection state, and imageNo feeds progress saving and the Next button.
    /// </summary>
    string levelname = string.Empty;
    string imageNo = string.Empty;
    UIButton pausebtn, picturebtn, soundbtn, soundOffbtn, resumebtn, mainmenubtn, selectionbtn, categoriesbtn, crossbtn, nextbtn, moregamebtn;
    UISprite backgroundSprite, pauseSprite, solvedSprite;
    /// <summary>
    /// Each positionTo call overwrites this, so it holds only the most recently started animation.
    /// </summary>
    UIAnimation uiAnimation;
    /// <summary>
    /// Puzzle component taken from the PuzzleJigsaw prefab; it is read for the solved flag, the
    /// move count and the time text.
    /// </summary>
    Demo demo;
    UIText textManager;
    UITextInstance text1, text2;

    /// <summary>
    /// The base class leaves gameManager to subclasses, so the constructor must set it before Init
    /// or any coroutine uses it.
    /// </summary>
    public GamePlay(GameManager gameManager)
    {
        this.gameManager = gameManager;
    }

    /// <summary>
    /// Overload for the solved overlay: isSolved true slides it in, false slides it out. Each step
    /// waits 0.1 seconds before the next element starts, so the pieces arrive one after another.
    /// </summary>
    IEnumerator AnimateUI(float seconds, bool isSolved, Func<float, float> easeEffect)
    {
        if (isSolved)
        {
            HidePlayButtons(true);
            yield return new WaitForSeconds(0.1f);
            // Brings the background to a vertical position of zero, over the board.
            uiAnimation = backgroundSprite.positionTo(seconds, new Vector3(backgroundSprite.position.x, -Screen.height * 0.0f, backgroundSprite.position.z), easeEffect);
            yield return new WaitForSeconds(0.1f);
            uiAnimation = solvedSprite.positionTo(seconds, new Vector3(Screen.width * 0.24f, solvedSprite.position.y, solvedSprite.position.z), easeEffect);
            yield return new WaitForSeconds(0.1f);
            uiAnimation = nextbtn.positionTo(seconds, new Vector3(Screen.width * 0.03f, nextbtn.position.y, nextbtn.position.z), easeEffect);
            yield return new WaitForSeconds(0.1f);
            uiAnimation = moregamebtn.positionTo(seconds, new Vector3(Screen.width * 0.67f, moregamebtn.position.y, moregamebtn.position.z), easeEffect);
            yield return new WaitForSeconds(0.3f);
            // The text is drawn only after the last slide has had 0.3 seconds, so it appears on
            // the finished overlay.
            DrawSolveScreen();
        }
        else
        {
            // Slides each element back out, with the background going to ten screen heights and
            // the rest to one screen width left. It then removes the result text and shows the
            // pause and picture buttons again.
            yield return new WaitForSeconds(0.1f);
            uiAnimation = backgroundSprite.positionTo(seconds, new Vector3(backgroundSprite.position.x, Screen.height * 10f, backgroundSprite.position.z), easeEffect);
            yield return new WaitForSeconds(0.1f);
            uiAnimation = solvedSprite.positionTo(seconds, new Vector3(Screen.width * -1f, solvedSprite.position.y, solvedSprite.position.z), easeEffect);
            yield return new WaitForSeconds(0.1f);
            uiAnimation = nextbtn.positionTo(seconds, new Vector3(Screen.width * -1f, nextbtn.position.y, nextbtn.position.z), easeEffect);
            yield return new WaitForSeconds(0.1f);
            uiAnimation = moregamebtn.positionTo(seconds, new Vector3(Screen.width * -1f, moregamebtn.position.y, moregamebtn.position.z), easeEffect);
            yield return new WaitForSeconds(0.1f);
            DestroyText();
            HidePlayButtons(false);
        }
    }

    /// <summary>
    /// Overload for the pause panel and the reference picture. isDown chooses sliding in or out,
    /// and isbackground chooses the picture (background plus the cross button) over the full pause
    /// panel.
    /// </summary>
    IEnumerator AnimateUI(float seconds, bool isDown, bool isbackground, Func<float, float> easeEffect)
    {
        if (isDown)
        {
            HidePlayButtons(true);
            if (isbackground)
            {
                yield return new WaitForSeconds(0.1f);
                uiAnimation = backgroundSprite.positionTo(seconds, new Vector3(backgroundSprite.position.x, -Screen.height * 0.0f, backgroundSprite.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                // Setting this lets OnGUI draw the picture over the wooden background once the
                // background has started moving in.
                isDisplayImage = true;
                crossbtn.hidden = false;
                HidePlayButtons(true);
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
                uiAnimation = backgroundSprite.positionTo(seconds, new Vector3(backgroundSprite.position.x, -Screen.height * 0.0f, backgroundSprite.position.z), easeEffect);
                yield return new WaitForSeconds(0.01f);
                // Every pause element goes to 30 percent of the screen width from its start off
                // the left edge, keeping the vertical place set in PauseScreen.
                uiAnimation = pauseSprite.positionTo(seconds, new Vector3(Screen.width * 0.3f, pauseSprite.position.y, pauseSprite.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = resumebtn.positionTo(seconds, new Vector3(Screen.width * 0.3f, resumebtn.position.y, resumebtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = soundbtn.positionTo(seconds, new Vector3(Screen.width * 0.3f, soundbtn.position.y, soundbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = soundOffbtn.positionTo(seconds, new Vector3(Screen.width * 0.3f, soundOffbtn.position.y, soundOffbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = mainmenubtn.positionTo(seconds, new Vector3(Screen.width * 0.3f, mainmenubtn.position.y, mainmenubtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = selectionbtn.positionTo(seconds, new Vector3(Screen.width * 0.3f, selectionbtn.position.y, selectionbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = categoriesbtn.positionTo(seconds, new Vector3(Screen.width * 0.3f, categoriesbtn.position.y, categoriesbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.3f);
                // The pause is toggled only after all slides have started. The resume path below
                // toggles it back before its first wait, so each open and each close makes one
                // FlipPause call.
                gameManager.FlipPause();
            }
        }
        else
        {
            if (isbackground)
            {
                yield return new WaitForSeconds(0.1f);
                uiAnimation = backgroundSprite.positionTo(seconds, new Vector3(backgroundSprite.position.x, Screen.height * 10, backgroundSprite.position.z), easeEffect);
                // Cleared as soon as the background starts leaving, so OnGUI stops drawing the
                // picture at once.
                isDisplayImage = false;
                HidePlayButtons(false);
                crossbtn.hidden = true;
            }
            else
            {
                gameManager.FlipPause();
                yield return new WaitForSeconds(0.1f);
                uiAnimation = resumebtn.positionTo(seconds, new Vector3(Screen.width * -1f, resumebtn.position.y, resumebtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = pauseSprite.positionTo(seconds, new Vector3(Screen.width * -1f, pauseSprite.position.y, pauseSprite.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = soundbtn.positionTo(seconds, new Vector3(Screen.width * -1f, soundbtn.position.y, soundbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = soundOffbtn.positionTo(seconds, new Vector3(Screen.width * -1f, soundOffbtn.position.y, soundOffbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = mainmenubtn.positionTo(seconds, new Vector3(Screen.width * -1f, mainmenubtn.position.y, mainmenubtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = selectionbtn.positionTo(seconds, new Vector3(Screen.width * -1f, selectionbtn.position.y, selectionbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                uiAnimation = categoriesbtn.positionTo(seconds, new Vector3(Screen.width * -1f, categoriesbtn.position.y, categoriesbtn.position.z), easeEffect);
                yield return new WaitForSeconds(0.1f);
                // The background leaves last, after every button and the label have started moving
                // off.
                uiAnimation = backgroundSprite.positionTo(seconds, new Vector3(backgroundSprite.position.x, Screen.height * 10, backgroundSprite.position.z), easeEffect);
                HidePlayButtons(false);
                if (isPiecesClicked)
                {
                    isPiecesClicked = false;
                }
            }
        }
    }

    /// <summary>
    /// Clears the GameManager's loading flag two seconds after Init starts this coroutine.
    /// </summary>
    IEnumerator HideLoadingScreen()
    {
        yield return new WaitForSeconds(2);
		gameManager.IsLoading = false;
    }

    #region Screen
    /// <summary>
    /// Builds the pause panel. Each element is sized by uiScale and placed at -1 horizontally, so
    /// it starts off screen until AnimateUI slides it in. Vertical places step by 0.1 from 0.2 to
    /// 0.6, and both sound buttons share 0.3 because only one is shown at a time.
    /// </summary>
    void PauseScreen()
    {
        pauseSprite = gameManager.mainMenuToolkit.addSprite("pauseLabel.png", 0, 0);
        pauseSprite.setSize(pauseSprite.width * gameManager.uiScale.x, pauseSprite.height * gameManager.uiScale.y);
        pauseSprite.positionFromTopLeft(0.02f, -1f);

        resumebtn = UIButton.create(gameManager.mainMenuToolkit, "Resume.png", "Resume.png", 0, 0);
        resumebtn.positionFromTopLeft(0.2f, -1f);
        resumebtn.setSize(resumebtn.width * gameManager.uiScale.x, resumebtn.height * gameManager.uiScale.y);
        resumebtn.onTouchUpInside += (sender) =>
        {
            gameManager.StartCoroutine(AnimateUI(0.2f, false, false, Easing.Linear.easeIn));
        };
        resumebtn.touchDownSound = gameManager.buttonSound;

        soundbtn = UIButton.create(gameManager.mainMenuToolkit, "soundON.png", "soundON.png", 0, 0);
        soundbtn.positionFromTopLeft(0.3f, -1f);
        soundbtn.setSize(soundbtn.width * gameManager.uiScale.x, soundbtn.height * gameManager.uiScale.y);
        soundbtn.onTouchUpInside += (sender) =>
        {
            // Passing false to the GameManager and then refreshing swaps which of the two sound
            // buttons is visible.
            gameManager.SoundOnOff(false);
            SoundOnOff();
        };
        soundbtn.touchDownSound = gameManager.buttonSound;

        soundOffbtn = UIButton.create(gameManager.mainMenuToolkit, "soundOff (2).png", "soundOff (2).png", 0, 0);
        soundOffbtn.positionFromTopLeft(0.3f, -1f);
        soundOffbtn.setSize(soundOffbtn.width * gameManager.uiScale.x, soundOffbtn.height * gameManager.uiScale.y);
        soundOffbtn.onTouchUpInside += (sender) =>
        {
            gameManager.SoundOnOff(true);
            SoundOnOff();
        };
        soundOffbtn.touchDownSound = gameManager.buttonSound;
        // Must come after both sound buttons exist, since SoundOnOff sets the hidden flag on each.
        SoundOnOff();

        mainmenubtn = UIButton.create(gameManager.mainMenuToolkit, "Menu.png", "Menu.png", 0, 0);
        mainmenubtn.positionFromTopLeft(0.4f, -1f);
        mainmenubtn.setSize(mainmenubtn.width * gameManager.uiScale.x, mainmenubtn.height * gameManager.uiScale.y);
        mainmenubtn.onTouchUpInside += (sender) =>
        {
            // Each leaving button flips the pause before changing state, matching the flip made
            // when the panel opened.
            gameManager.FlipPause();
            gameManager.ShowFullScreenAds();
            gameManager.ChangeState(GameManager.State.MainMenu);
        };
        mainmenubtn.touchDownSound = gameManager.buttonSound;

        selectionbtn = UIButton.create(gameManager.mainMenuToolkit, "Selection.png", "Selection.png", 0, 0);
        selectionbtn.positionFromTopLeft(0.5f, -1f);
        selectionbtn.setSize(selectionbtn.width * gameManager.uiScale.x, selectionbtn.height * gameManager.uiScale.y);
        selectionbtn.onTouchUpInside += (sender) =>
        {
            gameManager.FlipPause();
            GoToSelectionState();
        };
        selectionbtn.touchDownSound = gameManager.buttonSound;

        categoriesbtn = UIButton.create(gameManager.mainMenuToolkit, "catagories (2).png", "catagories (2).png", 0, 0);
        categoriesbtn.positionFromTopLeft(0.6f, -1f);
        categoriesbtn.setSize(categoriesbtn.width * gameManager.uiScale.x, categoriesbtn.height * gameManager.uiScale.y);
        categoriesbtn.onTouchUpInside += (sender) =>
        {
            gameManager.FlipPause();
            gameManager.ChangeState(GameManager.State.Levels);
        };
        categoriesbtn.touchDownSound = gameManager.buttonSound;
    }

    /// <summary>
    /// Builds the solved overlay off the left edge; AnimateUI's solved overload moves it in.
    /// </summary>
    void SolvedScreen()
    {
        solvedSprite = gameManager.mainMenuToolkit.addSprite("Solved.png", 0, 0);
        solvedSprite.setSize(solvedSprite.width * gameManager.uiScale.x, solvedSprite.height * gameManager.uiScale.x);
        solvedSprite.positionFromTopLeft(0.15f, -1);

        nextbtn = UIButton.create(gameManager.mainMenuToolkit, "Next.png", "Next.png", 0, 0);
        nextbtn.positionFromTopLeft(0.89f, -1f);
        nextbtn.setSize(nextbtn.width * gameManager.uiScale.x, nextbtn.height * gameManager.uiScale.y);
        nextbtn.onTouchUpInside += (sender) =>
        {
			gameManager.ShowFullScreenAds();
			// Builds the next path in the same level: "Animal" with image "3" gives "Animal/4".
			// Past 15 the number goes back to 1.
			gameManager.ChangeState(GameManager.State.GamePlay, levelname + "/" + GetNextImage());
        };
        nextbtn.touchDownSound = gameManager.buttonSound;

        moregamebtn = UIButton.create(gameManager.mainMenuToolkit, "MoreGames.png", "MoreGames.png", 0, 0);
        moregamebtn.positionFromTopLeft(0.8f, -1f);
        moregamebtn.setSize(moregamebtn.width * gameManager.uiScale.x, moregamebtn.height * gameManager.uiScale.y);
        moregamebtn.onTouchUpInside += (sender) =>
        {
            gameManager.OpenAdsLinks();
        };
        moregamebtn.touchDownSound = gameManager.buttonSound;
    }

    #endregion

    /// <summary>
    /// Shows exactly one of the two sound buttons: the on button when gameManager.Sound is true,
    /// the off button otherwise.
    /// </summary>
    void SoundOnOff()
    {
        if (gameManager.Sound)
        {
            soundOffbtn.hidden = true;
            soundbtn.hidden = false;
        }
        else
        {
            soundOffbtn.hidden = false;
            soundbtn.hidden = true;
        }
    }

    /// <summary>
    /// A true argument hides the pause and picture buttons.
    /// </summary>
    void HidePlayButtons(bool hide)
    {
        pausebtn.hidden = hide;
        picturebtn.hidden = hide;
    }

    /// <summary>
    /// Destroys the scene objects from LoadGameContents and every sprite and button built by the
    /// three screen builders; Exit calls it.
    /// </summary>
    void DestroyEverything()
    {
        UnityEngine.Object.Destroy(puzzle);
        UnityEngine.Object.Destroy(jigsawMain);
        UnityEngine.Object.Destroy(table);
        UnityEngine.Object.Destroy(puzzleJigsaw);
        UnityEngine.Object.Destroy(directionalLight);
        pausebtn.destroy();
        picturebtn.destroy();
        crossbtn.destroy();
        soundbtn.destroy();
        resumebtn.destroy();
        mainmenubtn.destroy();
        selectionbtn.destroy();
        categoriesbtn.destroy();
        backgroundSprite.destroy();
        pauseSprite.destroy();
        soundOffbtn.destroy();
        nextbtn.destroy();
        moregamebtn.destroy();
        solvedSprite.destroy();
        DestroyText();
    }

    /// <summary>
    /// Splits the "level/number" path, so "Animal/3" gives levelname "Animal" and imageNo "3". A
    /// path without a slash makes words[1] throw IndexOutOfRangeException.
    /// </summary>
    void SetLevelAndImage(string image)
    {
        string[] words = image.Split('/');
        levelname = words[0];
        imageNo = words[1];
    }

    /// <summary>
    /// Maps the level name to its selection state; a name matching no case leaves the state
    /// unchanged.
    /// </summary>
    void GoToSelectionState()
    {
        switch (levelname)
        {
            case "Animal":
                gameManager.ChangeState(GameManager.State.AnimalGamePlay);
                break;
            case "Kids":
                gameManager.ChangeState(GameManager.State.KidGamePlay);
                break;
            case "Nature":
                gameManager.ChangeState(GameManager.State.NatureGamePlay);
                break;
            case "Old":
                gameManager.ChangeState(GameManager.State.OldGamePlay);
                break;
            case "Vampires":
                gameManager.ChangeState(GameManager.State.VampireGamePlay);
                break;
            case "Cities":
                gameManager.ChangeState(GameManager.State.CitiesGamePlay);
                break;
            case "Houses":
                gameManager.ChangeState(GameManager.State.HousesGamePlay);
                break;
            case "Islands":
                gameManager.ChangeState(GameManager.State.IslandsGamePlay);
                break;
            case "Villages":
                gameManager.ChangeState(GameManager.State.VillagesGamePlay);
                break;
            case "Babies":
                gameManager.ChangeState(GameManager.State.BabiesGamePlay);
                break;
        }
    }

    private static Dictionary<String, int> bs;

    /// <summary>
    /// Writes the move count and elapsed time from Demo as two white text lines at 40 and 50
    /// percent down, both 28 percent across.
    /// </summary>
    void DrawSolveScreen()
    {
        textManager = new UIText(gameManager.fontToolKit, "englishFont", "englishFont.png");
        text1 = textManager.addTextInstance(demo.jigsawPuzzle.moves + " Moves ", 0f, 0f, 1f * gameManager.uiScale.x, 1, Color.white);
        text1.positionFromTopLeft(0.4f, 0.28f);
        text2 = textManager.addTextInstance(demo.DispTime(), 0f, 0f, 1f * gameManager.uiScale.x, 1, Color.white);
        text2.positionFromTopLeft(0.5f, 0.28f);
    }

    /// <summary>
    /// Removes the result text only when both lines have been created; otherwise it does nothing.
    /// </summary>
    void DestroyText()
    {
        if (text1 != null && text2 != null)
        {
            text1.destroy();
            text2.destroy();
            textManager = null;
        }
    }

    /// <summary>
    /// Parses imageNo, adds one and stores the new number back in imageNo. The returned value goes
    /// back to 1 once it passes 15, so "15" returns 1 and "4" returns 5. A non-numeric imageNo
    /// makes int.Parse throw FormatException.
    /// </summary>
    int GetNextImage()
    {
        int image = int.Parse(imageNo);
        image++;
        imageNo = image.ToString();
        if(image>15)
        {
            image = 1;
        }
        Debug.Log(":::::::::::: "+image );
        return image;
    }

    #region Game Play

    /// <summary>
    /// Builds the in-game layer: the full-screen wooden background and the pause, picture and cross
    /// buttons. The background starts at -10 vertically, away from the board, until AnimateUI
    /// brings it to zero. The cross starts hidden and is shown only while the picture is open.
    /// </summary>
    void GamePlayScreen()
    {
        backgroundSprite = gameManager.mainMenuToolkit.addSprite("Wood_Floors_by_texturemaker.jpg", 0, 0, 2);
        backgroundSprite.setSize(Screen.width, Screen.height);
        backgroundSprite.positionFromTopLeft(-10f, 0);

        pausebtn = UIButton.create(gameManager.mainMenuToolkit, "pause.png", "pause.png", 0, 0);
        pausebtn.positionFromTopLeft(0.02f, 0.01f);
        pausebtn.setSize(pausebtn.width * gameManager.uiScale.x, pausebtn.height * gameManager.uiScale.y);
        pausebtn.onTouchUpInside += (sender) =>
        {
            gameManager.StartCoroutine(AnimateUI(0.2f, true, false, Easing.Linear.easeIn));
        };
        pausebtn.touchDownSound = gameManager.buttonSound;

        // Beside the pause button: shows the whole picture for reference until the cross closes it.
        picturebtn = UIButton.create(gameManager.mainMenuToolkit, "picture.png", "picture.png", 0, 0);
        picturebtn.positionFromTopLeft(0.02f, 0.11f);
        picturebtn.setSize(picturebtn.width * gameManager.uiScale.x, picturebtn.height * gameManager.uiScale.y);
        picturebtn.onTouchUpInside += (sender) =>
        {
            gameManager.StartCoroutine(AnimateUI(0.2f, true, true, Easing.Linear.easeIn));
        };
        picturebtn.touchDownSound = gameManager.buttonSound;

        crossbtn = UIButton.create(gameManager.mainMenuToolkit, "cross.png", "cross.png", 0, 0);
        crossbtn.positionFromTopLeft(0.1f, 0.9f);
        crossbtn.setSize(crossbtn.width * gameManager.uiScale.x, crossbtn.height * gameManager.uiScale.y);
        crossbtn.hidden = true;
        crossbtn.onTouchUpInside += (sender) =>
        {
            gameManager.StartCoroutine(AnimateUI(0.2f, false, true, Easing.Linear.easeIn));
        };
        crossbtn.touchDownSound = gameManager.buttonSound;
    }

    /// <summary>
    /// Spawns the five prefabs from Resources at fixed positions and names each one. It then gives
    /// Demo the Puzzle object and the texture loaded from imagePath. Demo is read from
    /// PuzzleJigsaw, so that prefab must carry a Demo component.
    /// </summary>
    void LoadGameContents()
    {
        table = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Jigsaw/Prefabs/Table"), new Vector3(-1f, 0.9f, 0.36f), Quaternion.Euler(0, 180, 0));
        table.transform.name = "Table";
        directionalLight = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Jigsaw/Prefabs/Directional light"), new Vector3(4.9f, 4.9f, -100f), Quaternion.Euler(0, 0, 3.36f));
        directionalLight.transform.name = "Direction Light";
        puzzleJigsaw = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Jigsaw/Prefabs/PuzzleJigsaw"), new Vector3(0f, 0f, 0.36f), Quaternion.identity);
        puzzleJigsaw.transform.name = "PuzzleJigsaw";
        jigsawMain = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Jigsaw/Prefabs/JigsawMain"), new Vector3(-0.9f, -0.7f, -0.5f), Quaternion.identity);
        jigsawMain.transform.name = "JigsawMain";
        puzzle = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Jigsaw/Prefabs/Puzzle"), new Vector3(0, 0.9f, -1f), Quaternion.Euler(0, 180, 0));
        puzzle.transform.name = "Puzzle";
        demo = puzzleJigsaw.GetComponent<Demo>();
        demo.puzzle = puzzle;
        demo.currentImage = (Texture)Resources.Load(imagePath, typeof(Texture));
    }

    /// <summary>
    /// Records the cleared image under the level name joined to the image number, such as
    /// "Animal3".
    /// </summary>
    void WhenStageClear()
    {
        gameManager.SetPlayerPrefsInfo(levelname + imageNo);
    }

    #endregion

    /// <summary>
    /// imagePath is set before LoadGameContents loads the texture from it, and SetLevelAndImage
    /// then splits the same string. The flags are reset so a new round starts unsolved with no
    /// piece click pending.
    /// </summary>
    public override void Init(string image)
    {
		gameManager.StartCoroutine(HideLoadingScreen());
        customSkin = (GUISkin)Resources.Load("CustomSkin");
        imagePath = image;
		isSolved = false;
		isPiecesClicked = false;
        GamePlayScreen();
        PauseScreen();
        SolvedScreen();
        LoadGameContents();
        SetLevelAndImage(image);
    }

    public override void Init()
    {

    }

    /// <summary>
    /// Polls Demo each frame. The first frame it reports solved starts the solved overlay, saves
    /// progress and sets the latch so later frames skip this.
    /// </summary>
    public override void Update()
    {
        if (!isSolved && demo.IsSolved)
        {
            gameManager.StartCoroutine(AnimateUI(0.2f, true, Easing.Linear.easeIn));
            WhenStageClear();
			isSolved = true;
        }
    }

    public override void FixedUpdate()
    {

    }

    public override void SlowUpdate()
    {

    }

    /// <summary>
    /// When the reference picture is open, draws it inside a group offset 5 pixels across and 25
    /// pixels down, or 100 down on screens wider than 500 pixels. Its left edge and width are
    /// fractions of the screen width, its top a fraction of the height, and its height a fixed 300
    /// pixels. The texture is loaded from Resources on each call.
    /// </summary>
    public override void OnGUI()
    {
        GUI.skin = customSkin;
        int top = 25;
        if (Screen.width > 500)
        {
            top = 100;
        }
        if (isDisplayImage)
        {
            GUI.BeginGroup(new Rect(5, top, Screen.width, Screen.height));
            GUI.DrawTexture(new Rect(Screen.width * 0.15267175f, Screen.height * 0.015873015f, Screen.width * 0.73282444f, 300), (Texture)Resources.Load(imagePath), ScaleMode.StretchToFill, true);
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Tears down everything Init created.
    /// </summary>
    public override void Exit()
    {
        DestroyEverything();
    }
}
