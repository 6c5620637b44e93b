using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: builds the game's four scenes from its real scripts, with the fields that
/// the inspector would set. Art and sounds are blank placeholders.
/// </summary>
public static class Scenes
{
    // Assets shared by every scene, as Unity's material and texture assets are.
    static readonly Material PlayerMat = new Material { name = "PlayerMat" };
    public static readonly Texture[] PlayerTextures = Names<Texture2D>("White", "Red", "Black", "Yellow", "Blue");
    public static readonly Material[] RobotMats = Names<Material>("RobotWhite", "RobotRed", "RobotBlack", "RobotYellow", "RobotBlue");

    public static void Register()
    {
        Host.Register("Menu", Menu);
        Host.Register("Level_Selector", LevelSelector);
        Host.Register("Level", Level);
        Host.Register("GameOver", GameOver);
    }

    /// <summary>
    /// Calls a public method of the scene's first active script of that type, as a UI button does
    /// during a frame; a scene that it loads is shown after its first frame.
    /// </summary>
    public static bool Click(string script, string method, string argument = null)
    {
        var target = Host.Objects().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<MonoBehaviour>()).FirstOrDefault(s => s.GetType().Name == script);
        var call = target?.GetType().GetMethod(method);
        if (call == null) return false;
        call.Invoke(target, call.GetParameters().Length == 0 ? null : new object[] { argument });
        if (Host.Frame()) Host.Frame();
        return true;
    }

    static void Menu()
    {
        Obj("Camera", null, 0, 5, -10).AddComponent<M_MenuCameraMove>();

        var canvas = Obj("MenuCanvas");
        Languages(canvas, canvas, "Language", "Play", "OtherGames", "Share", "Rate", "Shop", "SelectColor", "Sound",
            "HighScore", "PostScore", "ShowLeaderboard", "Escape");
        canvas.AddComponent<M_GlobalMenuActions>().shareTexture = new Texture2D { name = "ShareImage" };
        canvas.AddComponent<IOS_Menu>();
        canvas.AddComponent<M_LevelSelector>();
        canvas.AddComponent<AudioSource>();
        canvas.AddComponent<clicksound>().clickSoundA = Clip("Click");
        canvas.AddComponent<Banner>();
        canvas.AddComponent<GAnalytics>();
        canvas.AddComponent<A_StartInterstitial>();
        var picker = canvas.AddComponent<N_PlayerTransformMaterial_Pref>();
        picker.Mat = PlayerMat;
        picker.MatTex = PlayerTextures;

        var showcase = Obj("Showcase", null, 0, 0, 5);
        showcase.AddComponent<AudioSource>();
        var morph = showcase.AddComponent<TransformControllerMenu>();
        morph.TransformSound = Clip("Transform");
        morph.RiggedGO = RobotModel(showcase);
        morph.SahinGO = CarModel(showcase);
        morph.TransformGO = TransformModel(showcase);

        var music = Obj("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<Music>().musics = Names<AudioClip>("Music1", "Music2", "Music3");

        var voices = Obj("Voices");
        voices.AddComponent<AudioSource>();
        var voice = voices.AddComponent<Voice>();
        voice.VoiceType = 1;
        voice.menuVoices = Names<AudioClip>("MenuVoice1", "MenuVoice2", "MenuVoice3");
        voices.AddComponent<M_Background_Voice>().background = Clip("Background");

        var spark = Host.Prefab(Obj("Spark"));
        spark.AddComponent<Light>();
        spark.AddComponent<lightScript>();
        Obj("EffectLoop", null, 3, 1, 5).AddComponent<loopScript>().chosenEffect = spark;
    }

    static void LevelSelector()
    {
        Obj("Camera", null, 0, 5, -10).AddComponent<MenuCameraMove>();

        var canvas = Obj("SelectorCanvas");
        Languages(canvas, canvas, "SelectGameType", "Car", "CarRobot", "Robot", "OneWay", "TwoWay",
            "SelectMap", "Forrest", "Bamboo", "Desert", "Snow");
        canvas.AddComponent<M_LevelSelector>();
        canvas.AddComponent<AudioSource>();
        canvas.AddComponent<clicksound>().clickSoundA = Clip("Click");
    }

    static void GameOver()
    {
        var canvas = Obj("GOCanvas");
        canvas.AddComponent<AudioSource>();
        var menu = canvas.AddComponent<M_GO_Menu>();
        menu.clickSound = Clip("Click");
        menu.ScoreSound = Clip("Score");
        menu.GOUI = Obj("GOUI", canvas);
        menu.ScoreUI = Obj("ScoreUI", canvas);
        menu.TextObject = Label("GameOverText", menu.GOUI, "GAME OVER");
        menu.ScoreTextObject = Label("ScoreText", menu.ScoreUI);
        menu.AltinTextObject = Label("AltinText", menu.ScoreUI);
        menu.CoinTextObject = Label("CoinText", menu.ScoreUI);
        menu.GOUI.SetActive(false);
        menu.ScoreUI.SetActive(false);
        var language = Languages(canvas, menu.GOUI, "RePlay", "Menu", "Escape", "PostScore", "ShowLeaderboard");
        Languages(language, menu.ScoreUI, "Score", "HighScore");
        var material = canvas.AddComponent<M_GO_Material>();
        material.BridgeMat = new Material { name = "Bridge" };
        material.DesertMat = new Material { name = "Desert" };

        var voices = Obj("GOVoices");
        voices.AddComponent<AudioSource>();
        voices.AddComponent<M_GO_Voice>().GOVoices = Names<AudioClip>("GOVoice1", "GOVoice2", "GOVoice3");
    }

    static void Level()
    {
        var manager = Obj("GameManager");
        manager.AddComponent<AudioSource>();
        var gm = manager.AddComponent<N_GameManager>();
        gm.LaneMaxCount = 1;
        gm.FrameRate = 60;
        gm.GameOverSound = Clip("GameOver");
        gm.SmallCrash = Clip("SmallCrash");

        // The player: collider 0 is the robot's, collider 1 the car's.
        var player = Obj("Player", null, 9, 3, 0, "Player");
        gm.PlayerTransform = player.transform;
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>().size = new Vector3(2, 4.22f, 2);
        player.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4);
        player.AddComponent<AudioSource>();
        var rigged = RobotModel(player);
        var hand = Obj("Hand", rigged, 0.8f, 1.5f, 1);
        var sahin = CarModel(player);
        sahin.AddComponent<N_SahinAnimation>().transformSpeed = 0.2f;
        var morph = TransformModel(player);
        var control = player.AddComponent<N_PlayerControl>();
        control.GasMomentum = 0.5f;
        control.BreakMomentum = 1;
        control.ShootHand = hand.transform;
        control.ShootObject = Bullet("Kunai", 100);
        control.ShootObject.AddComponent<KunaiRotation>().zSpeed = 720;
        control.ShootObject.AddComponent<Projectile>();
        control.ShootObject.AddComponent<lightScriptLong>();
        control.SahinGO = sahin;
        control.RiggedGO = rigged;
        control.AudioJump = Clip("Jump");
        var transformer = player.AddComponent<N_TransformController>();
        transformer.RiggedGO = rigged;
        transformer.SahinGO = sahin;
        transformer.TransformGO = morph;
        Obj("Shadow", player, 0, -2, 0).AddComponent<N_ShadowRotater>().PlayerParent = player;

        var roads = Obj("Roads");
        var scroll = roads.AddComponent<N_RoadScroll>();
        scroll.Player = player;
        scroll.RoadA = Road("RoadA", roads, 0);
        scroll.RoadB = Road("RoadB", roads, 200);
        scroll.EnvA = Obj("EnvA", roads, -30, 0, 0);
        scroll.EnvB = Obj("EnvB", roads, -30, 0, 200);

        var camera = Obj("Camera", null, 9, 8, -12);
        var follow = camera.AddComponent<N_CameraFollow>();
        follow.FollowObject = player;
        follow.FollowY = 6;
        follow.FollowZ = 12;
        camera.AddComponent<FPSDisplay>();

        var startLight = Obj("StartLight", null, 9, 10, 0);
        startLight.AddComponent<Light>();
        startLight.AddComponent<Quality>().GetLightOff = true;
        var sun = Obj("Sun", null, 0, 30, 0);
        sun.AddComponent<Light>();
        var sunScroll = sun.AddComponent<SpawnerScrollV2>();
        sunScroll.FollowObject = player;
        sunScroll.FollowZ = 40;

        // The pool: cars and robots wait parked off the road until a spawner sends them.
        var pool = Obj("CarPool");
        var carPool = pool.AddComponent<N_CarPool>();
        var enemyBullet = Bullet("EnemyBullet", -60);
        enemyBullet.AddComponent<lightScript>();
        carPool.Cars = Enumerable.Range(0, 8).Select(i => Car(pool, i)).ToArray();
        carPool.Robots = Enumerable.Range(0, 4).Select(i => Robot(pool, i, enemyBullet)).ToArray();

        var health = PickUp("HealthObject", true);
        var energy = PickUp("EnergyObject", false);
        var spawners = Obj("Spawners");
        var spawnerScroll = spawners.AddComponent<N_SpawnerScroll>();
        spawnerScroll.FollowObject = player;
        spawnerScroll.FollowZ = 150;
        float[] lanes = { 15, 11, 6.85f, 3 };
        for (int i = 0; i < lanes.Length; i++)
        {
            var spawner = Obj("Spawner" + (i + 1), spawners, lanes[i], 1, 0).AddComponent<N_CarSpawner>();
            spawner.CarPoolGO = pool;
            spawner.SpawnTime = 0.5f;
            spawner.HealthObject = health;
            spawner.EnergyObject = energy;
        }

        var canvas = Obj("PauseMenu");
        var pause = canvas.AddComponent<M_PauseMenu>();
        pause.SplashUI = Obj("Splash", canvas);
        var hud = Obj("HUD", canvas);
        gm.HUDUI = hud;
        pause.ControlUI = gm.ControlUI = Obj("Control", canvas);
        pause.PauseUI = Obj("Pause", canvas);
        pause.HizTextObject = Label("HizText", hud);
        pause.ScoreTextObject = Label("ScoreText", hud);
        pause.ScoreUpTextObject = Label("ScoreUpText", hud);
        pause.SollamaTextObject = Label("SollamaText", hud);
        pause.AltinTextObject = Label("AltinText", hud);
        pause.HealthTextObject = Label("HealthText", hud);
        pause.EnergyTextObject = Label("EnergyText", hud);
        pause.HealthUpTextObject = Label("HealthUpText", hud);
        pause.EnergyUpTextObject = Label("EnergyUpText", hud);
        pause.HealthUpTextObject.SetActive(false);
        pause.EnergyUpTextObject.SetActive(false);
        var language = Languages(canvas, hud, "Score", "Health", "Energy");
        Languages(language, pause.PauseUI, "RePlay", "Menu", "Escape");
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        var origin = new Vector3(0, 0, 0);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
            origin = parent.transform.position;
        }
        go.transform.position = origin + new Vector3(x, y, z);
        return go;
    }

    static GameObject Label(string name, GameObject parent, string text = "")
    {
        var go = Obj(name, parent);
        go.AddComponent<Text>().text = text;
        return go;
    }

    /// <summary>Puts an M_Language on the object, with a hidden fallback label and the named labels under parent.</summary>
    static M_Language Languages(GameObject holder, GameObject parent, params string[] labels)
    {
        var language = holder.AddComponent<M_Language>();
        language.nullin = Label("nullin", holder);
        language.nullin.SetActive(false);
        return Languages(language, parent, labels);
    }

    static M_Language Languages(M_Language language, GameObject parent, params string[] labels)
    {
        foreach (var label in labels)
            typeof(M_Language).GetField("L_" + label).SetValue(language, Label("L_" + label, parent));
        return language;
    }

    static T[] Names<T>(params string[] names) where T : UnityEngine.Object, new() =>
        names.Select(n => new T { name = n }).ToArray();

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static GameObject RobotModel(GameObject parent)
    {
        var rigged = Obj("Rigged", parent);
        rigged.AddComponent<Animator>();
        rigged.AddComponent<Renderer>().material = RobotMats[0];
        rigged.AddComponent<N_PlayerRobotMaterial>().Mats = RobotMats;
        return rigged;
    }

    static GameObject CarModel(GameObject parent)
    {
        var sahin = Obj("Sahin", parent);
        sahin.AddComponent<AudioSource>();
        sahin.AddComponent<Renderer>().material = new Material { name = "CarPaint" };
        sahin.AddComponent<N_PlayerColor>();
        return sahin;
    }

    static GameObject TransformModel(GameObject parent)
    {
        var morph = Obj("Transform", parent);
        morph.AddComponent<Animator>();
        morph.AddComponent<Renderer>().material = PlayerMat;
        var material = morph.AddComponent<N_PlayerTransformMaterial>();
        material.Mat = PlayerMat;
        material.MatTex = PlayerTextures;
        return morph;
    }

    static GameObject Road(string name, GameObject parent, float z)
    {
        var road = Obj(name, parent, 9, -0.5f, z, "Ground");
        road.AddComponent<BoxCollider>().size = new Vector3(20, 1, 200);
        var material = new Material { name = "Asphalt" };
        material.SetTexture("_MainTex", new Texture2D { name = "AsphaltColor" });
        material.SetTexture("_BumpMap", new Texture2D { name = "AsphaltBump" });
        road.AddComponent<Renderer>().material = material;
        road.AddComponent<N_Bias>().Bias = -0.5f;
        return road;
    }

    static GameObject Car(GameObject pool, int index)
    {
        var car = Obj("Car" + index, pool, -60, 0.75f, 20 * index, "car");
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4);
        car.AddComponent<Renderer>().material = new Material { name = "CarPaint" + index };
        car.AddComponent<AudioSource>();
        var drive = car.AddComponent<N_CarDrive>();
        drive.SmallCrash = Clip("SmallCrash");
        drive.Shadow = Obj("Shadow", car, 0, -0.7f, 0);
        return car;
    }

    static GameObject Robot(GameObject pool, int index, GameObject bullet)
    {
        var robot = Obj("Robot" + index, pool, -100 - 10 * index, 2, 0, "Enemy");
        robot.AddComponent<Rigidbody>();
        robot.AddComponent<BoxCollider>().size = new Vector3(2, 4, 2);
        robot.AddComponent<EnemyRobot>();
        var shooter = robot.AddComponent<screen>();
        shooter.ShootProjectile = bullet;
        shooter.ShootPositionObject = Obj("Gun", robot, 0, 1.5f, -3);
        return robot;
    }

    /// <summary>A glowing shot, tagged "bullet", launched along z at the given speed.</summary>
    static GameObject Bullet(string name, float speed)
    {
        var bullet = Host.Prefab(Obj(name, null, 0, 0, 0, "bullet"));
        bullet.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        bullet.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 1);
        bullet.AddComponent<Light>();
        return bullet;
    }

    static GameObject PickUp(string name, bool health)
    {
        var pickUp = Host.Prefab(Obj(name));
        pickUp.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.5f);
        pickUp.AddComponent<N_PickUp>().isHealth = health;
        pickUp.AddComponent<N_Rotate>();
        return pickUp;
    }
}
