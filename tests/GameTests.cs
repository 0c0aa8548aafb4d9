/*
 * Drives the game's scripts through EngineHost at 60 frames a second and checks what they leave
 * behind: live objects, GameManager's static firing flags, PlayerPrefs, panels and the ad clients.
 * Every test begins with Load, which resets the host, installs Scenes.BuildList, stores the
 * starting level and requests a scene that the next frame swaps in. Run advances time only in
 * whole frames, so every duration below is rounded to a frame count, and "between 1.9 and 2.1 s"
 * checks bracket a delay to within that step. Obj and Count search the host's object list by name,
 * so a destroyed object shows up as null or a lower count.
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using StartApp;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's jobs, run through its scripts in the scenes that example/ builds, frame by frame.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Reset must come first so nothing from an earlier test survives; the scene list is set before
    /// the request because LoadLevelAsync only records the index and the swap happens on the next
    /// frame, and the 0.1 s (6 frames) lets that swap and the scene's first updates run before the
    /// caller asserts.
    /// </summary>
    static void Load(int buildIndex, int level = 0)
    {
        EngineHost.Reset();
        EngineHost.scenes = Scenes.BuildList;
        PlayerPrefs.SetInt("LevelNumber_PPrefs", level);
        Application.LoadLevelAsync(buildIndex);
        Run(0.1f);
    }

    static void Run(float seconds)
    {
        // Rounds to whole 1/60 s frames: 1.8 s is 108 frames and 0.1 s is 6, while anything under
        // half a frame runs none.
        for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
            EngineHost.Frame(1 / 60f);
    }

    static GameObject Obj(string name)
    {
        // First live object with exactly this name, or null when none is left, which is how the
        // tests see a destruction.
        return EngineHost.objects.Find(o => o.name == name);
    }

    static int Count(string name)
    {
        // Counts copies by name, so spawned objects such as "Bullet(Clone)" can be measured before
        // and after a run.
        return EngineHost.objects.Count(o => o.name == name);
    }

    /// <summary>
    /// The casts fail with InvalidCastException if AdsManager holds a client of another type.
    /// </summary>
    static StandInAdClient Banner { get { return (StandInAdClient)AdsManager.Instance.banner; } }
    static StandInAdClient Interstitial { get { return (StandInAdClient)AdsManager.Instance.interstitial; } }

    static string Firing()
    {
        // Flags for enemies 1 to 8 in order, so "10100000" means enemies 1 and 3 are firing.
        bool[] flags = { GameManager.enemy1firing, GameManager.enemy2firing, GameManager.enemy3firing, GameManager.enemy4firing, GameManager.enemy5firing, GameManager.enemy6firing, GameManager.enemy7firing, GameManager.enemy8firing };
        return string.Concat(flags.Select(f => f ? '1' : '0'));
    }

    /// <summary>Back to the ground controls, then standing on the stage as gravity would put him.</summary>
    static void Land(int level)
    {
        // The 0.6 s matches the control swap timed in the flight test, which completes between 0.4
        // and 0.6 s after Ground; the player is placed afterwards so the swap cannot move him off
        // the stage.
        GameManager.ins.buttinsarg("Ground");
        Run(0.6f);
        Obj("Player").transform.position = Scenes.StagePosition(level);
        Run(0.2f);
    }

    /// <summary>A rocket's contact kills an enemy at once.</summary>
    static void Rocket(GameObject at)
    {
        // Spawned at the enemy's own position, the copy overlaps it from its first frame, since
        // the host's boxes overlap whenever their centres lie within half their summed sizes on
        // every axis.
        UnityEngine.Object.Instantiate(Obj("Player").GetComponent<Player_Controller>().shot, at.transform.position, Quaternion.identity);
    }

    static void AssertNear(Vector3 expected, Vector3 actual, float within = 0.05f)
    {
        // Compares the distance between the vectors with a default tolerance of 0.05, and prints
        // both with two decimals on failure.
        Assert.True((expected - actual).magnitude < within, "expected " + expected + ", was " + actual);
    }

    [Fact]
    public void SplashLoadsTheNextBuildIndexTwoSecondsAfterItStarts()
    {
        Load(0);
        // Load already ran 0.1 s, so the scene has run 1.9 s here and must still be index 0; 0.2 s
        // later, at 2.1 s, index 1 is loaded.
        Run(1.8f);
        Assert.Equal(0, Application.loadedLevel);
        Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Obj("GameManager"));
    }

    [Fact]
    public void LevelStartsOnTheStoredStage()
    {
        Load(1, 3);
        AssertNear(Scenes.StagePosition(3), Obj("Player").transform.position);
        // Of the 15 entries in Active_Stage, only stage 3 may be active.
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 15).Where(i => GameManager.ins.Active_Stage[i].activeSelf));
        Assert.Equal("5", GameManager.ins.Total_Enemies_Text_Each_Stage.text);
        Assert.Equal("00000000", Firing());
        // During play the banner sits at the top and is shown.
        Assert.Equal(AdPosition.Top, Banner.position);
        Assert.True(Banner.showing);
    }

    /// <summary>
    /// Each row gives the expected Firing() string once the player stands on that level's stage;
    /// enemy 2 is never expected to fire.
    /// </summary>
    [Theory]
    [InlineData(0, "10000000")]
    [InlineData(1, "10100000")]
    [InlineData(2, "10100000")]
    [InlineData(3, "10101000")]
    [InlineData(6, "10101010")]
    [InlineData(7, "10101010")]
    public void TurretsFireAtTheGroundedPlayerWithinShootingDistance(int level, string firing)
    {
        Load(1, level);
        Land(level);
        Assert.Equal(firing, Firing());

        int bullets = Count("Bullet(Clone)");
        Run(2);
        // Each firing enemy's gun, and enemy 1's second one, shoots once per half second.
        int guns = firing.Count(f => f == '1') + 1;
        Assert.InRange(Count("Bullet(Clone)") - bullets, 4 * guns - 1, 4 * guns + 1);
        // Enemy 2 does not fire in these levels, so its muzzle particles must not be playing.
        Assert.False(Obj("Enemy2").transform.Find("ShotSpawn").GetComponent<ParticleSystem>().isPlaying);

        // Above the stage every enemy is beyond ShootingDistance, and within weaponRange.
        Obj("Player").transform.position = Scenes.StagePosition(level) + new Vector3(0, 25, 0);
        Run(0.2f);
        Assert.Equal("00000000", Firing());
        bullets = Count("Bullet(Clone)");
        Run(1);
        // With every flag down, no new bullet appears in a whole second.
        Assert.Equal(bullets, Count("Bullet(Clone)"));

        Obj("Player").transform.position = Scenes.StagePosition(level);
        Run(0.2f);
        // Back on the stage enemy 1 resumes, so the next step starts from a firing turret.
        Assert.True(GameManager.enemy1firing);
        // Beyond weaponRange the rays hit nothing, and the turrets stop as well.
        Obj("Player").transform.position = Scenes.StagePosition(level) + new Vector3(0, 60, 0);
        Run(0.2f);
        Assert.Equal("00000000", Firing());
        Obj("Player").transform.position = Scenes.StagePosition(level);
        Run(0.2f);
        // Taking off while on the stage must also stop every turret.
        GameManager.ins.buttinsarg("Fly");
        Run(0.2f);
        Assert.Equal("00000000", Firing());
    }

    [Fact]
    public void GunsRetryAimingWhileTheirTargetIsMissing()
    {
        Load(1, 7);
        Land(7);
        // Level 7's target tagged HeartSparkEnemy2 is hidden for 0.2 s, well under two seconds,
        // then restored.
        var target = GameObject.FindGameObjectWithTag("HeartSparkEnemy2");
        target.SetActive(false);
        Run(0.2f);
        target.SetActive(true);
        Run(2.5f);
        // Debug.LogError adds each message to EngineHost.errors, so an empty list means no script
        // logged an error while the target was missing.
        Assert.Empty(EngineHost.errors);
        // Missing for longer than two seconds, each retry finds nothing and leaves the aim.
        target.SetActive(false);
        Run(2.5f);
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void EnemyDiesOnceFromHitsAndAtOnceFromARocket()
    {
        Load(1);
        var enemy = Obj("Enemy1");
        var health = enemy.GetComponent<HealthSliderEnemy>();
        // With a second argument of 2 Enemy1_Health stays at 1; with 1, a hit of 10 lowers it by
        // 0.1, to 0.9.
        health.Enemy_health_Function(10, 2);
        Assert.Equal(1f, health.Enemy1_Health);
        health.Enemy_health_Function(10, 1);
        Assert.Equal(0.9f, health.Enemy1_Health, 4);

        // Set by hand so the death can be seen clearing it.
        GameManager.enemy1firing = true;
        // Hits of 0.1 each until Enemy1Alive falls; the next assert requires health to have gone
        // below zero by then.
        while (health.Enemy1Alive)
            health.Enemy_health_Function(10, 1);
        Assert.True(health.Enemy1_Health < 0);
        Assert.Equal("Die", enemy.GetComponent<Animator>().lastTrigger);
        Assert.True(health.DestroymuzzleFlash.isPlaying);
        Assert.Same(health.DestroySound, enemy.GetComponent<AudioSource>().lastOneShot);
        Assert.False(GameManager.enemy1firing);
        Assert.False(GameManager.ins.GettingEnemy1_Tag);
        // A hit after death must not count again: total_enemies_per_stage drops only once, leaving
        // 1 for the remaining enemy.
        health.Enemy_health_Function(10, 1);
        Assert.Equal(1, GameManager.ins.total_enemies_per_stage);
        // The dead enemy stays for 1.9 s and is gone by 2.1 s.
        Run(1.9f);
        Assert.NotNull(Obj("Enemy1"));
        Run(0.2f);
        Assert.Null(Obj("Enemy1"));

        // A single rocket kills Enemy2 within 0.1 s and brings the stage total to 0.
        Rocket(Obj("Enemy2"));
        Run(0.1f);
        Assert.False(Obj("Enemy2").GetComponent<HealthSliderEnemy2>().Enemy2Alive);
        Assert.Equal(0, GameManager.ins.total_enemies_per_stage);
    }

    [Theory]
    [InlineData(2, 2, 3, 3)]
    [InlineData(0, 5, 5, 0)]
    public void LevelCompletesTwoSecondsAfterTheLastEnemyDies(int level, int unlocked, int unlockedAfter, int temp)
    {
        Load(1, level);
        PlayerPrefs.SetInt("UnLockedLevels", unlocked);
        // One rocket per enemy, Enemy1 to EnemyN, where N is the stage's entry in EnemiesPerStage.
        for (int n = 1; n <= GameManager.ins.EnemiesPerStage[level]; n++)
            Rocket(Obj("Enemy" + n));
        // The panel is still shut 1.9 s after the kills and open at 2.1 s; one interstitial shows
        // and the banner moves to the top left.
        Run(1.9f);
        Assert.False(GameManager.ins.levelCompletepanel.activeSelf);
        Run(0.2f);
        Assert.True(GameManager.ins.levelCompletepanel.activeSelf);
        Assert.Equal(unlockedAfter, PlayerPrefs.GetInt("UnLockedLevels"));
        Assert.Equal(temp, GameManager.ins.temp);
        Assert.Equal(1, Interstitial.shown);
        Assert.Equal(AdPosition.TopLeft, Banner.position);
        Assert.True(Banner.showing);

        // The complete panel keeps the failed one shut.
        Obj("Player").transform.position = new Vector3(0, -50, 0);
        Run(0.1f);
        Assert.False(GameManager.ins.levelfailedpanel.activeSelf);
        Assert.Equal(1, Interstitial.shown);
    }

    [Fact]
    public void PlayerDiesBelowMinusATenthAndTheLevelFails()
    {
        Load(1);
        Land(0);
        var player = HealthSliderPlayer.ins;
        // 21 hits of 10 take health from 1 to -0.05, so each hit removes 0.05, and at -0.05 the
        // player still lives.
        for (int i = 0; i < 21; i++)
            player.Player_health_Function(10);
        Assert.Equal(-0.05f, player.Player_Health, 4);
        Assert.False(GameManager.ins.levelfailedpanel.activeSelf);
        Assert.True(GameManager.enemy1firing);

        // Two more hits reach -0.15, past -0.1: every turret stops, the player's animator gets
        // Die, the failed panel opens and one interstitial shows.
        player.Player_health_Function(10);
        player.Player_health_Function(10);
        Assert.Equal("00000000", Firing());
        Assert.False(GameManager.ins.GettingPlayer_Tag);
        Assert.Equal("Die", Obj("Player").GetComponent<Animator>().lastTrigger);
        Assert.True(GameManager.ins.levelfailedpanel.activeSelf);
        Assert.Equal(1, Interstitial.shown);
        int bullets = Count("Bullet(Clone)");
        // After the death no turret adds a bullet for a whole second.
        Run(1);
        Assert.Equal(bullets, Count("Bullet(Clone)"));

        // The failed panel keeps the complete one shut.
        Rocket(Obj("Enemy1"));
        Rocket(Obj("Enemy2"));
        Run(2.5f);
        Assert.False(GameManager.ins.levelCompletepanel.activeSelf);
        Assert.Equal(1, Interstitial.shown);
    }

    [Fact]
    public void KillPlaneFailsThePlayerAndDestroysAnEnemy()
    {
        Load(1);
        // An enemy dropped below the kill plane is destroyed within 0.1 s, and only the player's
        // fall opens the failed panel.
        Obj("Enemy2").transform.position = new Vector3(0, -50, 0);
        Run(0.1f);
        Assert.Null(Obj("Enemy2"));
        Assert.False(GameManager.ins.levelfailedpanel.activeSelf);

        Obj("Player").transform.position = new Vector3(100, -50, 0);
        Run(0.1f);
        // The kill plane sets the player's health to exactly -1.
        Assert.Equal(-1, HealthSliderPlayer.ins.Player_Health);
        Assert.True(GameManager.ins.levelfailedpanel.activeSelf);
    }

    [Fact]
    public void PauseFreezesTimeAndResumeUndoesIt()
    {
        Load(1);
        var gm = GameManager.ins;
        // Pause sets timeScale to 0, so Time.time stands still for the 30 frames; it also shuts
        // the health panel, shows one interstitial and moves the banner to the top left.
        gm.buttonsarg("Pause");
        float time = Time.time;
        Run(0.5f);
        Assert.Equal(time, Time.time);
        Assert.True(gm.pausepanel.activeSelf);
        Assert.False(gm.Char_health_Panel.activeSelf);
        Assert.Equal(1, Interstitial.shown);
        Assert.Equal(AdPosition.TopLeft, Banner.position);

        // Resume lets time run again and puts panels and the banner back as in play.
        gm.buttonsarg("Resume");
        Run(0.1f);
        Assert.True(Time.time > time);
        Assert.False(gm.pausepanel.activeSelf);
        Assert.True(gm.Char_health_Panel.activeSelf);
        Assert.Equal(AdPosition.Top, Banner.position);

        gm.buttonsarg("Gif");
        // OpenURL only records the address in EngineHost.openedURL, so the test checks the store
        // page prefix there.
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", EngineHost.openedURL);
        // An unknown button name must change nothing: timeScale 1, the same scene, both panels
        // shut, banner at the top and no extra ad.
        gm.buttonsarg("Nothing");
        Run(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(gm.pausepanel.activeSelf || gm.loadingpanel.activeSelf);
        Assert.Equal(AdPosition.Top, Banner.position);
        Assert.Equal(1, Interstitial.shown);
    }

    [Fact]
    public void RestartMainMenuAndNextLoadTheirScenes()
    {
        Load(1);
        var first = GameManager.ins;
        // Restart from the pause screen must put timeScale back to 1 and reload build index 1,
        // which gives a new GameManager.ins.
        first.buttonsarg("Pause");
        first.buttonsarg("Restart");
        Run(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotSame(first, GameManager.ins);

        // The loading panel opens at once, and scene 0 loads between 2.9 and 3.1 s later.
        GameManager.ins.buttonsarg("MainMenu");
        Assert.True(GameManager.ins.loadingpanel.activeSelf);
        Run(2.9f);
        Assert.Equal(1, Application.loadedLevel);
        Run(0.2f);
        Assert.Equal(0, Application.loadedLevel);

        Run(2.1f);
        // Next stores ButtonNextPressed as 1 and leaves the scene at 0.
        GameManager.ins.buttonsarg("Next");
        Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("ButtonNextPressed"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void FlyLiftsThePlaneAndGroundSetsTheCharacterOnIt()
    {
        Load(1);
        Land(0);
        var gm = GameManager.ins;
        var player = Obj("Player").transform;
        var plane = Obj("Plane").transform;
        // Turned 90 degrees about up, the player faces +x, and the plane must take off 20 above
        // him facing the same way.
        player.rotation = Quaternion.AngleAxis(90, Vector3.up);
        gm.buttinsarg("Fly");
        Run(0.1f);
        Assert.Equal("startFly", gm.characteranim.lastTrigger);
        Assert.True(gm.Controll_Active_Air);
        AssertNear(player.position + Vector3.up * 20, plane.position);
        AssertNear(new Vector3(1, 0, 0), plane.forward);
        // The controls swap between 1.9 and 2.1 s after Fly, counting its first 0.1 s.
        Run(1.8f);
        Assert.True(gm.Character_Control.activeSelf);
        Run(0.2f);
        Assert.False(gm.Character_Control.activeSelf);
        Assert.True(gm.AirPlane_Control.activeSelf);
        Assert.False(gm.CF2Panel.activeSelf);

        // Ground sets the player 0.1 above wherever the plane is, here (10, 30, 10).
        plane.position = new Vector3(10, 30, 10);
        gm.buttinsarg("Ground");
        Run(0.1f);
        Assert.False(gm.Controll_Active_Air);
        AssertNear(new Vector3(10, 30.1f, 10), player.position);
        // 0.4 s after Ground the air controls are still shown and at 0.6 s the ground ones and
        // CF2Panel are back, the delay Land waits out.
        Run(0.3f);
        Assert.True(gm.AirPlane_Control.activeSelf);
        Run(0.2f);
        Assert.False(gm.AirPlane_Control.activeSelf);
        Assert.True(gm.Character_Control.activeSelf);
        Assert.True(gm.CF2Panel.activeSelf);
    }

    [Fact]
    public void FlightControlsMoveTurnAndClimbThePlane()
    {
        Load(1);
        var plane = Obj("Plane").transform;
        var buttons = plane.GetComponent<GamePlayButtons>();
        Vector3 start = plane.position;
        // One second forward moves 30 along z; one second backward then moves back 10, to 20 from
        // the start.
        buttons.ForwardMovement(true);
        Run(1);
        AssertNear(start + new Vector3(0, 0, 30), plane.position);
        // The engine sound plays on; no new copy starts each frame.
        Assert.Equal(1, plane.GetComponent<AudioSource>().started);
        buttons.ForwardMovement(false);
        buttons.BackwardMovement(true);
        Run(1);
        AssertNear(start + new Vector3(0, 0, 20), plane.position);
        buttons.BackwardMovement(false);
        buttons.RightMovement(true);
        Run(1);
        // One second of right turn gives 50 degrees, so forward becomes (sin 50°, 0, cos 50°),
        // about (0.77, 0, 0.64); left for a second turns it back.
        float turn = 50 * MathF.PI / 180;
        AssertNear(new Vector3(MathF.Sin(turn), 0, MathF.Cos(turn)), plane.forward);
        buttons.RightMovement(false);
        buttons.LeftMovement(true);
        Run(1);
        AssertNear(Vector3.forward, plane.forward);
        buttons.LeftMovement(false);

        buttons.Up_DownSlider.value = -1;
        start = plane.position;
        Run(1);
        // Climbing at Up_Speed, creeping forward at 5 a second.
        AssertNear(start + new Vector3(0, 5, 5), plane.position);
        // At 150.5 the plane does not climb and after a second at 1 it has dropped 5, to 145.5; at
        // 14.5 it does not descend, so height stays between those bounds.
        plane.position = new Vector3(0, 150.5f, 0);
        Run(0.5f);
        Assert.Equal(150.5f, plane.position.y);
        buttons.Up_DownSlider.value = 1;
        Run(1);
        Assert.Equal(145.5f, plane.position.y, 2);
        plane.position = new Vector3(0, 14.5f, 0);
        Run(0.5f);
        Assert.Equal(14.5f, plane.position.y);
    }

    [Fact]
    public void MinimapMarkersSwapBetweenGroundAndAir()
    {
        Load(1);
        var markers = new[] { Obj("Enemy1"), Obj("Enemy2") };
        // At start ground markers are off; air markers turn on between 1.9 and 2.1 s.
        Assert.All(markers, e => Assert.False(e.GetComponent<MapMarker>().enabled));
        Run(1.8f);
        Assert.All(markers, e => Assert.False(e.GetComponent<AirMapMarker>().enabled));
        Run(0.2f);
        Assert.All(markers, e => Assert.True(e.GetComponent<AirMapMarker>().enabled));

        // Ground enables the ground markers within 0.1 s; MapMIns becomes active between 2.9 and
        // 3.1 s after.
        GameManager.ins.buttinsarg("Ground");
        Run(0.1f);
        Assert.All(markers, e => Assert.True(e.GetComponent<MapMarker>().enabled));
        Run(2.8f);
        Assert.False(MapMarker.MapMIns.isActive);
        Run(0.2f);
        Assert.True(MapMarker.MapMIns.isActive);

        // With Enemy1 gone, the next flight's air markers look up only the enemies left.
        Rocket(Obj("Enemy1"));
        // 2.1 s lets the dead enemy be removed, as in the death test, before the next flight
        // starts.
        Run(2.1f);
        Assert.Null(Obj("Enemy1"));
        GameManager.ins.buttinsarg("Fly");
        Run(2.1f);
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void PlayerWeaponsFireRocketsPushAndLeaveWalls()
    {
        Load(1);
        var controller = Obj("Player").GetComponent<Player_Controller>();
        controller.FiringCheck(true);
        Run(2.5f);
        // Three shots a second apart; a rocket reaches the stage's tunnel after about a second.
        Assert.Equal(1, Count("Rocket(Clone)"));
        Assert.Equal(2, Count("Wall(Clone)"));
        controller.FiringCheck(false);
        Run(1.5f);
        Assert.Equal(0, Count("Rocket(Clone)"));
        Assert.Equal(3, Count("Wall(Clone)"));
        // Where the rocket stood when it touched the tunnel's near face, a frame's flight into it.
        AssertNear(Obj("Tunnel").transform.position + new Vector3(0, 0.5f, -1), Obj("Wall(Clone)").transform.position, 1);

        // A box of size 2 five units ahead of the player, with a Rigidbody to receive the push.
        var target = new GameObject("Target");
        target.transform.position = Obj("Player").transform.position + new Vector3(0, 0.5f, 5);
        target.AddComponent<Collider>().size = Vector3.one * 2;
        var body = target.AddComponent<Rigidbody>();
        Shooting.ins.Firing_Method();
        // One shot pushes 50 along +z, the player's facing.
        AssertNear(new Vector3(0, 0, 50), body.force);
        // Within fireRate a second shot is refused; after it, the gun fires again.
        Shooting.ins.Firing_Method();
        AssertNear(new Vector3(0, 0, 50), body.force);
        // 0.3 s (18 frames) is past fireRate, so the third call fires and the force sums to 100.
        Run(0.3f);
        Shooting.ins.Firing_Method();
        AssertNear(new Vector3(0, 0, 100), body.force);

        var bullet = Obj("Enemy2").GetComponent<Enemy2Gun1abcbull>().Bullet_To_shot;
        // An enemy bullet turned 90 degrees about up flies along +x at 30 a second: 500 becomes
        // 530 after one second.
        var shot = UnityEngine.Object.Instantiate(bullet, new Vector3(500, 0, 0), Quaternion.AngleAxis(90, Vector3.up));
        Run(1);
        AssertNear(new Vector3(530, 0, 0), shot.transform.position);
    }

    [Fact]
    public void BackKeyShowsTheAdThenQuits()
    {
        Load(1);
        int shown = StartAppWrapper.adsShown;
        // GetKeyUp is true only in the frame after ReleaseKey, so each release is followed by a
        // run; the first shows an ad without quitting and the second quits.
        EngineHost.ReleaseKey(KeyCode.Escape);
        Run(0.1f);
        Assert.Equal(shown + 1, StartAppWrapper.adsShown);
        Assert.False(EngineHost.quit);
        EngineHost.ReleaseKey(KeyCode.Escape);
        Run(0.1f);
        Assert.True(EngineHost.quit);
    }

    [Fact]
    public void TextureScrollsBySpeedTimesTime()
    {
        Load(1);
        Run(1);
        Vector2 offset = Obj("Water").GetComponent<Renderer>().material.mainTextureOffset;
        // Offset x is compared with the current Time.time, so the texture scrolls 0.5 per second
        // along x only.
        Assert.Equal(0.5f * Time.time, offset.x, 4);
        Assert.Equal(0, offset.y);
    }
}
