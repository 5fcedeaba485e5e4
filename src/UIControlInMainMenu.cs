/*
 * Central controller for the main-menu screens. Each full-screen show method hides the screens
 * that would compete with its target, frees unused assets, then loads the target's prefab from
 * Resources when no instance is registered, and calls its show. Dialog methods instead leave the
 * home page visible but switch its controls off, and the matching hide methods switch them back
 * on. The public flags are only read and cleared here, by Update, which turns Escape into a back
 * action chosen by a fixed priority: an open pop window first, then the gold, money or achievement
 * overlays, then state-based navigation through MainMenuGameControl. Other scripts reach the
 * controller through the static instance, so Awake must have run before they call it.
 */
using UnityEngine;

public class UIControlInMainMenu : MonoBehaviour {
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it holds the most recently awakened controller and
    /// is null once that one is destroyed.
    /// </summary>
    public static UIControlInMainMenu instance = null;

    /// <summary>
    /// These flags are cleared here but never set. After the pop-window case, Update checks
    /// isShowGold, then isShowMoney, then isShowAchievement. For the first one that is set, it
    /// reapplies the current state and then clears that flag.
    /// </summary>
    [HideInInspector]
    public bool isShowAchievement = false;
    [HideInInspector]
    public bool isShowGold = false;
    [HideInInspector]
    public bool isShowMoney = false;
    /// <summary>
    /// Update treats this as the outer switch: only while it is true does it consult the
    /// gold-shortage, money-shortage and video-reward flags below, in that order. A true value with
    /// none of them set makes Escape do nothing.
    /// </summary>
    [HideInInspector]
    public bool isShowPopWindow = false;
    [HideInInspector]
    public bool isShowMoneyNotEnoughPop = false;
    [HideInInspector]
    public bool isShowGoldNotEnoughPop = false;
	[HideInInspector]
	public bool isShowVideoReward = false;
    /// <summary>
    /// Assigned in the inspector. showSecondary activates this object when no career-mode screen is
    /// registered, instead of loading a prefab.
    /// </summary>
    public GameObject UICareerModeObj = null;
    void Awake() {
        instance = this;
    }

