using System;
using UnityEngine;
using Xunit;

// The game's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a player would, through the example's scenes and commands.
/// </summary>
static class Game {
    /// <summary>
    /// A first run: nothing saved yet.
    /// </summary>
    public static void firstRun(string scene) {
        PlayerPrefs.DeleteAll();
        restart(scene);
    }

    /// <summary>
    /// A new run on what the last one saved: what is kept in memory starts over.
    /// </summary>
    public static unsafe void restart(string scene) {
        // The static initialisers run again, as in a new process (the runtime runs a type
        // initialiser only once, so its code is called directly).
        foreach (Type type in new[] { typeof(PlayerPrefs), typeof(GameData), typeof(GlobalData), typeof(TurtorialManager) })
            ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
        Program.start(scene);
    }

    /// <summary>
    /// A later run of a player who has made a name: the menu opens on the home page, with no tutorial.
    /// </summary>
    public static void returning(string scene = "MainMenu") {
        firstRun("MainMenu");
        run("click btCreate");
        restart(scene);
    }

    /// <summary>
    /// The next day's run: the stored claim date is moved back a day.
    /// </summary>
    public static void nextDay() {
        PlayerPrefs.SetString("bonusDate", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
        PlayerPrefs.Save();
        restart("MainMenu");
    }

    public static UIButton button(string name) {
        return Program.find(name).GetComponent<UIButton>();
    }

    public static AudioSource audio(string type) {
        return Program.find(type).GetComponent<AudioSource>();
    }

    public static void run(params string[] commands) {
        foreach (string command in commands)
            Program.run(command);
    }
}
