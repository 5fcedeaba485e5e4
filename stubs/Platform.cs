// Stand-in for the game's bridge to the native platform plug-in (ads, feature wall, local
// notifications), which is not rebuilt: no ad is ever shown, the feature wall does nothing, and a
// notification is only logged.
using UnityEngine;

public class Platform {
    public static string[] notification = { "Your daily bonus is waiting!" };

    public static void setNotification(int id, bool hasGetDailyBonus, long delay, string title, string text) {
        Debug.Log("notification " + id + ": " + text);
    }

    public static bool isFullScreenSmallShowing() {
        return false;
    }

    public static void hideFullScreenSmall() {
    }

    public static void showFeatureView() {
    }

    public static void hideFeatureView() {
    }

    public static void setDailyBonusDay() {
    }
}
