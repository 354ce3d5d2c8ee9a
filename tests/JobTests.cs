/*
 * Drives the game's screens through the Play helpers. Start stores the level in PlayerPrefs, loads
 * a scene and runs one frame. Do runs text commands such as click, drag and wait, and the asserts
 * read scene names, found objects, PlayerPrefs, Time.timeScale and the captured console output.
 * Serve plays a GamePlay level frame by frame and records each customer it sees in seen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test a job of the game.</summary>
public class JobTests : Play
{
    [Fact]
    public void SplashSetsMusicOnAndGivesWayToTheMainMenuAfterFiveSeconds()
    {
        Start("Splash");
        // The two waits straddle five seconds: at 4.9 s the splash still shows, and at 5.2 s the
        // main menu has loaded.
        Do("wait 4.9");
        Assert.Equal("Splash", Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Do("wait 0.3");
        Assert.Equal("MainMenu", Engine.scene);
    }

    [Fact]
    public void MainMenuButtonsOpenSettingsSetTheMusicOpenAddressesAndPlay()
    {
        Start("MainMenu");
        Do("click settings");
        // While settings are open, no object named play is expected to be found.
        Assert.Null(Find("play"));
        // The short wait gives the toggle frames to reach the music's AudioSource before its
        // volume is read.
        Do("click \"sound off\"", "wait 0.1");
        Assert.Equal(0, Find("music").GetComponent<AudioSource>().volume);
        Do("click \"sound on\"", "wait 0.1");
        Assert.Equal(1, Find("music").GetComponent<AudioSource>().volume);
        Do("click ok");
        Assert.Null(Find("settings panel"));
        Do("click \"rate us\"", "click \"more games\"");
        Assert.Equal(2, output.ToString().Split('\n').Count(line => line.StartsWith("url: https://")));
        Do("click play");
        Assert.NotNull(Find("loading bar"));
        Do("wait 1.5");
        Assert.Equal("Level Selection", Engine.scene);
    }

    [Fact]
    public void LevelSelectionOpensLevelsUpToOneAfterTheLastWonAndLoadsTheChosenLevel()
    {
        Start("Level Selection");
        Assert.True(Open("level 1"));
        // Range(2, 9) yields levels 2 through 10, and all of them start locked on the fresh prefs
        // file.
        Assert.All(Enumerable.Range(2, 9), level => Assert.False(Open("level " + level)));
        Do("click \"level 2\"", "wait 1.5");
        Assert.Equal("Level Selection", Engine.scene);
        // After the locked level 2 is clicked and the scene stays put, Escape returns to the main
        // menu with exactly one "ad: unity" line printed.
        Engine.Key(KeyCode.Escape);
        Do("wait 1.5");
        Assert.Equal("MainMenu", Engine.scene);
        Assert.Single(output.ToString().Split('\n'), line => line.StartsWith("ad: unity"));

        // With 3 levels won, level 4 opens and level 5 stays locked. Choosing level 4 stores 4
        // under "level".
        PlayerPrefs.SetInt("UnlockLevel", 3);
        Start("Level Selection");
        Assert.True(Open("level 4"));
        Assert.False(Open("level 5"));
        Do("click \"level 4\"", "wait 1.5");
        Assert.Equal("GamePlay", Engine.scene);
        Assert.Equal(4, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void LevelOneServedToolByToolIsWon()
    {
        Start("GamePlay", 1);
        // 80 s is 2400 frames at 30 per second. Serve stops early once the win sets timeScale to
        // 0.
        Serve(80);
        Assert.Equal(new[] { "right customer 1" }, seen.Keys);
        Assert.NotNull(Find("success panel"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel"));
        Assert.Equal(0, Time.timeScale);
        // A win below the stored value leaves it at 3, so UnlockLevel is never lowered.
        PlayerPrefs.SetInt("UnlockLevel", 3);
        Start("GamePlay", 1);
        Serve(80);
        Assert.NotNull(Find("success panel"));
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockLevel"));
    }

    [Fact]
    public void LevelNineBringsTheLeftCustomerLaterAndIsWonOnlyWhenBothChairsAreDone()
    {
        Start("GamePlay", 9);
        // No second manager exists at 39.5 s, but one more second brings the left customer.
        Serve(39.5f);
        Assert.Null(Find("Gamemanager2"));
        Serve(1);
        Assert.NotNull(Find("left customer 1"));
        Serve(220);
        Assert.Equal(new[] { "right customer 4", "right customer 2" }, Customers("right"));
        Assert.Equal(new[] { "left customer 1", "left customer 5", "left customer 3" }, Customers("left"));
        Assert.NotNull(Find("success panel"));
    }

    [Fact]
    public void TheTimeBarDrainsAndAtZeroTheLevelIsLost()
    {
        Start("GamePlay", 1);
        Do("wait 40");
        // Half of the 80-second bar remains at 40 s, checked to two decimals. Another 40.1 s runs
        // it out.
        Assert.Equal(0.5f, Fill(), 2);
        Do("wait 40.1");
        Assert.NotNull(Find("fail panel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, Fill());
    }

    [Fact]
    public void PauseStopsTimerAndCustomersUntilResumeAndTheMenusLoadTheirScenes()
    {
        Start("GamePlay", 1);
        // The snapshot is taken 3 s into the pause, and another 3 s must change neither position
        // nor fill.
        Do("wait 1.5", "click pause", "wait 3");
        var customer = Find("right customer 1").transform.position;
        float fill = Fill();
        Do("wait 3");
        Assert.Equal(customer, Find("right customer 1").transform.position);
        Assert.Equal(fill, Fill());
        Do("click resume", "wait 1");
        Assert.NotEqual(customer, Find("right customer 1").transform.position);
        Assert.True(Fill() < fill);

        Do("click pause", "click restart", "wait 0.1");
        Assert.Equal("GamePlay", Engine.scene);
        Assert.Equal(1, Fill(), 2);
        // The success panel is shown directly, without a win, to reach its next button.
        Find("GameM").GetComponent<GameM>().levelSuccessPanel.SetActive(true);
        Do("click next", "wait 0.1");
        Assert.Equal("Level Selection", Engine.scene);
        Start("GamePlay", 1);
        Do("click pause", "click home", "wait 0.1");
        Assert.Equal("MainMenu", Engine.scene);
    }
}
