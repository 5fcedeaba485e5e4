/*
 * Awake wires each button to a handler, and each handler plays the button sound first. Career and
 * quick start change the menu state through MainMenuGameControl, which records it in GlobalData.
 * Settings, daily bonus and sale open panels through UIControlInMainMenu and leave the state
 * unchanged. show moves the page under the menu root, and hide destroys it.
 */
using UnityEngine;

/// <summary>
/// The home page: the buttons that open what the menu offers from home.
/// </summary>
public class UIHomePage : MonoBehaviour {
    public static UIHomePage instance = null;
    public UIButton btCareer;
    public UIButton btQuickStart;
    public UIButton btSetting;
    public UIButton btDailyBonus;
    public UIButton btSale;

    void Awake() {
        instance = this;
        // The button fields must already be set when Awake runs. Assigning onClick replaces any
        // handler the listener had before.
        UIEventListener.Get(btCareer.gameObject).onClick = career;
        UIEventListener.Get(btQuickStart.gameObject).onClick = quickStart;
        UIEventListener.Get(btSetting.gameObject).onClick = setting;
        UIEventListener.Get(btDailyBonus.gameObject).onClick = dailyBonus;
        UIEventListener.Get(btSale.gameObject).onClick = sale;
    }

    void career(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        MainMenuGameControl.instance.setState(GameState.CareerUI);
    }

    void dailyBonus(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        UIControlInMainMenu.instance.showDailyBonus();
    }

    public void disableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = false;
    }

    public void enableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = true;
    }

    public void hide() {
        Destroy(gameObject);
    }

    void OnDestroy() {
        instance = null;
    }

    /// <summary>
    /// Quick start goes through a state change, as career does, not through a panel.
    /// </summary>
    void quickStart(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        MainMenuGameControl.instance.setState(GameState.QuickStart);
    }

    void sale(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        UIControlInMainMenu.instance.showSale();
    }

    void setting(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        UIControlInMainMenu.instance.showSetting();
    }

    public void show() {
        // The page is parented under the menu root, and its scale is then set back to one.
        transform.parent = UIControlInMainMenu.instance.transform;
        transform.localScale = Vector3.one;
    }
}
