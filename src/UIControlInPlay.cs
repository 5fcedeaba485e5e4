/*
 * In-race UI controller: its show methods swap between the play HUD, the pause screen and the
 * completion screen. Update turns Escape into pause toggling or, after the race, into leaving for
 * the quick-start or career screen through GameController. The static instance is set in Awake and
 * cleared in OnDestroy.
 */
using UnityEngine;

public class UIControlInPlay : MonoBehaviour {
    public static UIControlInPlay instance = null;
    void Awake() {
        instance = this;
    }

    void OnDestroy() {
        instance = null;
    }

    public void reset() {
        UIPlay.instance.reset();
    }

    /// <summary>
    /// Completion keeps UIPlay visible but without input, whereas pause hides it entirely. Both
    /// close the other overlay and then release unused assets.
    /// </summary>
    public void showComplete() {
        if (UIComplete.instance == null)
            Instantiate(Resources.Load("UI/UIComplete"));
        if (UIComplete.instance != null)
            UIComplete.instance.show();
        if (UIPlay.instance != null)
            UIPlay.instance.disableControl();
        if (UIPause.instance != null)
            UIPause.instance.hide();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void showPause() {
        if (UIPause.instance == null)
            Instantiate(Resources.Load("UI/UIPause"));
        if (UIPause.instance != null)
            UIPause.instance.show();
        if (UIPlay.instance != null) {
            UIPlay.instance.disableControl();
            UIPlay.instance.hide();
        }
        if (UIComplete.instance != null)
            UIComplete.instance.hide();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Only re-shows an existing UIPlay; unlike the overlays, it never loads one from Resources.
    /// </summary>
    public void showUIPlay() {
        if (UIPlay.instance != null) {
            UIPlay.instance.show();
            UIPlay.instance.enableControl();
        }
        if (UIPause.instance != null)
            UIPause.instance.hide();
        if (UIComplete.instance != null)
            UIComplete.instance.hide();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    void Update() {
        // Escape counts only once GameController.instance.startRace is true and neither loading
        // nor the tutorial is active.
        if (Input.GetKeyDown(KeyCode.Escape) && FakeLoading.instance == null && !TurtorialManager.instance.isInTurtorial && GameController.instance.startRace) {
            if (GlobalData.gameState == GameState.Play) {
                GameController.instance.setState(GameState.Pause);
            }
            else if (GlobalData.gameState == GameState.Pause) {
                GameController.instance.setState(GameState.Play);
            }
            else if (GlobalData.gameState == GameState.Complete) {
                // After the race, Escape first closes the Platform full-screen small view, then a
                // rating dialog (re-enabling the completion controls). Otherwise it saves all data
                // and leaves for QuickStart after a quick race, or CareerUI for any other race
                // type.
                if (Platform.isFullScreenSmallShowing()) {
                    Platform.hideFullScreenSmall();
                }
                else if (UIRate.instance != null) {
                    if (UIComplete.instance != null)
                        UIComplete.instance.enableControl();
                    UIRate.instance.hide();
                }
                else {
                    GameData.saveAllData();
                    if (GlobalData.currentRaceType == RaceType.Quick)
                        GameController.instance.setState(GameState.QuickStart);
                    else
                        GameController.instance.setState(GameState.CareerUI);
                }
            }
        }
    }
}
