/*
 * Name-entry dialog: clicking create stores the typed name, or "Player" when the trimmed input is
 * empty, and marks the name as created. It then saves, returns control to the home page, triggers
 * the career-mode tutorial hint and destroys itself.
 */
using UnityEngine;

public class UICreatePlayer : MonoBehaviour {
    public UIButton btCreate;
    public UIInput inputField;
    public static UICreatePlayer instance = null;
    void Awake() {
        instance = this;
        UIEventListener.Get(btCreate.gameObject).onClick = createPlayer;
    }

    void createPlayer(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);

        if (validateFormat() == false)
            GameData.playerName = "Player";
        else
            GameData.playerName = inputField.value;

        GameData.setPlayerName(GameData.playerName);
        GameData.hasCreateName = true;
        GameData.setHasCreateName(true);

        GameData.saveData();

        if (UIHomePage.instance != null)
            UIHomePage.instance.enableControl();
        hide();
    }

    public void hide() {
        TurtorialManager.instance.onHintCareerMode();
        Destroy(gameObject);
    }

    void normaliseScale() {
        transform.localScale = Vector3.one;
    }

    void OnDestroy() {
        instance = null;
    }

    public void show() {
        // Assigning transform.parent keeps world scale, so normaliseScale resets the local scale
        // to 1 under the menu controller.
        transform.parent = UIControlInMainMenu.instance.transform;
        normaliseScale();
    }

    private bool validateFormat() {
        string name = inputField.value.Trim();
        if (name.CompareTo(string.Empty) == 0 || name == null)
            return false;

        return true;
    }
}
