using System;
using UnityEngine;

/// <summary>
/// Counts the daily-bonus claims in PlayerPrefs. The count is the zero-based number of the last
/// claim, -1 before any; the day of the next claim is the one after it, in a week of seven days.
/// </summary>
public class DailyTimeManger {
    private static DailyTimeManger instance = null;

    public static DailyTimeManger Instance {
        get {
            if (instance == null)
                instance = new DailyTimeManger();
            return instance;
        }
    }

    static string today() {
        return DateTime.Today.ToString("yyyy-MM-dd");
    }

    public int getBonusAlreadyGetCount() {
        return PlayerPrefs.GetInt("bonusCount", -1);
    }

    /// <summary>
    /// -1 once today's claim is made.
    /// </summary>
    public int getDailyBonusDay() {
        if (PlayerPrefs.GetString("bonusDate") == today())
            return -1;
        return (getBonusAlreadyGetCount() + 1) % 7;
    }

    public void SaveReceiveState(int day) {
        PlayerPrefs.SetInt("bonusCount", getBonusAlreadyGetCount() + 1);
        PlayerPrefs.SetString("bonusDate", today());
    }
}
