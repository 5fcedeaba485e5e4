/// <summary>
/// What this run knows across scenes; nothing here is saved.
/// </summary>
public class GlobalData {
    public static GameState gameState = GameState.HomePage;
    public static int currentTrackID = 0;
    public static LevelData currentLevel = null;
    public static PlayMethod currentPlayMethod = PlayMethod.Normal;
    public static RaceType currentRaceType = RaceType.Career;
    public static bool unlockNextLevelSuccess = false;
    public static bool isGoodDevice = true;
}
