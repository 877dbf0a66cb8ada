/*
 * Plays the GamePlay scene through the shared Game helpers, either by feeding scripted commands
 * (click, touch, wait, drag, axis) or by calling GameManager directly, then asserts on what is
 * shown, the timer, saved preferences and the plane's motion. Each test starts with Level or Menu,
 * so preferences and scene state come from a fresh start rather than from an earlier test.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Aeroplane;
using Xunit;
using static Game;

// What the GamePlay scene offers, played through the example's scene and commands.
public class LevelTests
{
    /// <summary>
    /// Reads the countdown by parsing the HUD timer text, so it throws if that text is ever not a
    /// plain integer.
    /// </summary>
    static int Timer => int.Parse(GameManager.instance.timer.text);

    [Fact]
    public void ExampleRound_FinishesLevelOneAndGoesOnToLevelTwo()
    {
        Menu();
        // Each line of play.txt, next to the test assembly, is run as one command, so the file has
        // to finish level one and pass into level two.
        foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "play.txt"))) Program.Do(line);
        Assert.Equal("GamePlay", Engine.sceneName);
        Assert.True(Shown("Level2"));
        Assert.Equal(2, Preferences.Instance.LevelUnlock);
        Assert.Equal("Mission 2: fly to the parking before the time runs out.", Text("MissionText"));
    }

    [Fact]
    public void PlayALevel_OnlyTheChosenLevelRunsAndTheBriefingStartsAPausableTimer()
    {
        Level(3);
        // Across levels 1 to 8, only the object for the chosen level may be shown.
        for (int n = 1; n <= 8; n++) Assert.Equal(n == 3, Shown("Level" + n));
        Assert.Equal("Mission 3: fly to the parking before the time runs out.", Text("MissionText"));
        Do("wait 2");
        // While the briefing is open the clock has not started: after 2 s it still reads 200.
        Assert.Equal(200, Timer);
        Do("click CloseBriefing", "wait 3");
        // Three seconds after the briefing closes, 200 has dropped to 197, give or take one second
        // for frame timing.
        Assert.InRange(Timer, 196, 198);
        Do("click Pause", "wait 5");
        int paused = Timer;
        Assert.True(Shown("Resume"));
        Do("wait 5");
        // The value is taken after the pause has already been in effect for 5 s, so an equal
        // reading 5 s later shows the clock is frozen.
        Assert.Equal(paused, Timer);
        Do("click Resume", "wait 2");
        Assert.InRange(Timer, paused - 2, paused - 1);
    }

    // Every Parking: the still camera (level 4: the yacht), 10 points, the complete panel, the unlock.
    [Theory]
    [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)]
    [InlineData(5)] [InlineData(6)] [InlineData(7)] [InlineData(8)]
    public void FinishALevel_TheParkingCompletesItAndUnlocksTheNext(int level)
    {
        Level(level, level);
        AeroplaneController.points = 300;
        Do("wait 0.1", "touch Plane Checkpoint1", "wait 0.1", "touch Plane Checkpoint2", "wait 0.1", "touch Plane Parking", "wait 0.1");
        // The 300 points set beforehand plus the 10 from the Parking give 310.
        Assert.Equal(310, AeroplaneController.points);
        Assert.False(Shown("Plane"));
        Assert.True(level == 4 ? Shown("Yacht") && Shown("YachtCamera") : Shown("StillCamera"));
        Do("wait 8.5");
        Assert.True(Shown("LevelComplete"));
        Assert.False(Shown("HUD"));
        // The unlock rises to the next level but is capped at 8, so level 8 stays at 8 and has no
        // Next button.
        Assert.Equal(Math.Min(level + 1, 8), Preferences.Instance.LevelUnlock);
        Assert.Equal(level < 8, Shown("Next"));
        // The complete panel leaves time scale at 0, so nothing moves behind it.
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LevelComplete_ReplayReloadsTheLevelAndMenuGoesHome()
    {
        Level(2, 2);
        // The 9 s wait covers the 8.5 s the complete panel needs after the Parking is touched.
        Do("touch Plane Parking", "wait 9", "click Replay", "wait 0.1");
        Assert.True(Shown("Level2"));
        Assert.True(Shown("HUD"));
        // Menu needs more than half a second before the MainMenu scene loads.
        Do("touch Plane Parking", "wait 9", "click Menu", "wait 0.6");
        Assert.Equal("MainMenu", Engine.sceneName);
    }

    [Fact]
    public void LoseALevel_TimeRunningOutOrWaterShowTheGameOverPanel()
    {
        Level(1);
        Do("click CloseBriefing", "wait 1.5");
        // Once 2 s are left, the 2.5 s wait drives the clock to 0, and it stops there rather than
        // going negative.
        GameManager.instance.time = 2;
        Do("wait 2.5");
        Assert.Equal(0, Timer);
        Assert.True(Shown("GameOverPanel"));
        Assert.False(Shown("HUD"));

        Level(2);
        Do("touch Plane Water", "wait 0.5");
        Assert.False(Shown("Plane"));
        Assert.True(Shown("Explosion"));
        // After water the explosion shows first; the game-over panel comes after roughly another
        // second.
        Assert.False(Shown("GameOverPanel"));
        Do("wait 1");
        Assert.True(Shown("GameOverPanel"));
    }

    [Fact]
    public void GameOverAndLevelComplete_WhicheverComesFirstWins()
    {
        Level(1);
        // Whichever of the two calls comes first decides the panel; game over first also leaves
        // the unlock at 1.
        GameManager.instance.LevelComplete();
        GameManager.instance.GameOver();
        Wait(0.5f);
        Assert.True(Shown("LevelComplete"));
        Assert.False(Shown("GameOverPanel"));

        Level(1);
        GameManager.instance.GameOver();
        GameManager.instance.LevelComplete();
        Wait(0.5f);
        Assert.True(Shown("GameOverPanel"));
        Assert.False(Shown("LevelComplete"));
        Assert.Equal(1, Preferences.Instance.LevelUnlock);
    }

    [Fact]
    public void Unlock_OnlyTheNewestLevelUnlocksAndNextStopsAtTheLast()
    {
        Level(2, 5);
        GameManager.instance.LevelComplete();
        Wait(0.5f);
        // Completing level 2 while 5 is unlocked keeps 5: only the newest level raises the unlock.
        Assert.Equal(5, Preferences.Instance.LevelUnlock);

        Level(8, 8);
        GameManager.instance.LevelComplete();
        Wait(0.5f);
        Assert.Equal(8, Preferences.Instance.LevelUnlock);
        GameManager.instance.btn_Next();
        // Next on the last level does not move past 8.
        Assert.Equal(8, Preferences.Instance.Level);
    }

    [Fact]
    public void Checkpoint_RemovesItsMarkerShowsItsMessageAndOpensTheFinish()
    {
        Level(5);
        Assert.False(Shown("Parking"));
        Do("touch Plane Checkpoint1", "wait 0.1");
        Assert.True(Shown("Parking"));
        // The touched checkpoint loses its minimap marker and opens the Parking.
        Assert.Null(Find("Checkpoint1").GetComponent<bl_MiniMapItem>());
        Assert.True(Shown("CheckpointText"));
        Do("wait 7.8");
        // The checkpoint message lasts about 8 s: still shown at 7.8 s, gone by 8.0 s.
        Assert.True(Shown("CheckpointText"));
        Do("wait 0.2");
        Assert.False(Shown("CheckpointText"));
    }

    // 61 opens the finish at 70 points, 72 at 100 and 82 at 200; below that a hint shows for 5 s.
    [Theory]
    [InlineData(6, "Checkpoint1", 70)]
    [InlineData(7, "Checkpoint2", 100)]
    [InlineData(8, "Checkpoint2", 200)]
    public void CheckpointThresholds_BelowThePointsAHintShowsForFiveSeconds(int level, string checkpoint, int points)
    {
        Level(level);
        // One point short of the threshold, e.g. 69 on level 6, must show the hint instead of the
        // Parking.
        AeroplaneController.points = points - 1;
        Do("wait 0.1");
        // On levels 7 and 8 the threshold checkpoint is the second one, so the first is touched to
        // swap Stage1 for Stage2.
        if (level > 6)
        {
            Do("touch Plane Checkpoint1", "wait 0.1");
            Assert.False(Shown("Stage1"));
            Assert.True(Shown("Stage2"));
        }
        Do("touch Plane " + checkpoint, "wait 0.1");
        Assert.True(Shown("MorePoints"));
        Assert.False(Shown("Parking"));
        Do("wait 5");
        Assert.False(Shown("MorePoints"));

        AeroplaneController.points = points;
        Do("wait 0.1", "touch Plane " + checkpoint, "wait 0.1");
        Assert.True(Shown("Parking"));
        Assert.False(Shown(level == 6 ? "Stage1" : "Stage2"));
        Assert.Null(Find(checkpoint).GetComponent<bl_MiniMapItem>());
    }

    [Fact]
    public void LevelOneHints_FollowTheThrottleAndTheClock()
    {
        Level(1);
        Assert.True(Shown("ThrottleUp"));
        // Pushing the throttle past the first hint swaps it for the hint to pull back; pulling
        // back hides both.
        Do("drag ThrottleBar 0.8", "wait 0.1");
        Assert.False(Shown("ThrottleUp"));
        Assert.True(Shown("ThrottleDown"));
        Do("drag ThrottleBar 0.2", "wait 0.1");
        Assert.False(Shown("ThrottleDown"));
        // The joystick hint is up about 10 s into the level and gone 10 s later.
        Do("wait 9.9");
        Assert.True(Shown("JoystickHint"));
        Do("wait 10");
        Assert.False(Shown("JoystickHint"));
    }

    [Fact]
    public void PlaneController_TurnsWithTheStickAndTheThrottlePushes()
    {
        Level(1);
        var plane = Find("Plane").transform;
        Do("axis Horizontal 1", "wait 0.5");
        // Full right stick for half a second rolls the plane to 330 degrees on z, which is 30
        // degrees the other way.
        Assert.Equal(330, plane.localEulerAngles.z, 0);
        Vector3 before = plane.position;
        Do("axis Horizontal 0", "drag Throttle 1", "wait 1");
        Assert.True(Vector3.Distance(before, plane.position) > 1);
        // The push follows the heading, wherever the plane is.
        Vector3 velocity = plane.GetComponent<Rigidbody>().velocity;
        Assert.True(velocity.z > 0);
        Assert.Equal(0, velocity.x, 3);
        Assert.Equal(0, velocity.y, 3);
    }
}
