/*
 * xUnit tests that drive the game through the Game and Program helpers. They advance simulated
 * time with "wait" commands and then check UI singletons, the global game state and saved
 * PlayerPrefs. The startRace helper runs the main menu, creates a player named Rider, restarts the
 * menu, sets the track ID and only then starts the Race scene, so every race test begins from the
 * same setup.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests {
    // A named player's race, past the tutorial, on the track that the menu chose.
    static void startRace(int trackID) {
        Game.firstRun("MainMenu");
        Game.run("type inputField Rider", "click btCreate");
        Game.restart("MainMenu");
        // The track ID is set after the menu restart and just before the Race scene starts.
        GlobalData.currentTrackID = trackID;
        Program.start("Race");
    }

    [Fact]
    public void raceStartsAfterTheBikerShow() {
        startRace(3);
        UIBikerShow show = UIBikerShow.instance;
        Assert.Equal("Germany", show.countryName.text);
        Assert.Equal(new[] { "Rider", "Marco", "Lukas", "Rafael", "Luca", "Diego" }, show.bikerName.Select(label => label.text));
        // The first row is the player's, Rider, and it is the only one with a hidden flag.
        Assert.False(show.flag[0].gameObject.activeSelf);
        Assert.All(show.flag.Skip(1), flag => Assert.True(flag.gameObject.activeSelf));
        // Index 5 is Diego's row.
        Assert.Equal("UITexture/Spain", show.flag[5].mainTexture.name);
        Assert.False(UIPlay.instance.gameObject.activeSelf);
        Assert.True(Game.audio("BackGroundMusicInPlay").isPlaying);

        // The show lasts two seconds: at 1.9 the race has not started yet, and after another 0.1
        // it has.
        Game.run("wait 1.9");
        Assert.False(GameController.instance.startRace);
        Game.run("wait 0.1");
        Assert.False(show.gameObject.activeSelf);
        Assert.True(UIPlay.instance.gameObject.activeSelf);
        Assert.True(UIPlay.instance.btAddSpeed.isEnabled);
        Assert.Equal(GameState.Play, GlobalData.gameState);
        Assert.True(GameController.instance.startRace);
    }

    [Theory]
    [InlineData(RaceType.Career)]
    [InlineData(RaceType.Quick)]
    public void escapePausesThenLeavesTheResult(RaceType raceType) {
        startRace(0);
        GlobalData.currentRaceType = raceType;
        // An escape this early opens no pause screen. Only the escape sent after two seconds does.
        Game.run("key escape");
        Assert.Null(UIPause.instance);

        Game.run("wait 2", "key escape");
        Assert.NotNull(UIPause.instance);
        Assert.False(UIPlay.instance.gameObject.activeSelf);
        Assert.False(UIPlay.instance.btAddSpeed.isEnabled);
        // A second escape closes the pause screen and enables the speed button again.
        Game.run("key escape");
        Assert.Null(UIPause.instance);
        Assert.True(UIPlay.instance.btAddSpeed.isEnabled);

        Game.run("send UIRoot setState Complete");
        Assert.NotNull(UIComplete.instance);
        // A UIRate is added by hand. The next escape closes it and leaves UIComplete open.
        new GameObject("UIRate").AddComponent<UIRate>();
        Game.run("key escape");
        Assert.Null(UIRate.instance);
        Assert.NotNull(UIComplete.instance);

        // After the final escape, GameController is gone and the 77 gold has been saved. Where the
        // game lands depends on the race type.
        GameData.currentGold = 77;
        Game.run("key escape");
        Assert.Null(GameController.instance);
        Assert.Equal(77, PlayerPrefs.GetInt("currentGold"));
        if (raceType == RaceType.Quick)
            Assert.NotNull(UIQuickStart.instance);
        else
            Assert.True(UICareerMode.instance.gameObject.activeSelf);
    }

    [Fact]
    public void cameraAndLogoFitTheScreen() {
        Screen.width = 960;
        Screen.height = 540;
        Game.firstRun("MainMenu");
        // The screen shrinks to 800x480 after the menu starts at 960x540, and the inset is read at
        // the new size.
        Screen.width = 800;
        Screen.height = 480;
        Rect inset = Program.find("Logo").GetComponent<GUITexture>().pixelInset;
        Assert.Equal(new[] { 12, 22.5f, 120, 56.25f }, new[] { inset.x, inset.y, inset.width, inset.height }, (a, b) => Math.Abs(a - b) < 0.001f);

        Program.start("Race");
        // 800/480 is about 1.6667, so the camera's aspect follows the current screen size to four
        // decimals.
        Assert.Equal(800.0f / 480.0f, Program.find("Camera").GetComponent<Camera>().aspect, 4);
    }

    [Theory]
    [InlineData(RotateAxis.x, 0)]
    [InlineData(RotateAxis.y, 1)]
    [InlineData(RotateAxis.z, 2)]
    public void wingTurnsAboutItsAxis(RotateAxis axis, int turned) {
        Game.firstRun("Race");
        Transform wing = Program.find("Wing").transform;
        wing.GetComponent<WingRotate>().currentAxis = axis;
        // Starting from zero, one second should turn only the chosen axis to 90 degrees, while the
        // others stay at 0.
        wing.eulerAngles = new Vector3(0, 0, 0);
        Game.run("wait 1");
        float[] angles = { wing.eulerAngles.x, wing.eulerAngles.y, wing.eulerAngles.z };
        for (int i = 0; i < 3; i++)
            Assert.Equal(i == turned ? 90.0f : 0.0f, angles[i], 3);
    }

    [Fact]
    public void careerGridLogsItsCentredLevel() {
        Game.returning();
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try {
            Game.run("click btCareer", "wait 0.1");
        }
        finally {
            // Restoring the console in finally keeps it from staying redirected if the click
            // throws.
            Console.SetOut(console);
        }
        // Empty entries are dropped, so the log must hold exactly "Null" followed by "slide".
        Assert.Equal(new[] { "Null", "slide" }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
