/*
 * Drives game scenes through a Host that takes text commands such as wait, press, drag, release,
 * hit and key, then checks engine objects found by name, their components, saved prefs in
 * Engine.Prefs, and the text the host writes, such as "scene Menu" or "quit". Play starts a fresh
 * host on a scene and runs its first frame. Run feeds it more commands in order. Get, LaunchSpeed
 * and ArrowAtBow read the resulting state. The numeric checks show that each command advances
 * time: in TheClockGivesOneBonusForEachHundred, fifteen commands take exactly 15 × 0.02 s off the
 * clock.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene and one set of PlayerPrefs for the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test has its own writer. Within a test,
    /// every Play appends to the same writer, which is why later checks use EndsWith to read only
    /// the newest scene.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Each Play replaces this host, and Run always goes to the newest one.
    /// </summary>
    Host host;

    /// <summary>Opens a scene through the host, runs its first frame, then the commands, a line each.</summary>
    Host Play(string scene, params string[] commands)
    {
        host = new Host(output, scene);
        // Time.deltaTime is fixed at 0.02, so this wait is exactly one frame.
        Run("wait 0.02");
        Run(commands);
        return host;
    }

    void Run(params string[] commands)
    {
        foreach (string command in commands)
            host.Run(command);
    }

    /// <summary>
    /// The name can be a path such as "Panel/PanelButton" or "Table0/Zone20". After a scene reload,
    /// the lookup returns the object from the new scene.
    /// </summary>
    static T Get<T>(string name)
    {
        return Engine.Find(name).GetComponent<T>();
    }

    /// <summary>The speed of the arrow launched last: the force of its level over one 0.02 s step.</summary>
    static float LaunchSpeed()
    {
        // The velocity is cast to Vector3 before taking its magnitude. For example, a level with
        // force 500 gives 500 × 0.02 = 10.
        return ((Vector3)Engine.LastLaunched.GetComponent<Rigidbody2D>().velocity).magnitude;
    }

    /// <summary>
    /// Single throws unless exactly one arrow lies within 0.01 of the point on both axes, so this
    /// also checks that no duplicate arrow sits at the bow.
    /// </summary>
    static Rigidbody2D ArrowAtBow(float x, float y)
    {
        return Engine.Objects.Where(o => o.tag == "Arrow" && Math.Abs(o.transform.position.x - x) < 0.01f && Math.Abs(o.transform.position.y - y) < 0.01f)
            .Select(o => o.GetComponent<Rigidbody2D>()).Single();
    }

    [Fact]
    public void SplashOpensIntroAfterTwoSecondsAndPlayOpensMenu()
    {
        // The first frame plus 1.9 s makes 1.92 s, which is still under two seconds.
        Play("Splash", "wait 1.9");
        Assert.DoesNotContain("scene Intro", output.ToString());
        // The extra 0.2 s crosses the two-second mark. Pressing Play alone does not leave Intro;
        // Menu appears only after the release.
        Run("wait 0.2", "press Play 0 0", "wait 0.1");
        Assert.Contains("scene Intro", output.ToString());
        Assert.DoesNotContain("scene Menu", output.ToString());
        Run("release");
        Assert.EndsWith("scene Menu", output.ToString().Trim());
    }

    [Fact]
    public void NextCyclesTheModesThatChangeSceneShows()
    {
        Play("Menu");
        string[] shown = { "TimedTitle PlayTimed", "FurtherTitle PlayFurther", "EndlessTitle PlayEndless", "TimedTitle PlayTimed" };
        // The fourth press wraps the mode back to 0. The shown names are the active objects in
        // list order.
        foreach (int mode in new[] { 0, 1, 2, 0 })
        {
            Assert.Equal(mode, Get<nextGame>("Next").gameMode);
            Assert.Equal(shown[mode], string.Join(" ", Get<ChangeScene>("Modes").gameobjs.Where(o => o.activeSelf).Select(o => o.name)));
            Run("press Next 0 0", "release");
        }
    }

    [Fact]
    public void ThePlayButtonsOpenTheirModes()
    {
        Play("Menu", "press PlayTimed 0 0", "release");
        Assert.EndsWith("scene Shooting", output.ToString().Trim());
        // Two Next presses reach mode 2, where PlayEndless is shown.
        Play("Menu", "press Next 0 0", "release", "press Next 0 0", "release", "press PlayEndless 0 0", "release");
        Assert.EndsWith("scene InfiniteShooting", output.ToString().Trim());
    }

    [Fact]
    public void TimedShotLightsTheBarsToItsLevelAndLaunchesWithThatForce()
    {
        // A drag of 25 px left and 19 px up lights bars up to Force2 but not Force3, which is the
        // level whose force is 500.
        Play("Shooting", "press DragArea 400 300", "drag 375 281");
        Assert.True(Get<Renderer>("Force2").enabled);
        Assert.False(Get<Renderer>("Force3").enabled);
        // After launching, the bars go dark and a new arrow waits held at the bow.
        Run("release", "wait 0.02");
        Assert.Equal(500 * 0.02f, LaunchSpeed(), 0.2f);
        Assert.True(ArrowAtBow(-6.25f, -2.03f).isKinematic);
        Assert.False(Get<Renderer>("Force0").enabled);
    }

    [Fact]
    public void EndlessShotLightsTheBarsToItsLevelAndLaunchesWithThatForce()
    {
        // A drag of 100 px each way reaches Force5, the level whose force is 2000.
        Play("InfiniteShooting", "press DragArea 400 300", "drag 300 200");
        Assert.True(Get<Renderer>("Force5").enabled);
        Run("release", "wait 0.02");
        Assert.Equal(2000 * 0.02f, LaunchSpeed(), 0.2f);
        Assert.True(ArrowAtBow(-23.93f, -10.95f).isKinematic);
    }

    /// <summary>The level follows the drag's distance from the bow on screen, whatever the way in.</summary>
    [Theory]
    [InlineData("Shooting", 190, 800)]
    [InlineData("ShootingFurther", 237, 1800)]
    public void DrawingUpToTheBowFromBelowGivesTheTopLevel(string scene, int bowX, float force)
    {
        // The press and drag start below the bow and end straight above it. Only the distance to
        // the bow decides the top level.
        Play(scene, $"press DragArea {bowX} 0", $"drag {bowX} 150", "release", "wait 0.02");
        Assert.Equal(force * 0.02f, LaunchSpeed(), 0.2f);
    }

    [Fact]
    public void DraggingAwayFromTheBowGivesNoLevelAndLaunchesNothing()
    {
        // A drag down and right, away from the bow, lights no bar, and release then fires nothing.
        Play("InfiniteShooting", "press DragArea 400 300", "drag 500 400");
        Assert.False(Get<Renderer>("Force0").enabled);
        Run("release", "wait 0.1");
        Assert.Null(Engine.LastLaunched);
    }

    /// <summary>Three shots a stage: ArrowsLeft counts them down and aiming stops at none.</summary>
    void ShootThreeArrows()
    {
        Play("ShootingFurther");
        foreach (string left in new[] { "3", "2", "1" })
        {
            Assert.Equal(left, Get<Text>("ArrowsLeft").text);
            Run(ShootOneArrow);
            // Each short drag (3 px left, 2 px up) gives force 600, a speed of 12.
            Assert.Equal(600 * 0.02f, LaunchSpeed(), 0.2f);
        }
        Assert.Equal("0", Get<Text>("ArrowsLeft").text);
    }

    static readonly string[] ShootOneArrow = { "press DragArea 400 300", "drag 397 298", "release", "wait 0.02" };

    [Fact]
    public void ThreeArrowHitsScoreAndPassTheGoalToTheNextTable()
    {
        Play("ShootingFurther", ShootOneArrow);
        // Zone20 plus Zone15 makes 35. One sound plays per hit, the best is saved, and the tables
        // advance by one with a new advice line.
        Run("hit Table0/Zone20");
        Run(ShootOneArrow);
        Run("hit Table0/Zone15", "wait 0.02");
        Assert.Equal("35", Get<Text>("Score").text);
        Assert.Equal(2, Get<AudioSource>("Score").timesPlayed);
        Assert.Equal(35, Engine.Prefs["bestFurtherScore"]);
        Assert.Equal(1, Get<ControllTables>("Tables").move);
        Assert.Equal("Score above 60 points!", Get<Text>("Advice").text);
        Assert.Equal(3, Get<ArrowFurther>("Shooter").temporary);
        Assert.False(Engine.Find("DragArea").activeSelf);

        Transform camera = Engine.Find("Camera").transform;
        float furthest = camera.position.x;
        // 300 frames are six seconds. The camera must pass Table1 and then return to x ≤ −5.2, and
        // only then does aiming come back.
        for (int frame = 0; frame < 300; frame++)
        {
            Run("wait 0.02");
            furthest = Math.Max(furthest, camera.position.x);
        }
        Assert.True(furthest > Engine.Find("Table1").transform.position.x);
        Assert.True(camera.position.x <= -5.2f);
        Assert.True(Engine.Find("DragArea").activeSelf);
    }

    [Fact]
    public void AStageGoalIsPassedOnlyAboveIt()
    {
        Play("ShootingFurther", ShootOneArrow);
        // Two Zone15 hits make 30, which leaves move at 0. By contrast, 35 in the test above
        // passes the goal.
        Run("hit Table0/Zone15", "hit Table0/Zone15", "wait 0.1");
        Assert.Equal(0, Get<ControllTables>("Tables").move);
    }

    [Fact]
    public void AZone5HitShowsPlusFourForOneSecond()
    {
        Play("ShootingFurther", ShootOneArrow);
        Run("hit Table3/Zone5", "wait 0.02");
        Assert.True(Get<Text>("Popup").enabled);
        Assert.Equal("+4", Get<Text>("Popup").text);
        // One second after the hit the popup hides, and it stays hidden after two more seconds.
        Run("wait 1");
        Assert.False(Get<Text>("Popup").enabled);
        Run("wait 2");
        Assert.False(Get<Text>("Popup").enabled);
    }

    [Fact]
    public void ThreeArrowShotsRunOutAndAimingStops()
    {
        ShootThreeArrows();
        Run("press DragArea 400 300");
        // The host reports a press on an inactive object instead of running it.
        Assert.Contains("DragArea is inactive", output.ToString());
    }

    [Fact]
    public void SpentArrowsBelowTheGoalLoseAfterThreeSeconds()
    {
        ShootThreeArrows();
        // 2.8 s after the last shot there is still no loss. After 0.4 s more the round is lost.
        Run("wait 2.8");
        Assert.False(Get<ControllTables>("Tables").lose);
        Assert.False(Engine.Find("Panel/PanelButton").activeSelf);
        // The extra second checks that the panel sound plays once, not on every frame.
        Run("wait 0.4", "wait 1");
        Assert.True(Get<ControllTables>("Tables").lose);
        Assert.True(Engine.Find("Panel/PanelButton").activeSelf);
        Assert.Equal(1, Get<AudioSource>("Panel").timesPlayed);
        Assert.Equal(Color.grey, Get<Renderer>("Background").material.color);
    }

    [Fact]
    public void AGoalPassedAfterTheLastArrowLoadsAnotherAndSavesTheRound()
    {
        ShootThreeArrows();
        // The goal is passed after the arrows ran out, so four seconds later a new stage has
        // loaded its arrow and the round is not lost.
        Run("hit Table0/Zone20", "hit Table0/Zone15", "wait 4");
        Assert.True(ArrowAtBow(-10.8f, -1.97f).isKinematic);
        Assert.False(Get<ControllTables>("Tables").lose);
        // The next stage's three arrows spend it too: a fourth draw fires nothing.
        Run(Enumerable.Repeat(ShootOneArrow, 4).SelectMany(shot => shot).ToArray());
        Assert.Equal("0", Get<Text>("ArrowsLeft").text);
    }

    [Fact]
    public void ThreeArrowBackButtonShowsThePanelAndHaltsTheCamera()
    {
        Play("ShootingFurther", ShootOneArrow);
        // Back is pressed one second into the table move. The camera then stays where it halted,
        // short of its return point at −5.2.
        Run("hit Table0/Zone20", "hit Table0/Zone15", "wait 1", "press Back 0 0", "release");
        float halted = Engine.Find("Camera").transform.position.x;
        Run("wait 1");
        Assert.True(halted > -5.2f);
        Assert.Equal(halted, Engine.Find("Camera").transform.position.x);
        Assert.True(Get<TableMenuFurther>("Panel").show);
        Assert.True(Engine.Find("Panel/PanelButton").activeSelf);
        Assert.Equal(Color.grey, Get<Renderer>("Background").material.color);
    }

    [Fact]
    public void TimedHitsScoreAndTheHundredGivesTenSecondsThenTimeRunsOut()
    {
        Play("Shooting", "press DragArea 400 300", "drag 375 281", "release");
        // Four Zone20 hits and one Zone5 make 85, below 100, so no bonus has been given yet.
        Run(Enumerable.Repeat("hit Zone20", 4).Append("hit Zone5").ToArray());
        Assert.Equal(85, Get<InfiniteScore>("Score").count);
        Assert.Equal(5, Get<AudioSource>("Score").timesPlayed);
        Assert.Equal(0, Get<TimeLeft>("Clock").showtimes);
        float before = Get<TimeLeft>("Clock").timeLeft;
        // Zone15 brings the score to 100. The clock gains 10 s, and two frames, the hit and the
        // wait, take off 0.04.
        Run("hit Zone15", "wait 0.02");
        Assert.Equal(1, Get<TimeLeft>("Clock").showtimes);
        Assert.Equal(before + 10 - 0.04f, Get<TimeLeft>("Clock").timeLeft, 0.001f);
        Assert.True(Get<Text>("BonusText").enabled);
        Run("wait 2");
        Assert.False(Get<Text>("BonusText").enabled);
        Assert.False(Get<Text>("Best").enabled);

        // Seventy seconds run the clock out. It stops at exactly 0, and the round's 100 becomes
        // the saved best.
        Run("wait 70");
        Assert.Equal(0, Get<TimeLeft>("Clock").timeLeft);
        Assert.Equal(100, Engine.Prefs["bestScore"]);
        Assert.True(Get<Text>("Best").enabled);
        Assert.Equal("100", Get<Text>("Best").text);
        Assert.Equal(Color.gray, Get<Renderer>("Background").material.color);
        Assert.Equal(-1.8f, Engine.Find("Blocker").transform.position.z);
    }

    [Fact]
    public void TheClockGivesOneBonusForEachHundred()
    {
        Play("Shooting", "press DragArea 400 300", "drag 375 281", "release");
        // Six Zone20 hits make 120, which gives one bonus, not two.
        Run(Enumerable.Repeat("hit Zone20", 6).ToArray());
        Assert.Equal(1, Get<TimeLeft>("Clock").showtimes);
        Run(Enumerable.Repeat("hit Zone20", 4).Append("wait 0.02").ToArray());
        Assert.Equal(2, Get<TimeLeft>("Clock").showtimes);
        // Fifteen frames have passed: the first wait, press, drag, release, ten hits and the last
        // wait. Two bonuses add 20 s to the 60 s start.
        Assert.Equal(60 + 20 - 15 * 0.02f, Get<TimeLeft>("Clock").timeLeft, 0.001f);
    }

    [Fact]
    public void TimedBackButtonEndsTheRoundAndSetsShowads()
    {
        Play("Shooting", "press Back 0 0", "release");
        Assert.True(Get<Text>("Best").enabled);
        Assert.Equal(Color.gray, Get<Renderer>("Background").material.color);
        Assert.Equal(-1.8f, Engine.Find("Blocker").transform.position.z);
        Assert.Equal(1, Engine.Prefs["showads"]);
    }

    [Fact]
    public void EndlessHitsScoreTheTableKeepsTheArrowAndTryAgainReloads()
    {
        // Zone10 scores 10. Hitting the table itself parents the arrow to it and holds the arrow
        // still.
        Play("InfiniteShooting", "press DragArea 400 300", "drag 300 200", "release", "hit Table/Zone10", "hit Table");
        Assert.Equal(10, Get<InfiniteScore>("Score").count);
        Assert.Equal(1, Get<AudioSource>("Score").timesPlayed);
        Assert.Same(Engine.Find("Table").transform, Engine.LastLaunched.transform.parent);
        Assert.True(Engine.LastLaunched.GetComponent<Rigidbody2D>().isKinematic);

        Assert.False(Engine.Find("Panel/TryAgain").activeSelf);
        Run("press Back 0 0", "release");
        Assert.True(Engine.Find("Panel/TryAgain").activeSelf);
        // The reload gives a new Score object, whose count starts again at 0.
        Run("press Panel/TryAgain 0 0", "release");
        Assert.EndsWith("scene InfiniteShooting", output.ToString().Trim());
        Assert.Equal(0, Get<InfiniteScore>("Score").count);
    }

    [Fact]
    public void TheTutorialHintHidesAfterTwoSeconds()
    {
        // The hint is still shown at 1.92 s and hidden by 2.12 s.
        Play("InfiniteShooting", "wait 1.9");
        Assert.True(Get<Renderer>("Tutorial").enabled);
        Run("wait 0.2");
        Assert.False(Get<Renderer>("Tutorial").enabled);
    }

    [Theory]
    [InlineData("Shooting")]
    [InlineData("ShootingFurther")]
    public void EscapeClearsStarteedAndQuits(string scene)
    {
        // Escape saves starteed as 0 and quits. After a second, the host has ended and has written
        // "quit" last.
        Play(scene, "key escape", "wait 1");
        Assert.True(host.Ended);
        Assert.Equal(0, Engine.Prefs["starteed"]);
        Assert.EndsWith("quit", output.ToString().Trim());
    }

    [Fact]
    public void GroundTakesTheColliderOffAnArrow()
    {
        // Hitting the ground removes the arrow's collider, and an object named Arrow1(Clone) is
        // present.
        Play("InfiniteShooting", "press DragArea 400 300", "drag 300 200", "release", "hit Ground");
        Assert.Null(Engine.LastLaunched.GetComponent<Collider2D>());
        Assert.NotNull(Engine.Find("Arrow1(Clone)"));
    }
}
