/* Name of original file: JobTests.cs
 * Date it was created: 12-13-2026
 * Date Modified: N/A
 * Description of purpose: One test a job of the scripts, and tests of the rules the jobs rest on. Each loads the
 *     example's build list and drives it with the example's commands, as a player would.
 */

using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Jobs of the title, the levels, the pause menu and the end scenes, through the example's scenes.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from a fresh title scene with
    /// the engine state and the buttons reset.
    /// </summary>
    public JobTests()
    {
        Program.Start();
    }

    /// <summary>
    /// Errors are printed and skipped, not thrown. A mistyped command only shows as a later failed
    /// assertion.
    /// </summary>
    static void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Command(command);
        }
    }

    static GameObject Find(string name)
    {
        // Returns null rather than throwing, so tests can assert that an object is gone.
        return GameObject.Find(name);
    }

    static GameManager Manager
    {
        // FindObjectOfType searches newest objects first, so a newly built manager is found before
        // an older one that is still live.
        get { return UnityEngine.Object.FindObjectOfType<GameManager>(); }
    }

    static string ScoreText
    {
        get { return Find("Canvas/scoreText").GetComponent<Text>().text; }
    }

    static bool IsLive(GameObject go)
    {
        // A destroyed object leaves Engine.objects, but the test's reference to it remains.
        return Engine.objects.Contains(go);
    }

    // Level 1 running, its scripts started.
    static void PlayLevel1()
    {
        // The load requested by Play happens at the end of the first frame. The second frame sends
        // Start to the level's scripts.
        Run("click Play", "frames 2");
    }

    // Level 1, then its end portal to level 2, resumed, then the easter portal.
    static void OpenEasterEgg()
    {
        PlayLevel1();
        // Each load waits for the end of a frame, so a frame follows every step that opens a
        // scene.
        Run("enter Ship EndPortal", "frames 1", "click Resume", "frames 1", "enter Ship EasterPortal", "frames 1");
    }

    [Fact]
    public void CameraPansWithTheAxes()
    {
        // Ten frames move the camera one unit on each axis from the origin, well inside the limits
        // of ±5 and ±3 set in Title.
        Run("axis Horizontal 1", "axis Vertical -1", "frames 10");
        var position = Find("Main Camera").transform.position;
        Assert.Equal(1f, position.x, 3);
        Assert.Equal(-1f, position.y, 3);
    }

    [Fact]
    public void CameraSkipsAStepThatWouldCrossALimit()
    {
        var camera = Find("Main Camera").transform;
        // Ten frames moved the camera one unit in the test above, so the test expects 0.1 a frame.
        // 4.95 + 0.1 = 5.05 would pass the limit of 5, and the assertions expect the position to
        // stay exact rather than be clamped.
        camera.position = new Vector3(4.95f, -2.95f, -10);
        Run("axis Horizontal 1", "axis Vertical -1", "frames 3");
        Assert.Equal(4.95f, camera.position.x);
        Assert.Equal(-2.95f, camera.position.y);
    }

    [Fact]
    public void PlanetGrowsAndShrinksUnderTheMouseButNotWhilePaused()
    {
        PlayLevel1();
        var planet = Find("Planet").transform;
        Run("hover Planet", "hold 0", "frames 5");
        // With changeRate 0.1, five frames take the size from 2 to 2.5. The assertions expect x
        // and y to change and z to stay at 2.
        Assert.Equal(2.5f, planet.localScale.x, 3);
        Assert.Equal(2.5f, planet.localScale.y, 3);
        Assert.Equal(2f, planet.localScale.z);
        // Both buttons held: the left one wins.
        Run("hold 1", "frames 1");
        // A sixth frame adds another 0.1, giving 2.6.
        Assert.Equal(2.6f, planet.localScale.x, 3);
        Run("release 0", "frames 3");
        // With only the right button held, three frames shrink the size: 2.6 − 3 × 0.1 = 2.3.
        Assert.Equal(2.3f, planet.localScale.x, 3);
        Run("press Pause", "frames 1");
        // The press acts within its frame, so the size after that frame is the baseline for the
        // paused frames.
        float paused = planet.localScale.x;
        Run("frames 5");
        Assert.Equal(paused, planet.localScale.x);
    }

    [Fact]
    public void PlanetSkipsAStepThatWouldCrossALimit()
    {
        PlayLevel1();
        var planet = Find("Planet").transform;
        planet.localScale = new Vector3(2.95f, 2.95f, 2);
        Run("hover Planet", "hold 0", "frames 3");
        // 2.95 + 0.1 would pass the maxSize of 3, so the size is expected to stay.
        Assert.Equal(2.95f, planet.localScale.x);
        planet.localScale = new Vector3(1.05f, 1.05f, 2);
        Run("release 0", "hold 1", "frames 3");
        // 1.05 − 0.1 would fall below the minSize of 1.
        Assert.Equal(1.05f, planet.localScale.x);
    }

    [Fact]
    public void UfoClickOpensTheNextLevelPaused()
    {
        Run("hover UFO", "hold 0", "release 0", "frames 1");
        Assert.Equal("Level1", Engine.scene.name);
        Assert.Equal(1, Manager.currentLevel);
        Assert.True(Manager.isPaused);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Manager.menu.GetComponent<Canvas>().enabled);
    }

    [Fact]
    public void PlayOpensLevelOneAndQuitStops()
    {
        Run("click Play", "frames 1");
        Assert.Equal("Level1", Engine.scene.name);
        Assert.Equal(1, Manager.currentLevel);
        Assert.False(Manager.isPaused);
        // Program.Start resets the host, so Quit is clicked on a fresh title.
        Program.Start();
        Run("click Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void PauseButtonPausesWithThePauseTrackAndResumes()
    {
        PlayLevel1();
        var gm = Manager;
        Run("press Pause", "frames 1");
        Assert.True(gm.isPaused);
        Assert.Equal(0, Time.timeScale);
        Assert.True(gm.menu.GetComponent<Canvas>().enabled);
        Assert.Equal("Pause", gm.audio.playing.name);
        Run("press Pause", "frames 1");
        Assert.Equal("Level1", gm.audio.playing.name);
        int plays = gm.audio.plays;
        Run("frames 5");
        // An unchanged play count shows the track is not restarted on each frame.
        Assert.Equal(plays, gm.audio.plays);
        Run("press Pause", "frames 1", "click Resume", "frames 1");
        Assert.False(gm.isPaused);
        Assert.Equal(1, Time.timeScale);
        Assert.False(gm.menu.GetComponent<Canvas>().enabled);
        Assert.Equal("Level1", gm.audio.playing.name);
    }

    [Fact]
    public void PauseButtonIsIgnoredOnTheTitle()
    {
        Run("press Pause", "frames 1");
        Assert.False(Manager.isPaused);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartReloadsTheLevelUnpausedWithTheScoreKept()
    {
        PlayLevel1();
        // Forty frames outlast the collectable's half second. Restart then builds a new one, while
        // the score stays at 10.
        Run("enter Ship Collectable", "frames 40", "press Pause", "frames 1", "click Restart", "frames 2");
        Assert.Equal("Level1", Engine.scene.name);
        Assert.NotNull(Find("Collectable"));
        Assert.Equal(10, Manager.score);
        Assert.False(Manager.isPaused);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MainMenuOpensTheTitleAndDropsTheOldManagerASecondLater()
    {
        PlayLevel1();
        var gm = Manager;
        var old = gm.gameObject;
        Run("press Pause", "frames 1", "click MainMenu", "frames 2");
        Assert.Equal("Title", Engine.scene.name);
        // The old manager is still live after the title has loaded.
        Assert.True(IsLive(old));
        Assert.False(gm.menu.GetComponent<Canvas>().enabled);
        // Sixty frames are one second at a timeScale of 1.
        Run("frames 60");
        Assert.False(IsLive(old));
        Assert.Equal(0, Manager.currentLevel);
    }

    [Fact]
    public void MusicFollowsTheSceneButLevelOneAndTheTextShowsTheScore()
    {
        PlayLevel1();
        // OnLevelFinishedLoading skips build index 1, so the title's track goes on.
        Assert.Equal("Title", Manager.audio.playing.name);
        Assert.Equal("Score: 0", ScoreText);
        // The first frame loads Level2, and the second starts its scripts.
        Run("enter Ship EndPortal", "frames 2");
        Assert.Equal("Level2", Manager.audio.playing.name);
        Assert.Equal("Score: 25", ScoreText);
    }

    [Fact]
    public void CollectableScoresTenHidesAndIsGoneHalfASecondLater()
    {
        PlayLevel1();
        var pickup = Find("Collectable");
        // Contacts are sent between frames, so the score, the text and the sound change at once.
        Run("enter Ship Collectable");
        Assert.Equal(10, Manager.score);
        Assert.Equal("Score: 10", ScoreText);
        Assert.False(pickup.GetComponent<MeshRenderer>().enabled);
        Assert.Equal("Pickup", pickup.GetComponent<AudioSource>().playing.name);
        // The destroy is due 0.5 s after pickup. After 29 frames only 29/60 s have passed, and the
        // 30th frame reaches 0.5 s.
        Run("frames 29");
        Assert.True(IsLive(pickup));
        Run("frames 1");
        Assert.False(IsLive(pickup));
    }

    [Fact]
    public void GravityPullsTheShipTowardThePlanetWhileInside()
    {
        PlayLevel1();
        var ship = Find("Ship").GetComponent<Rigidbody>();
        var sound = Find("Planet").GetComponent<AudioSource>();
        Run("enter Ship Planet", "frames 1");
        var before = ship.velocity;
        Run("frames 1");
        // The pull adds pullStrength (5) of speed a second, whatever the frame rate: 5/60 in a frame of 1/60 s.
        var change = ship.velocity - before;
        Assert.Equal(5f / 60, (float) System.Math.Sqrt(change.x * change.x + change.y * change.y), 4);
        // After 28 more frames the accumulated pull is larger than 1 on both axes.
        Run("frames 28");
        // The planet lies up and to the right of the ship.
        Assert.True(ship.velocity.x > 1 && ship.velocity.y > 1);
        Assert.Equal("Gravity", sound.playing.name);
        // One play shows the sound is not restarted on each frame.
        Assert.Equal(1, sound.plays);
        Run("exit Ship Planet", "frames 1");
        var velocity = ship.velocity;
        Run("frames 5");
        // Outside the planet, nothing changes the velocity.
        Assert.Equal(velocity, ship.velocity);
        Assert.Null(sound.playing);
    }

    [Fact]
    public void GravityMovesOnlyAShipTaggedShipAndNotWhilePaused()
    {
        PlayLevel1();
        var ship = Find("Ship");
        var velocity = ship.GetComponent<Rigidbody>().velocity;
        ship.tag = "Untagged";
        // The contact is sent, but a ship not tagged Ship is expected to keep its velocity.
        Run("enter Ship Planet", "frames 5");
        Assert.Equal(velocity, ship.GetComponent<Rigidbody>().velocity);
        ship.tag = "Ship";
        Run("press Pause", "frames 1", "enter Ship Planet", "frames 5");
        Assert.Equal(velocity, ship.GetComponent<Rigidbody>().velocity);
        Assert.Null(Find("Planet").GetComponent<AudioSource>().playing);
    }

    [Fact]
    public void ShipIsLaunchedAndAfterACollisionRelaunchedFromItsStart()
    {
        PlayLevel1();
        var ship = Find("Ship");
        var rb = ship.GetComponent<Rigidbody>();
        Assert.Equal(0.2f, rb.velocity.y, 4);
        Run("frames 30");
        Assert.True(ship.transform.position.y > -3);
        // After the hit, the ship is expected back at its start of (0, -3) from Level and moving
        // as at launch.
        Run("hit Ship Planet");
        Assert.Equal(new Vector3(0, -3, 0), ship.transform.position);
        Assert.Equal(0.2f, rb.velocity.y, 4);
        Assert.Equal(0f, rb.velocity.x);
        Assert.Equal("Explosion", ship.GetComponent<ShipMovement>().explosionSound.playing.name);
        Assert.NotNull(Find("Explosion(Clone)"));
        Assert.NotNull(Find("Teleport(Clone)"));
        // The teleport copy is gone within one second, while the explosion copy lasts past it and
        // is gone three seconds after the hit.
        Run("frames 60");
        Assert.Null(Find("Teleport(Clone)"));
        Assert.NotNull(Find("Explosion(Clone)"));
        Run("frames 120");
        Assert.Null(Find("Explosion(Clone)"));
    }

    [Fact]
    public void SpawnerLaunchesACopyEveryLaunchDelay()
    {
        // Level 1 opens at the end of the first frame; the first launch is due when Time.time reaches 2 s.
        Run("click Play", "frames 116");
        // Engine time is not reset by a load. 116 frames give 116/60 ≈ 1.93 s, and ten more pass 2
        // s.
        Assert.Null(Find("Obstacle(Clone)"));
        Run("frames 10");
        var first = Find("Obstacle(Clone)");
        // The launch is along x, so y stays at 1, while the copy's velocity has already moved it
        // past -6.
        Assert.Equal(1f, first.transform.position.y);
        Assert.True(first.transform.position.x > -6);
        Assert.Equal(2f, first.GetComponent<Rigidbody>().velocity.x, 4);
        Run("frames 110");
        // At 236/60 ≈ 3.93 s the second launch, due at 4 s, has not come.
        Assert.Single(Engine.objects, o => o.name == "Obstacle(Clone)");
        Run("frames 15");
        // At 251/60 ≈ 4.18 s it has.
        Assert.Equal(2, Engine.objects.Count(o => o.name == "Obstacle(Clone)"));
        // A spawner turned a quarter turn about z launches along its own right, which is up.
        Find("Spawner").transform.rotation = new Quaternion(0, 0, 0.70710678f, 0.70710678f);
        Run("frames 120");
        // The newest copy is last in Engine.objects. The quaternion (0, 0, 0.7071, 0.7071) maps
        // (1, 0, 0) to (0, 1, 0), so the speed of 2 lies along y.
        var turned = Engine.objects.Last(o => o.name == "Obstacle(Clone)").GetComponent<Rigidbody>().velocity;
        Assert.Equal(0f, turned.x, 4);
        Assert.Equal(2f, turned.y, 4);
    }

    [Fact]
    public void ObstacleExplodesAndIsDestroyedOnACollision()
    {
        PlayLevel1();
        // Two frames from PlayLevel1 and 125 more give 127/60 ≈ 2.12 s, past the first launch.
        Run("frames 125");
        var obstacle = Find("Obstacle(Clone)");
        Run("hit Obstacle(Clone) Planet");
        Assert.Equal("Blast", Find("One shot audio").GetComponent<AudioSource>().playing.name);
        Assert.NotNull(Find("Explosion(Clone)"));
        // A destroy with no delay is due at once and is carried out at the end of the next frame.
        Run("frames 1");
        Assert.False(IsLive(obstacle));
        Run("frames 180");
        Assert.Null(Find("Explosion(Clone)"));
    }

    [Fact]
    public void EndPortalScoresAndOpensTheNextLevelPaused()
    {
        PlayLevel1();
        Run("enter Ship EndPortal", "frames 1");
        Assert.Equal("Level2", Engine.scene.name);
        // The score rises from 0 to 25, and currentLevel moves from 1 to 2.
        Assert.Equal(25, Manager.score);
        Assert.Equal(2, Manager.currentLevel);
        Assert.True(Manager.isPaused);
    }

    [Fact]
    public void EasterPortalScoresAndOpensTheEasterEgg()
    {
        OpenEasterEgg();
        Assert.Equal("EasterEgg", Engine.scene.name);
        // Two portals of 25 each give 50.
        Assert.Equal(50, Manager.score);
        Assert.Equal(3, Manager.currentLevel);
    }

    [Fact]
    public void CutsceneReturnsToTheTitleAfterTwelveSecondsWithoutTheOldManager()
    {
        OpenEasterEgg();
        var old = Manager.gameObject;
        // 700 frames are about 11.67 s. Thirty more reach about 12.17 s, past the twelve seconds.
        Run("frames 700");
        Assert.Equal("EasterEgg", Engine.scene.name);
        Run("frames 30");
        Assert.Equal("Title", Engine.scene.name);
        Assert.False(IsLive(old));
        Assert.Single(Engine.objects, o => o.name == "GameManager");
    }

    [Fact]
    public void ResetButtonReturnsToTheTitleWithoutTheOldManager()
    {
        PlayLevel1();
        // The first portal opens Level2, and the second opens End.
        Run("enter Ship EndPortal", "frames 2", "enter Ship EndPortal", "frames 2");
        Assert.Equal("End", Engine.scene.name);
        var old = Manager.gameObject;
        Run("click Reset", "frames 2");
        Assert.Equal("Title", Engine.scene.name);
        Assert.False(IsLive(old));
        Assert.Single(Engine.objects, o => o.name == "GameManager");
    }
}
