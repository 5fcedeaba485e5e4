using UnityEngine;
using Xunit;

public class MenuTests {
    [Fact]
    public void firstRunShowsHomePageAndCreateName() {
        Game.firstRun("MainMenu");
        Assert.NotNull(UIHomePage.instance);
        Assert.NotNull(UICreatePlayer.instance);
        Assert.True(Program.find("Menu").GetComponent<AudioSource>().isPlaying);
    }
}