    /// <summary>
    /// Each hide method closes a dialog and hands input back to the home page. It then unloads
    /// assets that are no longer referenced and forces a garbage collection, so the memory the
    /// dialog held can be reclaimed.
    /// </summary>
    public void hideDailyBonus() {
        if (UIDailyBonus.instance != null)
            UIDailyBonus.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.enableControl();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void hideExit() {
        if (UIExit.instance != null)
            UIExit.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.enableControl();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Unlike the other hide methods, this one leaves the home-page controls alone; Update
    /// re-enables whichever screen sits beneath the pop window itself.
    /// </summary>
    public void hidePopWindow() {
        if (UIPopWindow.instance != null)
            UIPopWindow.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void hideSale() {
        if (UISale.instance != null)
            UISale.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.enableControl();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void hideSetting() {
        if (UISetting.instance != null)
            UISetting.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.enableControl();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    void OnDestroy() {
        instance = null;
    }

    /// <summary>
    /// Full-screen switches like this one hide every other main screen first, so the unload below
    /// can release their assets. They then show the shared UIPublic layer before the target screen.
    /// </summary>
    public void showAchievement() {
        if (UISelectMoto.instance != null)
            UISelectMoto.instance.hide();
        if (UIQuickStart.instance != null)
            UIQuickStart.instance.hide();
        if (UICareerMode.instance != null)
            UICareerMode.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.hide();
        if (UIGold.instance != null)
            UIGold.instance.hide();
        if (UIMoney.instance != null)
            UIMoney.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        // Load-if-missing, then show: the second null check calls show only when instantiating the
        // prefab left a registered instance, and otherwise skips the call.
        if (UIPublic.instance == null)
            Instantiate(Resources.Load("UI/UIPublic"));
        if (UIPublic.instance != null)
            UIPublic.instance.show();
        if (UIAchievement.instance == null)
            Instantiate(Resources.Load("UI/UIAchievement"));
        if (UIAchievement.instance != null)
            UIAchievement.instance.show();
    }

    /// <summary>
    /// Create-name has no hide method here; UICreatePlayer re-enables the home page itself when its
    /// create button is clicked.
    /// </summary>
    public void showCreateName() {
        if (UICreatePlayer.instance == null)
            Instantiate(Resources.Load("UI/UICreatePlayer"));
        if (UICreatePlayer.instance != null)
            UICreatePlayer.instance.show();
        if (UIHomePage.instance != null)
            UIHomePage.instance.disableControl();
    }

    public void showDailyBonus() {
        if (UIHomePage.instance != null)
            UIHomePage.instance.disableControl();

        if (UIDailyBonus.instance == null)
            Instantiate(Resources.Load("UI/UIDailyBonus"));

        if (UIDailyBonus.instance != null)
            UIDailyBonus.instance.show();
    }

    public void showExit() {
        if (UIExit.instance == null)
            Instantiate(Resources.Load("UI/UIExit"));
        if (UIExit.instance != null)
            UIExit.instance.show();
        if (UIHomePage.instance != null)
            UIHomePage.instance.disableControl();
    }

    public void showGold() {
        if (UISelectMoto.instance != null)
            UISelectMoto.instance.hide();
        if (UIQuickStart.instance != null)
            UIQuickStart.instance.hide();
        if (UICareerMode.instance != null)
            UICareerMode.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.hide();
        if (UIMoney.instance != null)
            UIMoney.instance.hide();
        if (UIAchievement.instance != null)
            UIAchievement.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        if (UIPublic.instance == null)
            Instantiate(Resources.Load("UI/UIPublic"));
        if (UIPublic.instance != null)
            UIPublic.instance.show();
        if (UIGold.instance == null)
            Instantiate(Resources.Load("UI/UIGold"));
        if (UIGold.instance != null)
            UIGold.instance.show();
    }

    /// <summary>
    /// This is the only full-screen switch that hides UIPublic rather than showing it, so the home
    /// page appears without that shared layer.
    /// </summary>
    public void showHomePage() {
        if (UISelectMoto.instance != null)
            UISelectMoto.instance.hide();
        if (UIPublic.instance != null)
            UIPublic.instance.hide();
        if (UIQuickStart.instance != null)
            UIQuickStart.instance.hide();
        if (UICareerMode.instance != null)
            UICareerMode.instance.hide();
        if (UIGold.instance != null)
            UIGold.instance.hide();
        if (UIMoney.instance != null)
            UIMoney.instance.hide();
        if (UIAchievement.instance != null)
            UIAchievement.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        if (UIHomePage.instance == null)
            Instantiate(Resources.Load("UI/UIHomePage"));
        if (UIHomePage.instance != null)
            UIHomePage.instance.show();
    }

    public void showMoney() {
        if (UIGold.instance != null)
            UIGold.instance.hide();
        if (UISelectMoto.instance != null)
            UISelectMoto.instance.hide();
        if (UIQuickStart.instance != null)
            UIQuickStart.instance.hide();
        if (UICareerMode.instance != null)
            UICareerMode.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.hide();
        if (UIAchievement.instance != null)
            UIAchievement.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        if (UIPublic.instance == null)
            Instantiate(Resources.Load("UI/UIPublic"));
        if (UIPublic.instance != null)
            UIPublic.instance.show();
        if (UIMoney.instance == null)
            Instantiate(Resources.Load("UI/UIMoney"));
        if (UIMoney.instance != null)
            UIMoney.instance.show();
    }

    public void showPopWindow() {
        if (UIPopWindow.instance == null)
            Instantiate(Resources.Load("UI/UIPopWindow"));
        if (UIPopWindow.instance != null)
            UIPopWindow.instance.show();
    }

    public void showSale() {
        if (UIHomePage.instance != null)
            UIHomePage.instance.disableControl();
        if (UISale.instance == null)
            Instantiate(Resources.Load("UI/UISale"));
        if (UISale.instance != null)
            UISale.instance.show();
    }

    /// <summary>
    /// Opens the career-mode screen; UICareerMode is the one screen left out of the hide list
    /// because it is the target.
    /// </summary>
    public void showSecondary() {
        if (UISelectMoto.instance != null)
            UISelectMoto.instance.hide();
        if (UIQuickStart.instance != null)
            UIQuickStart.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.hide();
        if (UIGold.instance != null)
            UIGold.instance.hide();
        if (UIMoney.instance != null)
            UIMoney.instance.hide();
        if (UIAchievement.instance != null)
            UIAchievement.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        if (UIPublic.instance == null)
            Instantiate(Resources.Load("UI/UIPublic"));
        if (UIPublic.instance != null)
            UIPublic.instance.show();
        // Activating UICareerModeObj replaces the Resources load used elsewhere; the next check
        // calls show only if that activation left UICareerMode.instance set.
        if (UICareerMode.instance == null) {
            instance.UICareerModeObj.SetActive(true);
        }
        if (UICareerMode.instance != null)
            UICareerMode.instance.show();
    }

    public void showSelectMoto() {
        if (UIQuickStart.instance != null)
            UIQuickStart.instance.hide();
        if (UICareerMode.instance != null)
            UICareerMode.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.hide();
        if (UIGold.instance != null)
            UIGold.instance.hide();
        if (UIMoney.instance != null)
            UIMoney.instance.hide();
        if (UIAchievement.instance != null)
            UIAchievement.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        if (UIPublic.instance == null)
            Instantiate(Resources.Load("UI/UIPublic"));
        if (UIPublic.instance != null)
            UIPublic.instance.show();
        if (UISelectMoto.instance == null)
            Instantiate(Resources.Load("UI/UISelecteMoto"));
        if (UISelectMoto.instance != null)
            UISelectMoto.instance.show();
    }

    /// <summary>
    /// The target here is UIQuickStart, the one screen missing from this method's hide list.
    /// </summary>
    public void showSelectTrack() {
        if (UISelectMoto.instance != null)
            UISelectMoto.instance.hide();
        if (UICareerMode.instance != null)
            UICareerMode.instance.hide();
        if (UIHomePage.instance != null)
            UIHomePage.instance.hide();
        if (UIGold.instance != null)
            UIGold.instance.hide();
        if (UIMoney.instance != null)
            UIMoney.instance.hide();
        if (UIAchievement.instance != null)
            UIAchievement.instance.hide();

        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        if (UIPublic.instance == null)
            Instantiate(Resources.Load("UI/UIPublic"));
        if (UIPublic.instance != null)
            UIPublic.instance.show();
        if (UIQuickStart.instance == null)
            Instantiate(Resources.Load("UI/UIQuickStart"));
        if (UIQuickStart.instance != null)
            UIQuickStart.instance.show();
    }

    public void showSetting() {
        if (UIHomePage.instance != null)
            UIHomePage.instance.disableControl();

        if (UISetting.instance == null)
            Instantiate(Resources.Load("UI/UISetting"));

        if (UISetting.instance != null)
            UISetting.instance.show();
    }

    /// <summary>
    /// Escape is ignored while FakeLoading has an instance or the tutorial is running. Otherwise
    /// only the first matching branch below runs per key press.
    /// </summary>
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape) && FakeLoading.instance == null && !TurtorialManager.instance.isInTurtorial) {
            if (instance.isShowPopWindow) {
                // In both shortage branches, the flags are cleared before the window is hidden.
                // Input then goes back to UIPublic and UISelectMoto, and the current state is
                // reapplied with false as the second argument.
                if (instance.isShowGoldNotEnoughPop) {
                    instance.isShowGoldNotEnoughPop = false;
                    instance.isShowPopWindow = false;
                    hidePopWindow();

                    if (UIPublic.instance != null)
                        UIPublic.instance.enableControl();
                    if (UISelectMoto.instance != null)
                        UISelectMoto.instance.enableControl();

                    MainMenuGameControl.instance.setState(GlobalData.gameState, false);
                }
                else if (instance.isShowMoneyNotEnoughPop) {
                    instance.isShowMoneyNotEnoughPop = false;
                    instance.isShowPopWindow = false;
                    hidePopWindow();

                    if (UIPublic.instance != null)
                        UIPublic.instance.enableControl();
                    if (UISelectMoto.instance != null)
                        UISelectMoto.instance.enableControl();

                    MainMenuGameControl.instance.setState(GlobalData.gameState, false);
                }
				else if (instance.isShowVideoReward) {
					instance.isShowVideoReward = false;
					instance.isShowPopWindow = false;
					hidePopWindow();

					if(UIPublic.instance != null){
						UIPublic.instance.enableControl();
						UIPublic.instance.refreshMoneyAndGold();
					}
					if(UIMoney.instance != null)
						UIMoney.instance.enableControl();
					else if(UIGold.instance != null)
                        UIGold.instance.enableControl();
					else if(UISelectMoto.instance != null)
                        UISelectMoto.instance.enableControl();
				}
            }
            else if (instance.isShowGold) {
                // Reapplies the current state, with false as the second argument, instead of
                // moving to another one; the overlay flag is cleared only after that call.
                MainMenuGameControl.instance.setState(GlobalData.gameState, false);
                instance.isShowGold = false;
            }
            else if (instance.isShowMoney) {
                MainMenuGameControl.instance.setState(GlobalData.gameState, false);
                instance.isShowMoney = false;
            }
            else if (instance.isShowAchievement) {
                MainMenuGameControl.instance.setState(GlobalData.gameState, false);
                instance.isShowAchievement = false;
            }
            else if (GlobalData.gameState == GameState.QuickStart) {
                MainMenuGameControl.instance.setState(GameState.HomePage);
            }
            else if (GlobalData.gameState == GameState.CareerUI) {
                MainMenuGameControl.instance.setState(GameState.HomePage);
            }
            else if (GlobalData.gameState == GameState.SelectMoto) {
                MainMenuGameControl.instance.setState(GameState.CareerUI);
            }
            else if (GlobalData.gameState == GameState.HomePage) {
                // On the home page, Escape first closes a showing Platform full-screen small view.
                // Unless the name-creation dialog is open (then Escape does nothing), it closes
                // the first open dialog in the order daily bonus, setting, sale, exit. With none
                // open it shows the exit dialog, so two presses open and then close it.
                if (Platform.isFullScreenSmallShowing()) {
                    Platform.hideFullScreenSmall();
                }
                else if (UICreatePlayer.instance == null) {
                    if (UIDailyBonus.instance != null)
                        hideDailyBonus();
                    else if (UISetting.instance != null)
                        hideSetting();
                    else if (UISale.instance != null)
                        hideSale();
                    else if (UIExit.instance != null)
                        hideExit();
                    else
                        showExit();
                }
            }
        }
    }
}
