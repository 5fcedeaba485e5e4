/// <summary>
/// The 40 career levels: level n runs on track (n - 1) % 5 with race type (n - 1) % 3 + 1.
/// </summary>
public class LevelData {
    public int levelID;
    public int trackID;
    public int raceType;

    public static LevelData[] levels = makeLevels();

    static LevelData[] makeLevels() {
        LevelData[] all = new LevelData[40];
        for (int i = 0; i < all.Length; i++)
            all[i] = new LevelData { levelID = i + 1, trackID = i % 5, raceType = i % 3 + 1 };
        return all;
    }
}
