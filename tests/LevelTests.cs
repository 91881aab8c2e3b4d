using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    private readonly Level1 level;

    public LevelTests() => level = new Level1();

    [Fact]
    public void TimerRunningOutOpensTheGameOverPanelAndFreezesTime()
    {
        // One frame calls Start and then Update with a deltaTime of 1, so a timer that starts at
        // 60 already reads 59.
        UnityHost.Frame(1);
        Assert.Equal("Score : 0", level.Timer.scoreText.text);
        Assert.Equal("Time : 59", level.Timer.RT.text);

        // The frame after AddScore lets Update run before the saved score and the panel are read.
        level.Timer.AddScore(20);
        UnityHost.Frame(1);
        Assert.Equal("Score : 20", level.Timer.scoreText.text);
        Assert.Equal("Time : 58", level.Timer.RT.text);
        Assert.Equal(20, PlayerPrefs.GetInt("Level1_score"));
        Assert.False(level.Over.gameOverPanel.activeSelf);

        // Run(58.5f) is 3744 frames of 1/64 s, which takes the timer from 58 to -0.5, past zero.
        UnityHost.Run(58.5f);
        Assert.True(level.Over.gameOverPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Theory]
    [InlineData(49, 0)]
    [InlineData(50, 1)]
    public void AScoreOf50UnlocksTheNextLevel(int score, int unlocked)
    {
        // The first frame runs Start before the points are added, so a Start that zeroes the score
        // cannot wipe them.
        UnityHost.Frame(0.1f);
        level.Timer.AddScore(score);
        UnityHost.Frame(0.1f);
        Assert.Equal(unlocked, PlayerPrefs.GetInt("Level2"));
    }

    [Fact]
    public void BuggyBreakingABoxScoresAndLeavesItsRemainsAndDiamond()
    {
        UnityHost.Frame(0.1f);
        // Collide ends with EndFrame, which runs the Destroy deferred during the hit, so the box
        // is already gone from Objects here.
        UnityHost.Collide(level.Buggy, level.Box.gameObject);
        Assert.Equal("Score : 10", level.Timer.scoreText.text);
        Assert.DoesNotContain(level.Box.gameObject, UnityHost.Objects);
        // The field still reaches the removed box's Transform, so (0, 0, 30) is where both copies
        // are expected.
        Assert.Equal(level.Box.transform.position, Clone("BoxRemains").transform.position);
        Assert.Equal(level.Box.transform.position, Clone("Diamond").transform.position);
    }

    [Fact]
    public void APlainPickupScoresForItsLevelAndDisappears()
    {
        // Reset clears the Level1 objects built by the constructor and names the scene Level6,
        // which the CheckCurrentLevel of TAS6 matches at i = 6.
        UnityHost.Reset("Level6");
        var buggy = new GameObject("Buggy") { tag = "Player" };
        var timer = buggy.AddComponent<TAS6>();
        timer.scoreText = Level1.NewText("ScoreText");
        // timer.over is left null; Update uses it only once timeleft is below zero, far beyond the
        // 0.1 s run here.
        timer.RT = Level1.NewText("TimeText");
        var pickup = new GameObject("Pickup").AddComponent<COL6>();
        UnityHost.Frame(0.1f);
        UnityHost.Collide(buggy, pickup.gameObject);
        Assert.Equal("Score : 10", timer.scoreText.text);
        Assert.DoesNotContain(pickup.gameObject, UnityHost.Objects);
    }

    [Fact]
    public void OnlyTheObjectNamedBuggyTriggersPickupsFinishAndCrashLines()
    {
        GroundFinishLine1 crash = CrashLine();
        UnityHost.Frame(0.1f);
        var other = new GameObject("Buggy(Clone)");
        int objects = UnityHost.Objects.Count;
        foreach (GameObject target in new[] { level.Box.gameObject, level.Finish.gameObject, crash.gameObject })
            UnityHost.Collide(other, target);
        // Four seconds outlast the three-second delay of the finish and crash tests, so a late
        // panel would be caught.
        UnityHost.Run(4);
        Assert.Equal(0, level.Timer.score);
        Assert.Equal(objects, UnityHost.Objects.Count);
        Assert.False(level.Menu.rewardPanel.activeSelf);
        Assert.False(level.Over.gameOverPanel.activeSelf);
    }

    [Fact]
    public void FinishLineWrecksTheBuggyAndOpensTheRewardPanelThreeSecondsLater()
    {
        UnityHost.Frame(0.1f);
        UnityHost.Collide(level.Buggy, level.Finish.gameObject);
        AssertWrecked();
        UnityHost.Run(3);
        Assert.True(level.Menu.rewardPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void CrashLineWrecksTheBuggyAndEndsTheGameThreeSecondsLater()
    {
        GroundFinishLine1 crash = CrashLine();
        UnityHost.Frame(0.1f);
        UnityHost.Collide(level.Buggy, crash.gameObject);
        AssertWrecked();
        UnityHost.Run(3);
        Assert.True(level.Over.gameOverPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void RewardAndGameOverPanelsWaitThreeSecondsOfGameTimeAndNotWhileFrozen()
    {
        GroundFinishLine1 crash = CrashLine();
        UnityHost.Frame(0.1f);
        UnityHost.Collide(level.Buggy, level.Finish.gameObject);
        UnityHost.Collide(new GameObject("Buggy"), crash.gameObject);
        // First 2.5 s of game time pass. The next five seconds at scale 0 make deltaTime 0 and add
        // nothing, and the final 0.5 s brings the game time since the hits to 3 s.
        UnityHost.Run(2.5f);
        Time.timeScale = 0;
        UnityHost.Run(5);
        Assert.False(level.Menu.rewardPanel.activeSelf);
        Assert.False(level.Over.gameOverPanel.activeSelf);

        Time.timeScale = 1;
        UnityHost.Run(0.5f);
        Assert.True(level.Menu.rewardPanel.activeSelf);
        Assert.True(level.Over.gameOverPanel.activeSelf);
    }

    [Fact]
    public void RewardMenuStartsHiddenLightsStarsAndLoadsTheChosenScene()
    {
        // Starting frozen shows that the first frame, not the test, sets Time.timeScale back to 1.
        Time.timeScale = 0;
        Assert.DoesNotContain("interstitial shown", Log(() => UnityHost.Frame(0.1f)));
        Assert.False(level.Menu.rewardPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(level.Menu.ani.enabled);

        level.Timer.AddScore(10);
        UnityHost.Frame(0.1f);
        Assert.True(level.Menu.Star1.activeSelf);
        Assert.True(level.Menu.ani.enabled);
        Assert.Equal("Score : 10", level.Menu.scoreText.text);
        level.Menu.OnPause();
        Assert.Contains("interstitial shown", Log(() => UnityHost.Frame(0.1f)));

        // These calls run outside any frame, so the stub's LoadScene switches the scene at once
        // rather than at the end of a frame.
        level.Menu.Next();
        Assert.Equal("Level2", ActiveScene);
        level.Menu.restart();
        Assert.Equal("Level1", ActiveScene);
        level.Menu.MMLoad("MainMenu");
        Assert.Equal("MainMenu", ActiveScene);
    }

    /// <summary>
    /// A score of 0 lights no star, 40 lights the first two and 70 lights all three.
    /// </summary>
    [Theory]
    [InlineData(0, false, false, false)]
    [InlineData(40, true, true, false)]
    [InlineData(70, true, true, true)]
    public void RewardStarsLightAbove0AndAt40And70(int score, bool star1, bool star2, bool star3)
    {
        UnityHost.Frame(0.1f);
        level.Timer.AddScore(score);
        UnityHost.Frame(0.1f);
        Assert.Equal(new[] { star1, star2, star3 },
            new[] { level.Menu.Star1.activeSelf, level.Menu.Star2.activeSelf, level.Menu.Star3.activeSelf });
    }

    [Fact]
    public void LastRewardMenuQuitsTheGame()
    {
        new GameObject("RewardMenu").AddComponent<RMenu20>().Quit();
        Assert.True(UnityHost.QuitRequested);
    }

    [Fact]
    public void GameOverPanelFreezesTimeAndReloadsTheSceneItStartedIn()
    {
        UnityHost.Frame(0.1f);
        level.Over.OnPause();
        Assert.True(level.Over.gameOverPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("interstitial shown", Log(() => UnityHost.Frame(0.1f)));
        level.Over.MM();
        Assert.Equal("MainMenu", ActiveScene);
        Assert.Equal(1, Time.timeScale);
        level.Over.reload();
        Assert.Equal("Level1", ActiveScene);
    }

    [Fact]
    public void LevelsGameOverAndFinishedPanelsLoadTheirLevelOrTheMainMenu()
    {
        var over = new GameObject("GameOver").AddComponent<GameOver2>();
        var finished = new GameObject("GameFinished").AddComponent<GameFinished1>();
        over.reload();
        Assert.Equal("Level2", ActiveScene);
        finished.MM();
        Assert.Equal("MainMenu", ActiveScene);
        finished.reload();
        Assert.Equal("Level1", ActiveScene);
        over.MM();
        Assert.Equal("MainMenu", ActiveScene);
    }

    private GroundFinishLine1 CrashLine()
    {
        // Wires a crash line the way the level wires its finish line: the game-over script goes in
        // go and the wreck prefabs come from Wreck.
        var crash = new GameObject("GroundFinishLine").AddComponent<GroundFinishLine1>();
        crash.go = level.Over;
        Level1.Wreck(crash);
        return crash;
    }

    private void AssertWrecked()
    {
        // The position is read first; the buggy is gone from Objects, but its Transform stays
        // readable.
        Vector3 at = level.Buggy.transform.position;
        Assert.DoesNotContain(level.Buggy, UnityHost.Objects);
        // The ten copies are the nine wreck pieces and the explosion; breaking the box earlier in
        // a test would add its remains and diamond, making twelve.
        GameObject[] wreck = UnityHost.Objects.Where(o => o.name.EndsWith("(Clone)")).ToArray();
        Assert.Equal(10, wreck.Length);
        Assert.All(wreck, piece => Assert.Equal(at, piece.transform.position));
        Assert.True(Clone("Explosion").GetComponent<ParticleSystem>().isPlaying);
    }
}
