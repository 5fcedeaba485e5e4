/// <summary>
/// The eight achievements, each in stages: content holds a "(" where a stage's target goes, and
/// reward is the gold that a stage pays. Item 0 counts daily-bonus claims; items 1 to 7 follow
/// UIAchievement.setCurrentData.
/// </summary>
public class AchievementData {
    public string content;
    public int[] achieveValue;
    public int[] reward;
    public int num;

    public static AchievementData[] achievementItems = {
        new AchievementData("Claim the daily bonus ( times", new int[] { 3, 7, 15 }, new int[] { 5, 10, 20 }),
        new AchievementData("Reach a speed of ( km/h", new int[] { 150, 200, 250 }, new int[] { 5, 10, 20 }),
        new AchievementData("Ride ( m in all", new int[] { 10000, 50000, 100000 }, new int[] { 5, 10, 20 }),
        new AchievementData("Complete ( races", new int[] { 10, 50, 100 }, new int[] { 5, 10, 20 }),
        new AchievementData("Win ( money in races", new int[] { 10000, 50000, 100000 }, new int[] { 5, 10, 20 }),
        new AchievementData("Own ( motos", new int[] { 2, 4, 6 }, new int[] { 10, 20, 30 }),
        new AchievementData("Buy ( colours", new int[] { 1, 5, 10 }, new int[] { 5, 10, 20 }),
        new AchievementData("Upgrade ( times", new int[] { 5, 20, 50 }, new int[] { 5, 10, 20 })
    };

    public AchievementData(string content, int[] achieveValue, int[] reward) {
        this.content = content;
        this.achieveValue = achieveValue;
        this.reward = reward;
        num = achieveValue.Length;
    }
}
