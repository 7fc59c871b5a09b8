using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's core: holds one object for each screen state and runs the active one, owns the two
/// sprite toolkits, the button sound, the sound setting, the loading picture, the pause and the
/// saved progress, and passes ad requests on to the ad network.
/// </summary>
public class GameManager : MonoBehaviour
{
    public enum State
    {
        MainMenu,
        Levels,
        GamePlay,
        AnimalGamePlay,
        KidGamePlay,
        NatureGamePlay,
        OldGamePlay,
        VampireGamePlay,
        CitiesGamePlay,
        HousesGamePlay,
        IslandsGamePlay,
        VillagesGamePlay,
        BabiesGamePlay
    }

    /// <summary>The screen size that the art was made for.</summary>
    const float ArtWidth = 960f, ArtHeight = 640f;

    public UIToolkit mainMenuToolkit;
    public UIToolkit fontToolKit;
    public Vector2 uiScale;
    public AudioClip buttonSound;
    /// <summary>While set, the loading picture is drawn over everything.</summary>
    public bool IsLoading;
    public bool Sound;

    Dictionary<State, GameState> states;
    GameState activeState;
    Texture loadingPicture;
    float slowUpdateSeconds;

    void Awake()
    {
        // No scene is written, so the toolkits are made here with their atlas lists.
        mainMenuToolkit = gameObject.AddComponent<UIToolkit>();
        mainMenuToolkit.atlasName = "mainMenuAtlas";
        fontToolKit = gameObject.AddComponent<UIToolkit>();
        fontToolKit.atlasName = "englishFontAtlas";
        uiScale = new Vector2(Screen.width / ArtWidth, Screen.height / ArtHeight);
        buttonSound = (AudioClip)Resources.Load("buttonSound", typeof(AudioClip));
        loadingPicture = (Texture)Resources.Load("Loading", typeof(Texture));
        Sound = PlayerPrefs.GetInt("Sound", 1) == 1;
        AudioListener.volume = Sound ? 1 : 0;

        states = new Dictionary<State, GameState>
        {
            { State.MainMenu, new MainMenu(this) },
            { State.Levels, new Levels(this) },
            { State.GamePlay, new GamePlay(this) },
            { State.AnimalGamePlay, new AnimalGamePlay(this) },
            { State.KidGamePlay, new KidGamePlay(this) },
            { State.NatureGamePlay, new NatureGamePlay(this) },
            { State.OldGamePlay, new OldGamePlay(this) },
            { State.VampireGamePlay, new VampireGamePlay(this) },
            { State.CitiesGamePlay, new CitiesGamePlay(this) },
            { State.HousesGamePlay, new HousesGamePlay(this) },
            { State.IslandsGamePlay, new IslandsGamePlay(this) },
            { State.VillagesGamePlay, new VillagesGamePlay(this) },
            { State.BabiesGamePlay, new BabiesGamePlay(this) }
        };
    }

    void Start()
    {
        ChangeState(State.MainMenu);
    }

    /// <summary>Exits the active state, then makes the given one active and calls its Init.</summary>
    public void ChangeState(State state)
    {
        SwitchTo(state).Init();
    }

    /// <summary>As ChangeState(State), calling Init with the image, "level/number".</summary>
    public void ChangeState(State state, string image)
    {
        SwitchTo(state).Init(image);
    }

    GameState SwitchTo(State state)
    {
        if (activeState != null)
        {
            activeState.Exit();
        }
        activeState = states[state];
        return activeState;
    }

    void Update()
    {
        activeState.Update();
        slowUpdateSeconds += Time.deltaTime;
        if (slowUpdateSeconds >= 1)
        {
            slowUpdateSeconds = 0;
            activeState.SlowUpdate();
        }
    }

    void FixedUpdate()
    {
        activeState.FixedUpdate();
    }

    void OnGUI()
    {
        activeState.OnGUI();
        if (IsLoading)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingPicture, ScaleMode.StretchToFill, true);
        }
    }

    /// <summary>Turns sound on or off, keeps the choice for the next start and applies it.</summary>
    public void SoundOnOff(bool on)
    {
        Sound = on;
        PlayerPrefs.SetInt("Sound", on ? 1 : 0);
        PlayerPrefs.Save();
        AudioListener.volume = on ? 1 : 0;
    }

    /// <summary>Stops game time, or starts it again.</summary>
    public void FlipPause()
    {
        Time.timeScale = Time.timeScale == 0 ? 1 : 0;
    }

    /// <summary>Marks a picture, such as "Animal3", as finished.</summary>
    public void SetPlayerPrefsInfo(string key)
    {
        PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.Save();
    }

    /// <summary>The stored value for the key; 0 when it was never set.</summary>
    public int GetPlayerPrefsInfo(string key)
    {
        return PlayerPrefs.GetInt(key, 0);
    }

    public void ShowFullScreenAds()
    {
        AdNetwork.ShowFullScreenAd();
    }

    public void OpenAdsLinks()
    {
        AdNetwork.OpenMoreGamesLink();
    }
}
