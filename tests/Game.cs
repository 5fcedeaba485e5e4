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
    public static void restart(string scene) {
        foreach (Type type in new[] { typeof(PlayerPrefs), typeof(GameData), typeof(GlobalData), typeof(TurtorialManager) })
            type.TypeInitializer.Invoke(null, null);
        Program.start(scene);
    }

    public static void run(params string[] commands) {
        foreach (string command in commands)
            Program.run(command);
    }
}
