using UnityEngine;

/// <summary>
/// Starts the main menu on the state that GlobalData holds, and switches the menu's states.
/// </summary>
public class MainMenuGameControl : MonoBehaviour {
    public static MainMenuGameControl instance = null;
    [HideInInspector]
    public UIRoot thisRoot;

    void Awake() {
        instance = this;
        thisRoot = GetComponent<UIRoot>();
    }

    void OnDestroy() {
        instance = null;
    }

    /// <summary>
    /// With isNewState false the current state is entered again, as it is when a panel over it closes.
    /// </summary>
    public void setState(GameState state, bool isNewState = true) {
        if (isNewState)
            GlobalData.gameState = state;
        if (state == GameState.HomePage)
            UIControlInMainMenu.instance.showHomePage();
        else if (state == GameState.CareerUI)
            UIControlInMainMenu.instance.showSecondary();
        else if (state == GameState.QuickStart)
            UIControlInMainMenu.instance.showSelectTrack();
        else if (state == GameState.SelectMoto)
            UIControlInMainMenu.instance.showSelectMoto();
    }

    void Start() {
        AudioController.instance.play(AudioType.Menu);
        setState(GlobalData.gameState);
        // Only a first run asks for the player's name.
        if (!GameData.hasCreateName)
            UIControlInMainMenu.instance.showCreateName();
    }
}
