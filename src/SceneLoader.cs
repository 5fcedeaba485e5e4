/// <summary>
/// The six riders of the coming race; GameController names the one at its playerLoadID after the
/// player.
/// </summary>
public class SceneLoader {
    public class AIInfo {
        public string name;
        public int countryID;
    }

    public static AIInfo[] aiInfo = {
        new AIInfo { name = "Player", countryID = 0 },
        new AIInfo { name = "Marco", countryID = 1 },
        new AIInfo { name = "Lukas", countryID = 2 },
        new AIInfo { name = "Rafael", countryID = 3 },
        new AIInfo { name = "Luca", countryID = 4 },
        new AIInfo { name = "Diego", countryID = 5 }
    };
}
