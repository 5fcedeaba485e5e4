/*
 * Seven-day daily-bonus dialog: DailyTimeManger reports which day, if any, can be claimed and how
 * many claims exist. refreshBt redraws the seven slots from those values. getBonus pays the
 * current day's reward, advances achievement 0, saves and redraws. currentDay only holds a real
 * value after show has called refreshBt.
 */
using UnityEngine;

public class UIDailyBonus : MonoBehaviour {
    public static UIDailyBonus instance = null;
    public UIButton btClose;

    private int currentDay;
	private int hasGetDay;
    public UIButton[] btGet = new UIButton[7];
    /// <summary>
    /// Rewards by day index: getBonus credits days 2, 4 and 5 (3000, 4000, 5000) to money and the
    /// rest (5, 10, 15, 30) to gold.
    /// </summary>
    private int[] bonusValue = new int[7] { 5, 10, 3000, 15, 4000, 5000, 30 };
    public GameObject[] getIcon = new GameObject[7];

    public UILabel[] bonusValueTXT = new UILabel[7];
	public UILabel[] daysIcon = new UILabel[7];


    void Awake() {
        instance = this;
        UIEventListener.Get(btClose.gameObject).onClick = close;
        // All seven buttons share getBonus, which ignores the clicked button and pays currentDay;
        // refreshBt enables only that day's button.
        for (int i = 0; i < 7; i++) {
            UIEventListener.Get(btGet[i].gameObject).onClick = getBonus;
        }
    }

    void close(GameObject obj) {
        AudioController.instance.play(AudioType.Button_Press);
        UIControlInMainMenu.instance.hideDailyBonus();
    }

    public void disableControl() {
        btClose.isEnabled = false;
        for (int i = 0; i < btGet.Length; i++)
            btGet[i].isEnabled = false;
    }

    public void enableControl() {
        btClose.isEnabled = true;
        for (int i = 0; i < btGet.Length; i++)
            btGet[i].isEnabled = true;
    }

    void getBonus(GameObject obj) {
		// The claim is recorded for currentDay before the reward is paid and before refreshBt
		// replaces currentDay.
		DailyTimeManger.Instance.SaveReceiveState (currentDay);
		
        AudioController.instance.play(AudioType.Button_Press);
        if (currentDay == 2 || currentDay == 4 || currentDay == 5) {
            GameData.currentMoney += bonusValue[currentDay];
            GameData.setMoney(GameData.currentMoney);
        }
        else {
            GameData.currentGold += bonusValue[currentDay];
            GameData.setGold(GameData.currentGold);
        }

        refreshBt();

		// The claim count plus one moves achievement 0 up at most one step. At 3 or more, -1
		// becomes 0; at 7 or more, 0 becomes 1; at 15 or more, 1 becomes 2. Only the highest
		// threshold reached is checked: a value of -1 with a result of 15 stays -1, while a value
		// of 0 with a result of 7 becomes 1.
		if (DailyTimeManger.Instance.getBonusAlreadyGetCount () + 1 >= 15) {
			if (GameData.canGetAchievementIndex [0] == 1)
				GameData.canGetAchievementIndex [0] = 2;
		} else if (DailyTimeManger.Instance.getBonusAlreadyGetCount () + 1 >= 7) {
			if (GameData.canGetAchievementIndex [0] == 0)
				GameData.canGetAchievementIndex [0] = 1;
		} else if (DailyTimeManger.Instance.getBonusAlreadyGetCount () + 1 >= 3) {
			if (GameData.canGetAchievementIndex [0] == -1)
				GameData.canGetAchievementIndex [0] = 0;
		}
		GameData.setCanGetAchievementIndex (0, GameData.canGetAchievementIndex [0]);
		
		GameData.hasGetDailyBonus = true;
		GameData.setHasGetDailyBonus(GameData.hasGetDailyBonus);
		
		GameData.saveData();

        if (GameData.isNotificationOn){
            Platform.setNotification(1, GameData.hasGetDailyBonus, 0L, "Real Bike Racing", 
                Platform.notification[0]);
        }
		
		// refreshBt runs again after setDailyBonusDay, so the slots use the day and count as they
		// stand after that call.
		Platform.setDailyBonusDay ();
		refreshBt ();
    }

    public void hide() {
        Destroy(gameObject);
    }

    void normaliseScale() {
        transform.localScale = Vector3.one;
    }

    void OnDestroy() {
        instance = null;
    }

    void refreshBt() {
		currentDay = DailyTimeManger.Instance.getDailyBonusDay();
		hasGetDay = DailyTimeManger.Instance.getBonusAlreadyGetCount ();
		for (int i = 0; i < btGet.Length; i++)
			btGet [i].isEnabled = false;
		
		// -1 means nothing to claim today. Days 0 through the claimed count mod 7 then show as
		// taken; for example, 10 claims (count 9) mark days 0 to 2.
		if (currentDay != -1) {
			// Example with currentDay 3: slots 0 to 2 show the taken icon, slot 3 reads "claim"
			// with its button enabled, and slots 4 to 6 read "day5" to "day7".
			for (int i = 0; i < currentDay; i++) {
				getIcon [i].SetActiveRecursively (true);
				daysIcon [i].gameObject.SetActiveRecursively (false);
			}
			btGet [currentDay].isEnabled = true;
			daysIcon [currentDay].gameObject.SetActiveRecursively (true);
			daysIcon [currentDay].text = "claim";
			getIcon [currentDay].SetActiveRecursively (false);
			
			for (int i = currentDay + 1; i < 7; i++) {
				getIcon [i].SetActiveRecursively (false);
				daysIcon [i].gameObject.SetActiveRecursively (true);
				daysIcon [i].text = "day" + (i + 1).ToString ();
			}
		} else {
			for (int i = 0; i <= hasGetDay % 7; i++) {
				getIcon [i].SetActiveRecursively (true);
				daysIcon [i].gameObject.SetActiveRecursively (false);
			}
			for (int i = hasGetDay % 7 + 1; i < 7; i++) {
				getIcon [i].SetActiveRecursively (false);
				daysIcon [i].gameObject.SetActiveRecursively (true);
				daysIcon [i].text = "day" + (i + 1).ToString ();
			}
		}
    }

    public void show() {
        transform.parent = UIControlInMainMenu.instance.transform;
        normaliseScale();
        for (int i = 0; i < 7; i++) {
            // Each label is "x" plus the reward, e.g. "x3000" for index 2.
            bonusValueTXT[i].text = "x"+bonusValue[i].ToString();
        }
        refreshBt();
    }

    /// <summary>
    /// Falls back to searching the scene when the static field is empty and caches the result; it
    /// returns null if no UIDailyBonus exists.
    /// </summary>
    public static UIDailyBonus Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindObjectOfType<UIDailyBonus>();
            }
            return instance;
        }
    }
}
