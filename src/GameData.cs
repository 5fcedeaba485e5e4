/*
 * PlayerPrefs is read once, when the class is first used, and each array element is stored under
 * its own key: the name plus the index, "levelRank0" to "levelRank39". The single-value setters
 * write PlayerPrefs but leave the static fields as they are, so a caller updates both.
 */
using UnityEngine;

/// <summary>
/// What the game keeps across runs, read from PlayerPrefs when first used. Each setter writes one
/// value; saveData saves what was written, saveAllData writes every value first.
/// </summary>
public class GameData {
    public static int currentGold = PlayerPrefs.GetInt("currentGold", 0);
    public static int currentMoney = PlayerPrefs.GetInt("currentMoney", 0);
    public static string playerName = PlayerPrefs.GetString("playerName", "Player");
    /// <summary>
    /// A flag is stored as 1 or 0, and any other stored number reads as false.
    /// </summary>
    public static bool hasCreateName = PlayerPrefs.GetInt("hasCreateName", 0) == 1;
    public static bool hasGetDailyBonus = PlayerPrefs.GetInt("hasGetDailyBonus", 0) == 1;
    public static bool isNotificationOn = PlayerPrefs.GetInt("isNotificationOn", 1) == 1;
    public static bool isMusicOn = PlayerPrefs.GetInt("isMusicOn", 1) == 1;
    public static bool isSoundOn = PlayerPrefs.GetInt("isSoundOn", 1) == 1;
    /// <summary>
    /// There is one entry per achievement. nextAchievementGetIndex is the next stage to claim, and
    /// canGetAchievementIndex is the highest stage reached, -1 before any. For example, a next of
    /// 1, a reached stage of 2 and 3 stages leaves stage 1 to claim.
    /// </summary>
    public static int[] nextAchievementGetIndex = getInts("nextAchievementGetIndex", 8, 0, 0);
    public static int[] canGetAchievementIndex = getInts("canGetAchievementIndex", 8, -1, -1);
    // Only the first level is open on a first run.
    public static bool[] isLevelUnlock = System.Array.ConvertAll(getInts("isLevelUnlock", 40, 1, 0), v => v == 1);
    // 7 means no rank yet.
    public static int[] levelRank = getInts("levelRank", 40, 7, 7);
    public static int bestSpeed = PlayerPrefs.GetInt("bestSpeed", 0);
    public static int gameLength = PlayerPrefs.GetInt("gameLength", 0);
    public static int completeRaceNum = PlayerPrefs.GetInt("completeRaceNum", 0);
    public static int raceGetMoney = PlayerPrefs.GetInt("raceGetMoney", 0);
    /// <summary>
    /// A first run starts with one moto owned.
    /// </summary>
    public static int hasMotoNum = PlayerPrefs.GetInt("hasMotoNum", 1);
    public static int buyColorNum = PlayerPrefs.GetInt("buyColorNum", 0);
    public static int upgradeNum = PlayerPrefs.GetInt("upgradeNum", 0);

    // The first element's default may differ from the others'.
    static int[] getInts(string key, int count, int firstDefault, int defaultValue) {
        int[] values = new int[count];
        for (int i = 0; i < count; i++)
            values[i] = PlayerPrefs.GetInt(key + i, i == 0 ? firstDefault : defaultValue);
        return values;
    }

    /// <summary>
    /// Uses the same key naming as getInts, so values written here are read back there; the number
    /// of keys written is the array's length.
    /// </summary>
    static void setInts(string key, int[] values) {
        for (int i = 0; i < values.Length; i++)
            PlayerPrefs.SetInt(key + i, values[i]);
    }

    /// <summary>
    /// Copies every field in memory into PlayerPrefs, then saves. Values that have no setter are
    /// written here directly.
    /// </summary>
    public static void saveAllData() {
        setGold(currentGold);
        setMoney(currentMoney);
        setPlayerName(playerName);
        setHasCreateName(hasCreateName);
        setHasGetDailyBonus(hasGetDailyBonus);
        PlayerPrefs.SetInt("isNotificationOn", isNotificationOn ? 1 : 0);
        setIsMusicOn(isMusicOn);
        setIsSoundOn(isSoundOn);
        setInts("nextAchievementGetIndex", nextAchievementGetIndex);
        setInts("canGetAchievementIndex", canGetAchievementIndex);
        setInts("isLevelUnlock", System.Array.ConvertAll(isLevelUnlock, v => v ? 1 : 0));
        setInts("levelRank", levelRank);
        PlayerPrefs.SetInt("bestSpeed", bestSpeed);
        PlayerPrefs.SetInt("gameLength", gameLength);
        PlayerPrefs.SetInt("completeRaceNum", completeRaceNum);
        PlayerPrefs.SetInt("raceGetMoney", raceGetMoney);
        PlayerPrefs.SetInt("hasMotoNum", hasMotoNum);
        PlayerPrefs.SetInt("buyColorNum", buyColorNum);
        PlayerPrefs.SetInt("upgradeNum", upgradeNum);
        saveData();
    }

    public static void saveData() {
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes one stored element only; the array in memory is not changed.
    /// </summary>
    public static void setCanGetAchievementIndex(int index, int value) {
        PlayerPrefs.SetInt("canGetAchievementIndex" + index, value);
    }

    /// <summary>
    /// Only this key is written; GlobalData.currentTrackID and the fields here are not changed.
    /// </summary>
    public static void setCurrentTrackID(int trackID) {
        PlayerPrefs.SetInt("currentTrackID", trackID);
    }

    /// <summary>
    /// Stores the given value; currentGold itself is not changed.
    /// </summary>
    public static void setGold(int gold) {
        PlayerPrefs.SetInt("currentGold", gold);
    }

    public static void setHasCreateName(bool hasCreate) {
        PlayerPrefs.SetInt("hasCreateName", hasCreate ? 1 : 0);
    }

    public static void setHasGetDailyBonus(bool hasGet) {
        PlayerPrefs.SetInt("hasGetDailyBonus", hasGet ? 1 : 0);
    }

    public static void setIsMusicOn(bool isOn) {
        PlayerPrefs.SetInt("isMusicOn", isOn ? 1 : 0);
    }

    public static void setIsSoundOn(bool isOn) {
        PlayerPrefs.SetInt("isSoundOn", isOn ? 1 : 0);
    }

    public static void setMoney(int money) {
        PlayerPrefs.SetInt("currentMoney", money);
    }

    public static void setNextAchievementGetIndex(int index, int value) {
        PlayerPrefs.SetInt("nextAchievementGetIndex" + index, value);
    }

    public static void setPlayerName(string name) {
        PlayerPrefs.SetString("playerName", name);
    }
}
