/*
 * Checks the menu scripts by building their objects by hand, saving any PlayerPrefs they read,
 * then advancing a frame before asserting. The reward manager turns a saved score into lit stars
 * on a level button and places the spawned button under its Spacer. The colour changer paints the
 * buggy, saves a code and shows only the matching panel, and the render selector reads that code
 * back. The loading screen fills its bar over Run time, and the settings menu swaps its panels.
 * MainMenu and ColourMenu wire the fields these scripts need.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MainMenuLightsTheLevelButtonsStarsFromItsSavedScoreAndKeepsTheSaves()
    {
        // The scene switches to MainMenu first, and the saves follow so they are in place for the
        // first frame.
        UnityHost.Reset("MainMenu");
        PlayerPrefs.SetInt("Level1_score", 45);
        // The colour code is saved only to prove the main menu leaves it unchanged.
        PlayerPrefs.SetInt("RenderChange2", 3);
        (RewardManager manager, LevelButton button) = MainMenu();
        UnityHost.Frame(0.1f);
        // A score of 45 lights two of the three stars, while the next test shows that 50 lights
        // all three.
        Assert.Equal(new[] { true, true, false }, new[] { button.Star1, button.Star2, button.Star3 }.Select(s => s.activeSelf));
        // The spawned copy is found by its (Clone) name and must be parented to Spacer.
        Assert.Same(manager.Spacer, Clone("LevelButton").transform.parent);
        // The test never wrote Level1, so the main menu itself must store 1 there.
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
        Assert.Equal(3, PlayerPrefs.GetInt("RenderChange2"));

        // Opt and LSelect load the scene they are given, and Quit only shows up through
        // QuitRequested.
        manager.Opt("Options");
        Assert.Equal("Options", ActiveScene);
        manager.LSelect("LevelSelect");
        Assert.Equal("LevelSelect", ActiveScene);
        manager.Quit();
        Assert.True(UnityHost.QuitRequested);
    }

    [Fact]
    public void ASavedScoreOf50LightsAllThreeStarsOfTheLevelButton()
    {
        PlayerPrefs.SetInt("Level1_score", 50);
        LevelButton button = MainMenu().button;
        UnityHost.Frame(0.1f);
        Assert.True(button.Star3.activeSelf);
    }

    [Fact]
    public void ColourButtonsPaintTheBuggySaveTheirCodeAndHighlightOnlyTheirPanel()
    {
        RenderChange2 change = ColourMenu();
        GameObject[] panels = { change.bluePanel, change.yellowPanel, change.pinkPanel, change.greenPanel };
        UnityHost.Frame(0.1f);
        // Before any press, only the blue panel is shown.
        Assert.Equal(new[] { true, false, false, false }, panels.Select(p => p.activeSelf));

        // Buttons, materials and codes share one order, so index code - 1 pairs each button with
        // its material.
        Action[] buttons = { change.BB, change.BY, change.BP, change.BG };
        Material[] paints = { change.blue, change.yellow, change.pink, change.green };
        for (int code = 1; code <= 4; code++)
        {
            buttons[code - 1]();
            Assert.Same(paints[code - 1], change.Buggy.GetComponent<Renderer>().material);
            Assert.Equal(code, PlayerPrefs.GetInt("RenderChange2"));
            // For code 2 the expected panels are false, true, false, false, so only the pressed
            // colour's panel stays on.
            Assert.Equal(Enumerable.Range(1, 4).Select(panel => panel == code), panels.Select(p => p.activeSelf));
        }

        SceneManager.LoadScene("LSelect2");
        // The colour changer must still exist after the scene changes to LSelect2.
        Assert.Contains(change.gameObject, UnityHost.Objects);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void SavedColourCodePicksTheBuggysMaterialAndZeroKeepsItsOwn(int code)
    {
        var level = new Level1();
        var select = new GameObject("RenderSelect").AddComponent<RenderSelect>();
        select.Buggy = level.Buggy;
        select.carS = ColourMenu();
        // The assignments set the selector's materials and also place them at indexes 1 to 4, and
        // index 0 holds the buggy's own material.
        Material[] paints =
        {
            level.Buggy.GetComponent<Renderer>().material, select.blue = new Material(), select.yellow = new Material(),
            select.pink = new Material(), select.green = new Material(),
        };
        // Code 0 expects index 0, the untouched material, while codes 1 to 4 expect blue, yellow,
        // pink and green.
        PlayerPrefs.SetInt("RenderChange2", code);
        UnityHost.Frame(0.1f);
        Assert.Same(paints[code], level.Buggy.GetComponent<Renderer>().material);
    }

    [Fact]
    public void ColourMenuGoesOnToTheLevelSelection()
    {
        new GameObject("ColorMenu").AddComponent<ColorMenu>().OnGo();
        Assert.Equal("LSelect2", ActiveScene);
    }

    [Fact]
    public void LoadingScreenFillsTheBarAtItsSpeedThenLoadsItsLevel()
    {
        var screen = new GameObject("LoadingScreen").AddComponent<LSRad10>();
        // The private speed of 50 makes the bar show 50% after one second of Run, and passing 100%
        // after another 1.1 seconds shows DONE! and loads Level10.
        typeof(LSRad10).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, 50f);
        screen.LoadingBar = new GameObject("LoadingBar").AddComponent<Image>().transform;
        screen.TextIndicator = Level1.NewText("Percent").transform;
        screen.TextLoading = new GameObject("Loading").transform;
        Text percent = screen.TextIndicator.GetComponent<Text>();
        // With the time scale at zero the bar still advances, so its progress cannot depend on
        // scaled time.
        Time.timeScale = 0;
        UnityHost.Frame(0.1f);
        UnityHost.Run(1);
        Assert.Equal("50%", percent.text);
        Assert.Equal(0.5f, screen.LoadingBar.GetComponent<Image>().fillAmount);
        Assert.True(screen.TextLoading.gameObject.activeSelf);

        UnityHost.Run(1.1f);
        Assert.Equal("DONE!", percent.text);
        Assert.False(screen.TextLoading.gameObject.activeSelf);
        Assert.Equal("Level10", ActiveScene);
    }

    [Fact]
    public void SettingsPanelOpensOverThePausePanelAndTimeStaysFrozenWhenItCloses()
    {
        var menu = new GameObject("SettMenu").AddComponent<SettMenu>();
        menu.pausePanel = new GameObject("PausePanel");
        menu.setPanel = new GameObject("SettingsPanel");
        // The first frame hides both panels.
        UnityHost.Frame(0.1f);
        Assert.False(menu.pausePanel.activeSelf);
        Assert.False(menu.setPanel.activeSelf);

        menu.OnSet();
        Assert.True(menu.setPanel.activeSelf);
        Assert.False(menu.pausePanel.activeSelf);
        // Opening settings leaves time frozen, and closing them keeps it at zero.
        Assert.Equal(0, Time.timeScale);

        menu.OfSet();
        Assert.True(menu.pausePanel.activeSelf);
        Assert.False(menu.setPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    /// <summary>
    /// The stars start hidden and the label reads 1, so any star lit after a frame comes from the
    /// saved score.
    /// </summary>
    private static (RewardManager manager, LevelButton button) MainMenu()
    {
        GameObject prefab = UnityHost.Prefab("LevelButton");
        prefab.tag = "LevelButton";
        var button = prefab.AddComponent<LevelButton>();
        button.LevelText = Level1.NewText("LevelText");
        button.LevelText.text = "1";
        button.unlocked = 1;
        button.Star1 = Level1.Hidden("Star1");
        button.Star2 = Level1.Hidden("Star2");
        button.Star3 = Level1.Hidden("Star3");
        var manager = new GameObject("RewardManager").AddComponent<RewardManager>();
        manager.levelButton = prefab;
        manager.Spacer = new GameObject("Spacer").transform;
        return (manager, button);
    }

    /// <summary>
    /// Four separate materials let Assert.Same tell the colours apart, and no frame is run here.
    /// </summary>
    private static RenderChange2 ColourMenu()
    {
        var change = new GameObject("RenderChange").AddComponent<RenderChange2>();
        change.Buggy = new GameObject("ShowroomBuggy");
        change.Buggy.AddComponent<Renderer>();
        change.blue = new Material();
        change.yellow = new Material();
        change.pink = new Material();
        change.green = new Material();
        change.bluePanel = new GameObject("BluePanel");
        change.yellowPanel = new GameObject("YellowPanel");
        change.pinkPanel = new GameObject("PinkPanel");
        change.greenPanel = new GameObject("GreenPanel");
        return change;
    }
}
