// The engine's part, not rebuilt: the game's scenes built as the editor would wire them, with each
// public field the scripts read assigned (by name where the scripts' types vary with the enemy).
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>What Application.LoadLevelAsync loads: 0 the splash, 1 the gameplay.</summary>
    public static readonly Action[] BuildList = { Splash, Gameplay };

    public static void Splash()
    {
        new GameObject("Splash").AddComponent<loadlevel>();
    }

    /// <summary>Stage n stands at (300 n, 0, 0).</summary>
    public static Vector3 StagePosition(int stage)
    {
        return new Vector3(300 * stage, 0, 0);
    }

    /// <summary>
    /// AddComponent on an active object runs Awake at once, so AdsManager.Instance exists right
    /// away. Start waits for the frame that built this scene and runs after every field set here is
    /// in place.
    /// </summary>
    public static void Gameplay()
    {
        var gm = new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("AdsManager").AddComponent<AdsManager>();
        // Each name must match a public GameObject field of GameManager, because Set looks the
        // field up by name. These panels start active.
        foreach (string name in "AirGamePlayPanel gameplaypanel Char_health_Panel CF2Panel Character_Control Player_canvas AirPlane_canvas".Split(' '))
            Set(gm, name, new GameObject(name));
        // These start inactive, and Status reports the first four as open panels once they become
        // active.
        foreach (string name in "levelCompletepanel levelfailedpanel pausepanel loadingpanel Black_panel AirPlane_Control".Split(' '))
        {
            var panel = new GameObject(name);
            panel.SetActive(false);
            Set(gm, name, panel);
        }
        gm.Total_Enemies_Text_Each_Stage = gm.gameplaypanel.AddComponent<Text>();
        // Holds one entry per level: level n has EnemiesPerStage[n] enemies, so level 0 has 2 and
        // level 6 has 7.
        gm.EnemiesPerStage = new[] { 2, 3, 4, 5, 5, 3, 7, 8, 5, 5, 5, 7, 5, 8, 8 };
        gm.Stages_Positions = new GameObject[15];
        gm.Active_Stage = new GameObject[15];
        // Stage i's position marker stands at StagePosition(i), and its Active_Stage object starts
        // inactive.
        for (int i = 0; i < 15; i++)
        {
            gm.Stages_Positions[i] = Make("StagePosition" + i, null, StagePosition(i));
            gm.Active_Stage[i] = new GameObject("Stage" + i);
            gm.Active_Stage[i].SetActive(false);
        }

        // Prefabs wait under an inactive object; their copies are active.
        var prefabs = new GameObject("Prefabs");
        // While their parent is inactive, the prefabs' scripts are neither awoken nor updated,
        // their colliders take no part in collisions and tag lookups skip them. Instantiate makes
        // root copies, which are active.
        prefabs.SetActive(false);
        var wall = Make("Wall", prefabs, Vector3.zero);
        var bullet = Make("Bullet", prefabs, Vector3.zero);
        bullet.AddComponent<BulletOld>().speed = 30;
        bullet.GetComponent<BulletOld>().wall = wall;
        var rocket = Make("Rocket", prefabs, Vector3.zero);
        // Every copy gets the Rocket tag, since Instantiate copies the tag.
        rocket.tag = "Rocket";
        rocket.AddComponent<BulletOld>().speed = 40;
        rocket.GetComponent<BulletOld>().wall = wall;
        rocket.AddComponent<Collider>().size = Vector3.one * 0.5f;
        rocket.AddComponent<Rigidbody>();

        var player = new GameObject("Player") { tag = "Player" };
        gm.characteranim = player.AddComponent<Animator>();
        player.AddComponent<Collider>().size = new Vector3(1, 2, 1);
        player.AddComponent<Rigidbody>();
        player.AddComponent<HealthSliderPlayer>().PlayerHealthSlider = player.AddComponent<Image>();
        var detect = player.AddComponent<DetectEnemyScript>();
        // All eight pointer fields are filled whatever the level's enemy count, with one pointer
        // object serving as both Pointer and Emit for each enemy number.
        for (int n = 1; n <= 8; n++)
        {
            var pointer = Make("Enemy" + n + "Pointer", player, Vector3.zero);
            Set(detect, "Enemy" + n + "Pointer", pointer.transform);
            Set(detect, "Enemy" + n + "Emit", pointer);
        }
        Make("HeartSpark", player, Vector3.up * 0.5f).tag = "HeartSparkEnemy2";
        var camera = Make("Camera", player, new Vector3(0, 2, -4)).AddComponent<Camera>();
        camera.gameObject.AddComponent<Ray_Viewer>().fpsCam = camera;
        var shooting = player.AddComponent<Shooting>();
        shooting.HeadRayEmit = Make("HeadRayEmit", player, Vector3.up * 0.5f);
        shooting.fpsCam = camera;
        var controller = player.AddComponent<Player_Controller>();
        controller.shot = rocket;
        controller.shotspawn = Make("RocketSpawn", player, new Vector3(0, 0.5f, 1)).transform;
        controller.firerate = 1;
        gm.Character_For_Position = gm.Player_For_Position = player;

        // Enemies stand around the stored stage at distinct angles, odd ones within the turrets'
        // ShootingDistance, even ones beyond it but within their weaponRange.
        int level = PlayerPrefs.GetInt("LevelNumber_PPrefs");
        int count = gm.EnemiesPerStage[level];
        for (int n = 1; n <= count; n++)
        {
            // Take level 0 with 2 enemies: enemy 1, at angle 0 and radius 15, stands at (0, 0,
            // 15), and enemy 2, at 180 degrees and radius 30, stands at about (0, 0, -30). Level 1
            // moves the centre to (300, 0, 0) and spaces its 3 enemies 120 degrees apart.
            Vector3 at = StagePosition(level) + Quaternion.AngleAxis(360f * (n - 1) / count, Vector3.up) * Vector3.forward * (n % 2 == 1 ? 15 : 30);
            var enemy = Make("Enemy" + n, null, at);
            enemy.tag = enemy.name;
            enemy.AddComponent<Animator>();
            enemy.AddComponent<Collider>().size = Vector3.one * 2;
            enemy.AddComponent<AudioSource>();
            enemy.AddComponent<MapMarker>().GroundMarkeNotAppear = 1;
            enemy.AddComponent<AirMapMarker>().enabled = false;
            // Enemy 1's health script is HealthSliderEnemy, enemy 2's is HealthSliderEnemy2, and
            // so on. Its slider field name carries the enemy number too.
            var health = enemy.AddComponent(Script("HealthSliderEnemy" + (n == 1 ? "" : n.ToString())));
            Set(health, "EnemyHealthSlider" + n, enemy.AddComponent<Image>());
            Set(health, "DestroymuzzleFlash", enemy.AddComponent<ParticleSystem>());
            Set(health, "DestroySound", new AudioClip());
            Gun(enemy, "Enemy" + n + "Gun1abcbull", bullet);
            // Enemy 1's second gun is wired like its first. The other enemies get a second gun
            // script with none of its fields set.
            if (n == 1)
                Gun(enemy, "Enemy1Gun2abcbull", bullet);
            else
                enemy.AddComponent(Script("Enemy" + n + "Gun2abcbull"));
        }

        // A tunnel on the stored stage, 40 units ahead of the player and beyond every enemy, where
        // his rockets leave walls.
        var tunnel = Make("Tunnel", null, StagePosition(level) + player.transform.forward * 40);
        tunnel.tag = "Tunnel";
        tunnel.AddComponent<Collider>().size = new Vector3(4, 4, 2);

        var plane = new GameObject("Plane");
        plane.AddComponent<AudioSource>();
        var buttons = plane.AddComponent<GamePlayButtons>();
        buttons.AirPlane_Model = plane;
        // The up-down slider sits on AirPlane_Control, so the host's slider command names that
        // object.
        buttons.Up_DownSlider = gm.AirPlane_Control.AddComponent<Slider>();
        buttons.PlaneSound = new AudioClip();
        gm.AirPlane_For_Position = plane;

        // Lies fifty units below the origin and 10000 wide. It has a Rigidbody, so objects without
        // one still register contact with it.
        var killPlane = Make("KillPlane", null, new Vector3(0, -50, 0));
        killPlane.AddComponent<Collider>().size = new Vector3(10000, 1, 10000);
        killPlane.AddComponent<Rigidbody>();
        killPlane.AddComponent<DieBelowGroundPlane>();
        new GameObject("BackKey").AddComponent<StartAppBackPlugin>();
        var water = new GameObject("Water");
        var uv = water.AddComponent<vAnimateUV>();
        uv._renderer = water.AddComponent<Renderer>();
        uv.speed = new Vector2(0.5f, 0);
    }

    /// <summary>
    /// Each gun gets its own ShotSpawn child one unit up with a muzzle flash on it, the shared
    /// bullet prefab and a firerate of 0.5.
    /// </summary>
    static void Gun(GameObject enemy, string script, GameObject bullet)
    {
        var gun = enemy.AddComponent(Script(script));
        var spawn = Make("ShotSpawn", enemy, Vector3.up);
        Set(gun, "shotspawn", spawn.transform);
        Set(gun, "Bullet_To_shot", bullet);
        Set(gun, "firerate", 0.5f);
        Set(gun, "muzzleFlash", spawn.AddComponent<ParticleSystem>());
        Set(gun, "GunSound", new AudioClip());
    }

    static GameObject Make(string name, GameObject parent, Vector3 localPosition)
    {
        var made = new GameObject(name);
        // The parent is set before localPosition, so the position is taken relative to it. A root
        // object's local position is its world position.
        made.transform.parent = parent == null ? null : parent.transform;
        made.transform.localPosition = localPosition;
        return made;
    }

    static Type Script(string name)
    {
        // Looks the type up by full name in the game scripts' assembly. A name with no such type
        // gives null.
        return typeof(GameManager).Assembly.GetType(name);
    }

    static void Set(object script, string field, object value)
    {
        // Only public instance fields are found. A name with no such field makes GetField return
        // null, and SetValue then throws.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
