/*
 * Drives the main menu through Game's helpers as a player would, with clicks, typed text, Escape
 * presses and waits, and then asserts on the static panel instances, PlayerPrefs and widget states
 * that result. Each test starts from firstRun, with nothing saved, or from returning, where a name
 * is already made. Several tests restart afterwards to show that a change was written to
 * PlayerPrefs and not only held in memory.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {
    [Fact]
    public void firstRunShowsHomePageAndCreateName() {
        Game.firstRun("MainMenu");
        Assert.NotNull(UIHomePage.instance);
        Assert.NotNull(UICreatePlayer.instance);
        Assert.True(Game.audio("Menu").isPlaying);
    }

    /// <summary>
    /// The first case keeps the spaces around the typed name; an input of only spaces is expected
    /// to be stored as Player.
    /// </summary>
    [Theory]
    [InlineData("type inputField  Rider ", " Rider ")]
    [InlineData("type inputField    ", "Player")]
    public void createNameIsKeptAndAskedOnce(string typing, string name) {
        Game.firstRun("MainMenu");
        Game.run(typing, "click btCreate");
        Assert.Null(UICreatePlayer.instance);
        Assert.True(Game.button("btCareer").isEnabled);
        Assert.True(TurtorialManager.instance.isInTurtorial);

        // The restart drops everything held in memory, so the name and the ended tutorial can only
        // come from PlayerPrefs, and the create-name panel must not appear again.
        Game.restart("MainMenu");
        Assert.Equal(name, PlayerPrefs.GetString("playerName"));
        Assert.Null(UICreatePlayer.instance);
        Assert.False(TurtorialManager.instance.isInTurtorial);
    }

    [Fact]
    public void dailyBonusPaysOnceADay() {
        Game.returning();
        // The first claim pays 5 gold, locks every claim button for the rest of the day, shows day
        // 0's got icon and hides its day icon.
        Game.run("click btDailyBonus", "click btGet0");
        Assert.Equal(5, GameData.currentGold);
        Assert.All(UIDailyBonus.instance.btGet, bt => Assert.False(bt.isEnabled));
        Assert.True(UIDailyBonus.instance.getIcon[0].activeSelf);
        Assert.False(UIDailyBonus.instance.daysIcon[0].gameObject.activeSelf);
        Assert.Equal("day2", UIDailyBonus.instance.daysIcon[1].text);

        // Each nextDay moves the stored claim date back a day and restarts, which opens the next
        // slot: the second claim adds 10 gold (5 to 15), and the third pays 3000 money and moves
        // achievement 0 from -1 to 0.
        Game.nextDay();
        Game.run("click btDailyBonus", "click btGet1");
        Assert.Equal(15, GameData.currentGold);
        Assert.Equal(-1, GameData.canGetAchievementIndex[0]);

        Game.nextDay();
        Game.run("click btDailyBonus", "click btGet2");
        Assert.Equal(3000, GameData.currentMoney);
        Assert.Equal(0, GameData.canGetAchievementIndex[0]);
    }

    // The seventh claim pays day 6 and reaches the second stage; the eighth starts a new week.
    [Fact]
    public void dailyBonusCountsClaimsInWeeks() {
        Game.returning();
        // With bonusCount set to 5 and achievement 0 preset at stage 0, the next day's open button
        // is btGet6, which pays the x30 shown and moves the stage to 1.
        PlayerPrefs.SetInt("bonusCount", 5);
        GameData.setCanGetAchievementIndex(0, 0);
        Game.nextDay();
        Game.run("click btDailyBonus");
        Assert.Equal("x30", UIDailyBonus.instance.bonusValueTXT[6].text);
        Game.run("click btGet6");
        Assert.Equal(30, GameData.currentGold);
        Assert.Equal(1, GameData.canGetAchievementIndex[0]);
        Assert.True(UIDailyBonus.instance.getIcon.All(icon => icon.activeSelf));

        // After a full row of got icons, the following day opens btGet0 again with its claim
        // label, and day 1's got icon is cleared.
        Game.nextDay();
        Game.run("click btDailyBonus");
        Assert.True(Game.button("btGet0").isEnabled);
        Assert.Equal("claim", UIDailyBonus.instance.daysIcon[0].text);
        Assert.False(UIDailyBonus.instance.getIcon[1].activeSelf);
    }

    [Fact]
    public void settingsSwitchMusicAndSoundAndKeepThem() {
        Game.returning();
        // Switching the music off stops the menu track at once, but the switch back slides: it is
        // at 29 right after the click and at -30 once 1.5 seconds have passed.
        Game.run("click btSetting", "click btMusicSwitch");
        UISetting setting = UISetting.instance;
        Assert.False(Game.audio("Menu").isPlaying);
        Assert.Equal("off", setting.musicSwitchLabel.text);
        Assert.True(setting.noMusicIcon.activeSelf);
        Assert.Equal(29.0f, setting.musicSwitchBack.localPosition.x, 3);
        Game.run("wait 1.5");
        Assert.Equal(-30.0f, setting.musicSwitchBack.localPosition.x);

        Game.run("click btSoundSwitch");
        // The press sound is stopped by hand after sound is switched off, so the Close click shows
        // that no new press sound starts.
        Game.audio("Button_Press").Stop();
        Game.run("click btClose");
        // Compared with ==, which through Object's overloaded operator also counts a destroyed
        // object as null; Assert.Null would accept only a null reference.
        Assert.True(UISetting.instance == null);
        Assert.False(Game.audio("Button_Press").isPlaying);

        // After the restart the music is still off and both switches open in their off positions,
        // so both settings were saved.
        Game.restart("MainMenu");
        Assert.False(Game.audio("Menu").isPlaying);
        Game.run("click btSetting");
        Assert.Equal("off", UISetting.instance.soundSwitchLabel.text);
        Assert.Equal(-30.0f, UISetting.instance.musicSwitchBack.localPosition.x);
    }

    [Fact]
    public void achievementStageIsClaimedForGold() {
        Game.returning();
        // Achievement 5 is set straight to stage 0 so that its bonus can be claimed.
        GameData.canGetAchievementIndex[5] = 0;
        Game.run("click btCareer", "click btAchievement");
        UIAchievement achievement = UIAchievement.instance;
        // The claimable achievement is expected to come first: its item is named item00, while
        // achievement 0's item is item01.
        Assert.Equal("1/2", achievement.progressTXT[5].text);
        Assert.Equal("item00", achievement.item[5].name);
        Assert.Equal("item01", achievement.item[0].name);
        Assert.True(Program.find("achievementHint").activeSelf);

        // Claiming pays 10 gold, shown on the public gold label, moves the description to the next
        // stage, disables the button and removes the achievement hint.
        Game.run("click btGetBonus5");
        Assert.Equal(10, GameData.currentGold);
        Assert.Equal("10", UIPublic.instance.goldTXT.text);
        Assert.Equal("Own 4 motos", achievement.description[5].text);
        Assert.False(achievement.btGetBonus[5].isEnabled);
        Assert.Null(Program.find("achievementHint"));
    }

    [Theory]
    [InlineData("btTrack0")]
    [InlineData("NextBtn")]
    public void careerLevelLeadsToMotoSelection(string button) {
        Game.returning();
        Game.run("click btCareer");
        Assert.True(Game.button("btTrack0").isEnabled);
        Assert.False(Game.button("btTrack1").isEnabled);
        Assert.True(UICareerMode.instance.levelItem[39].lockIcon.activeSelf);

        // btTrack1 is disabled, so its click reaches no handler; either the track-0 button or
        // NextBtn then opens moto selection for level 0, saves track 0 and hides the career page.
        Game.run("click btTrack1", "click " + button);
        Assert.Same(LevelData.levels[0], GlobalData.currentLevel);
        Assert.Equal(PlayMethod.Normal, GlobalData.currentPlayMethod);
        Assert.Equal(0, PlayerPrefs.GetInt("currentTrackID", -1));
        Assert.Equal(GameState.SelectMoto, GlobalData.gameState);
        Assert.NotNull(UISelectMoto.instance);
        Assert.False(UICareerMode.instance.gameObject.activeSelf);
    }

    [Fact]
    public void escapeLeadsBackThroughTheMenu() {
        Game.returning();
        // On the home page, Escape opens the exit dialog, and a second Escape closes it and leaves
        // the menu buttons enabled.
        Game.run("key escape");
        Assert.NotNull(UIExit.instance);
        Game.run("key escape");
        Assert.Null(UIExit.instance);
        Assert.True(Game.button("btCareer").isEnabled);

        // Escape on moto selection returns to the career page; there, Escape first closes the gold
        // shop, then leaves for the home page, and it also closes a quick-start panel back to
        // home.
        Game.run("click btCareer", "click btTrack0", "key escape");
        Assert.NotNull(UICareerMode.instance);
        Game.run("click btGold");
        Assert.NotNull(UIGold.instance);
        Game.run("key escape");
        Assert.Null(UIGold.instance);
        Assert.NotNull(UICareerMode.instance);
        Game.run("key escape");
        Assert.NotNull(UIHomePage.instance);
        Game.run("click btQuickStart", "key escape");
        Assert.NotNull(UIHomePage.instance);
        Assert.Null(UIQuickStart.instance);
    }

    // The tutorial and the create-name panel hold Escape; then popups close in priority order.
    [Fact]
    public void escapeClosesWhatIsOnTopFirst() {
        Game.firstRun("MainMenu");
        // On a first run the tutorial and the create-name panel hold Escape, so no exit dialog
        // opens before or after the name is made.
        Game.run("key escape");
        Assert.Null(UIExit.instance);
        Game.run("click btCreate", "key escape");
        Assert.Null(UIExit.instance);

        Game.restart("MainMenu");
        UIControlInMainMenu menu = UIControlInMainMenu.instance;
        menu.showSale();
        menu.showSetting();
        menu.showDailyBonus();
        // The three popups, opened as sale, setting and then daily bonus, close one per Escape:
        // daily bonus, then setting, then sale, and the third Escape opens no exit dialog.
        Game.run("key escape");
        Assert.Null(UIDailyBonus.instance);
        Assert.NotNull(UISetting.instance);
        Game.run("key escape");
        Assert.True(UISetting.instance == null);
        Game.run("key escape");
        Assert.Null(UISale.instance);
        Assert.Null(UIExit.instance);

        Game.run("click btCareer", "click btMoney");
        // Flags set by hand let showPopWindow open over the money shop; Escape must close the pop
        // window before the shop, and the shop before the career page.
        menu.isShowPopWindow = menu.isShowVideoReward = true;
        menu.showPopWindow();
        Game.run("key escape");
        Assert.Null(UIPopWindow.instance);
        Assert.NotNull(UIMoney.instance);
        Game.run("key escape");
        Assert.Null(UIMoney.instance);
        Assert.NotNull(UICareerMode.instance);
    }
}
