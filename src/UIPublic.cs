using UnityEngine;

/// <summary>
/// The top bar shared by the full-screen panels: gold, money, and the way to the gold, money and
/// achievement panels. The flag that each button sets tells the Escape handler where the player is.
/// </summary>
public class UIPublic : MonoBehaviour {
    public static UIPublic instance = null;
    public UILabel moneyTXT;
    public UILabel goldTXT;
    public GameObject achievementHint;
    public UIButton btGold;
    public UIButton btMoney;
    public UIButton btAchievement;

    void Awake() {
        instance = this;
        UIEventListener.Get(btGold.gameObject).onClick = gold;
        UIEventListener.Get(btMoney.gameObject).onClick = money;
        UIEventListener.Get(btAchievement.gameObject).onClick = achievement;
    }

    void achievement(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        setShowFlags(false, false, true);
        UIControlInMainMenu.instance.showAchievement();
    }

    public void disableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = false;
    }

    public void enableControl() {
        foreach (UIButton bt in GetComponentsInChildren<UIButton>())
            bt.isEnabled = true;
    }

    void gold(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        setShowFlags(true, false, false);
        UIControlInMainMenu.instance.showGold();
    }

    public void hide() {
        Destroy(gameObject);
    }

    void money(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        setShowFlags(false, true, false);
        UIControlInMainMenu.instance.showMoney();
    }

    void OnDestroy() {
        instance = null;
    }

    public void refreshMoneyAndGold() {
        moneyTXT.text = GameData.currentMoney.ToString();
        goldTXT.text = GameData.currentGold.ToString();
    }

    // Only one of the three panels is open at a time.
    void setShowFlags(bool isShowGold, bool isShowMoney, bool isShowAchievement) {
        UIControlInMainMenu.instance.isShowGold = isShowGold;
        UIControlInMainMenu.instance.isShowMoney = isShowMoney;
        UIControlInMainMenu.instance.isShowAchievement = isShowAchievement;
    }

    public void show() {
        transform.parent = UIControlInMainMenu.instance.transform;
        transform.localScale = Vector3.one;
        refreshMoneyAndGold();
        showAchievementHint();
    }

    /// <summary>
    /// Shown while any achievement has a stage to claim.
    /// </summary>
    public void showAchievementHint() {
        bool canGet = false;
        for (int i = 0; i < AchievementData.achievementItems.Length; i++) {
            if (GameData.canGetAchievementIndex[i] >= GameData.nextAchievementGetIndex[i]
                && GameData.nextAchievementGetIndex[i] < AchievementData.achievementItems[i].num)
                canGet = true;
        }
        achievementHint.SetActive(canGet);
    }
}
