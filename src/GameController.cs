using UnityEngine;

/// <summary>
/// Starts the race scene with the biker show and switches the race's states; leaving for the quick
/// start or career state loads the main menu, which opens on that state.
/// </summary>
public class GameController : MonoBehaviour {
    public static GameController instance = null;
    [HideInInspector]
    public UIRoot thisRoot;
    public int playerLoadID = 0;
    [HideInInspector]
    public bool startRace = false;

    void Awake() {
        instance = this;
        thisRoot = GetComponent<UIRoot>();
    }

    void OnDestroy() {
        instance = null;
    }

    public void setState(GameState state) {
        GlobalData.gameState = state;
        if (state == GameState.Play)
            UIControlInPlay.instance.showUIPlay();
        else if (state == GameState.Pause)
            UIControlInPlay.instance.showPause();
        else if (state == GameState.Complete)
            UIControlInPlay.instance.showComplete();
        else if (state == GameState.QuickStart || state == GameState.CareerUI)
            Application.LoadLevel("MainMenu");
    }

    void Start() {
        SceneLoader.aiInfo[playerLoadID].name = GameData.playerName;
        UIBikerShow.instance.init();
        UIBikerShow.instance.autoContinue();
    }

    public void startCountTime() {
        startRace = true;
    }
}
