// The game's two scenes as the editor would hold them, built in code from the game's classes, with the values that a
// designer sets in the Inspector. Managers come first, so that they wake and start before what uses them.
using System.Linq;
using System.Reflection;
using Rotorz.Tile;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Host.LoadScene calls this with Host.loading set, so each AddComponent below only queues its
    /// component, and Awake and OnEnable run after the whole scene exists, in the order of adding.
    /// Any other scene name builds nothing.
    /// </summary>
    public static void Build(string scene)
    {
        if (scene == "Preloader") Preloader();
        else if (scene == "Level1") Level1();
    }

    private static void Preloader()
    {
        PreLoader loader = Obj("PreLoader").AddComponent<PreLoader>();
        // Program.Start puts the page address into Application.absoluteURL through Host.Page: no
        // address gives the mobile build, any address the web build.
        loader.CurrentBuildDevice = Application.absoluteURL == "" ? PreLoader.DeviceType.Mobile : PreLoader.DeviceType.Web;
        // The title starts as "Loading" and the percent label empty; all three widgets are
        // children of the PreLoader object.
        loader.progressTitle = Label("Title", loader, "Loading");
        loader.progressPercent = Label("Percent", loader);
        loader.progressBar = Obj("Bar", loader.transform).AddComponent<UISlider>();
    }

    private static void Level1()
    {
        Obj("GuiManager").AddComponent<GuiManager>();
        Obj("GameManager").AddComponent<GameManager>();
        Obj("P_Difficulty").AddComponent<P_Difficulty>();
        Obj("Health").AddComponent<Health>();
        Obj("PerT").AddComponent<PerT>();
        dreamloLeaderBoard board = Obj("dreamloPrefab").AddComponent<dreamloLeaderBoard>();
        board.publicCode = "leaderboard-public-code";
        board.privateCode = "leaderboard-private-code";

        // Both vehicles face +z at angle 0, the Bus at x -20 and the Truck at x 20; this order
        // fixes the index they share with camPositions.
        GameObject[] vehicles = { Vehicle("Bus", new Vector3(-20, 0, -40)), Vehicle("Truck", new Vector3(20, 0, -40)) };
        GameObject mainCamera = Obj("MainCamera");
        mainCamera.AddComponent<CamSmoothFollow>();
        GameObject selectionCamera = Obj("VehicleSelectionCamera");
        // While building, SetActive sends nothing and the waking pass skips inactive objects, so
        // this camera's components wake only when it is first shown.
        selectionCamera.SetActive(false);
        VehicleSelection selection = Obj("VehicleSelection").AddComponent<VehicleSelection>();
        selection.vehicleSelectionCam = selectionCamera;
        selection.camMoveSpeed = 0.5f;
        // Each camera spot is 3 up and 10 toward +z from its vehicle, turned 180 to look back
        // along -z: the Bus at (-20,0,-40) gives CamPositionBus at (-20,3,-30).
        selection.camPositions = vehicles.Select(v => At(Obj("CamPosition" + v.name), v.transform.position + new Vector3(0, 3, 10), 180)).ToArray();
        selection.PlayableVehicles = vehicles;
        selection.SelectedVehicle = vehicles[0];
        Obj("ReferenceManager").AddComponent<ReferenceManager>();
        // Disabled before waking: it still gets Awake, but no OnEnable, Start or Update until
        // something enables it, since Host starts and updates only enabled components.
        Obj("ParkingChecker").AddComponent<ParkingChecker>().enabled = false;
        MinuteCounter counter = Obj("MinuteCounter").AddComponent<MinuteCounter>();

        // ImlLevelEditorData.LoadLevel finds this and StartingPosition by name with
        // GameObject.Find, which sees only active objects, so renaming or deactivating either
        // leaves LoadLevel with null.
        Obj("TargetSpot[S]").AddComponent<TargetSpot>();
        GameObject start = Obj("StartingPosition");
        At(Obj("Arrow"), new Vector3(0, 5, -10), 0).gameObject.AddComponent<LookAtTargetSpot>();
        // Levels count from 1 in LoadLevel and fields left out are zero: level 1 starts at the
        // origin facing +z with its target 15 ahead, level 3 starts at (50,0,0) facing -z with its
        // target 18 ahead.
        ImlLevelEditorData map = new ImlLevelEditorData();
        map.levels.Add(new ImlLevelEditorData.Level { target = new Vector3(0, 0, 15) });
        map.levels.Add(new ImlLevelEditorData.Level { startAngle = 90, target = new Vector3(20, 0, 0), targetAngle = 270 });
        map.levels.Add(new ImlLevelEditorData.Level { start = new Vector3(50, 0, 0), startAngle = 180, target = new Vector3(50, 0, -18) });

        LinkManager links = Obj("LinkManager").AddComponent<LinkManager>();
        links.MoreGamesURL = "http://www.studio.example/games";
        links.FaceBookURL = "https://www.facebook.com/studio.example";
        links.TwitterURL = "https://twitter.com/studio_example";
        links.Y8URL = "http://www.y8.com/";
        links.y8 = Obj("Y8");
        links.BratalinLogos = new[] { Obj("Logo"), Obj("MenuLogo") };
        Obj("C_HUDWWW").AddComponent<C_HUDWWW>();
        P_Speakers speakers = Obj("Speakers").AddComponent<P_Speakers>();
        speakers.speakerIcon = Sprite("SpeakerIcon", speakers, "SoundOnclick");
        speakers.speakerIcon.gameObject.AddComponent<UIButton>();
        PlatformDependantManager platform = Obj("PlatformDependantManager").AddComponent<PlatformDependantManager>();

        // Host.Trigger hands over the other object's Collider, as Obstacle and Explosion have; an
        // object without one, such as Floor, gives null.
        Obj("Floor", null, "Floor");
        Obj("Obstacle").AddComponent<Collider>();
        Obj("Explosion", null, "Explosion").AddComponent<Collider>();
        Obj("AIBoxDestroyer").AddComponent<DestroyAIBox>();
        Obj("Windmill").AddComponent<RotateObject>();
        Obj("SimpleCapture").AddComponent<SimpleCapture>();

        Transform ui = Obj("UI Root").transform;
        Panel<P_MainMenu>(ui);
        P_Levels levels = Panel<P_Levels>(ui);
        Transform table = Obj("LevelTable", levels.transform).transform;
        // One LevelGui per map level, named Level1 to Level3, whose digits LevelGui.SetLevelNum
        // reads back; level 2 gets 40 seconds, 3 stars above 30 left and 2 stars from 20.
        for (int i = 1; i <= map.levels.Count; i++)
        {
            LevelGui level = Obj("Level" + i, table).AddComponent<LevelGui>();
            level.TimeToComplete = 20 + 10 * i;
            level.Star3Time = 10 + 10 * i;
            level.Star2Time = 10 * i;
            level.levelNumLabel = Label("Number", level);
            level.lockSprite = Sprite("Lock", level, "Icon_Lock");
            level.stars = new[] { Sprite("Star1", level, ""), Sprite("Star2", level, ""), Sprite("Star3", level, "") };
        }
        Set(levels, "_levelTableParent", table);
        Set(levels, "_mapData", map);
        levels.startingPosition = start.transform;
        levels.mainCamera = mainCamera;
        levels.vehicleSelectionCamera = selectionCamera;

        P_HUD hud = Panel<P_HUD>(ui);
        GameObject wheel = Obj("SteeringWheel", hud.transform);
        hud.steeringWheel = wheel.AddComponent<VehicleControlSelection>();
        hud.steeringWheel.steeringWheel = wheel;
        hud.healthBar = Obj("HealthBar", hud.transform).AddComponent<UISlider>();
        // The time label sits on the HUD panel but belongs to MinuteCounter, which rewrites it
        // each Update while it counts.
        counter.timerLabel = Label("Time", hud);
        platform.objectsToToggle = new[] { Obj("GazPedal", hud.transform), Obj("BrakePedal", hud.transform) };
        foreach (GameObject pedal in platform.objectsToToggle) pedal.SetActive(false);

        P_ScoreScreen score = Panel<P_ScoreScreen>(ui);
        score.scoreLabel = Label("Score", score);
        score.gradeText = Label("Grade", score);
        // Fills the private fields star1 to star3, each starting as Icon_BW_0003, the unearned
        // star in LevelGui's terms.
        for (int i = 1; i <= 3; i++) Set(score, "star" + i, Sprite("Star" + i, score, "Icon_BW_0003"));
        P_PostScoresScreen post = Panel<P_PostScoresScreen>(ui);
        post.playerName = Obj("NameInput", post.transform).AddComponent<UIInput>();
        post._statusLabel = Label("Status", post);
        post.displayCurrentScore = Label("CurrentScore", post);
        P_ShowScoresScreen scores = Panel<P_ShowScoresScreen>(ui);
        scores.hsLevelNum = Label("LevelNum", scores);
        scores.hsUser = Label("Names", scores);
        scores.hsScoreLabel = Label("Scores", scores);
        scores._statusLabel = Label("Status", scores);
        Panel<P_YouLostScreen>(ui);
        Panel<P_PauseMenu>(ui);
        P_Options options = Panel<P_Options>(ui);
        Set(options, "_volumeLabel", Label("Volume", options, "Volume"));
        Set(options, "_volumeSlider", Obj("VolumeSlider", options.transform).AddComponent<UISlider>());
        Set(options, "_volumeSliderLabel", Label("VolumeValue", options));
        Panel<P_Tutorial>(ui);
        Panel<P_Credits>(ui);
        Panel<P_GameCompletedScreen>(ui);
        P_RateUsScreen rate = Panel<P_RateUsScreen>(ui);
        rate.androidLink = "market://details?id=com.studio.parking";
        rate.iosLink = "itms-apps://itunes.apple.com/app/id000000000";
        P_VehicleSelection vehicleMenu = Panel<P_VehicleSelection>(ui);
        vehicleMenu.selectedVehicleText = Label("SelectText", vehicleMenu);
        Panel<P_LoadingScreen>(ui);

        // Added last, so GameStart wakes and starts after every manager and screen above: Awake
        // follows the order of AddComponent and Start the order the objects were made.
        Obj("GameStart").AddComponent<GameStart>();
    }

    private static GameObject Vehicle(string name, Vector3 place)
    {
        // Tagged Player, at angle 0. The Rigidbody is what Host.Frame moves by its velocity each
        // frame, and CarControl writes that velocity.
        GameObject v = At(Obj(name, null, "Player"), place, 0).gameObject;
        v.AddComponent<Rigidbody>();
        v.AddComponent<Collider>();
        v.AddComponent<CarControl>();
        v.AddComponent<Player>();
        v.AddComponent<Player_Health>().fire = Obj("Fire", v.transform);
        v.AddComponent<ScoreSystem>();
        GameObject flames = Obj("Flames", v.transform);
        // Flames start hidden and Fire shown; both are children, so they are destroyed with the
        // vehicle.
        flames.SetActive(false);
        v.AddComponent<VehicleHealth>().flames = flames;
        v.AddComponent<JetSoundController>();
        return v;
    }

    // A screen: its panel, the panel's tween, and the screen's script.
    private static T Panel<T>(Transform ui) where T : Component, new()
    {
        // The screen object is named after its script type, such as P_HUD, the name Program prints
        // among the screens; waking waits for the whole scene, so GuiBMB's Awake finds the
        // PanelTween.
        GameObject go = Obj(typeof(T).Name, ui);
        go.AddComponent<UIPanel>();
        go.AddComponent<PanelTween>();
        return go.AddComponent<T>();
    }

    private static GameObject Obj(string name, Transform parent = null, string tag = "Untagged")
    {
        // The new object joins Host's object list at once; with no parent it is a root, which the
        // next LoadScene destroys with its children unless DontDestroyOnLoad kept it.
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        return go;
    }

    private static Transform At(GameObject go, Vector3 position, float angle)
    {
        go.transform.position = position;
        go.transform.rotation = Quaternion.Euler(0, angle, 0);
        return go.transform;
    }

    private static UILabel Label(string name, Component parent, string text = "")
    {
        UILabel label = Obj(name, parent.transform).AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    private static UISprite Sprite(string name, Component parent, string spriteName)
    {
        UISprite sprite = Obj(name, parent.transform).AddComponent<UISprite>();
        sprite.spriteName = spriteName;
        return sprite;
    }

    // A private [SerializeField], as the Inspector sets it.
    private static void Set(object target, string field, object value)
    {
        // A misspelled or renamed field name makes GetField return null and the build throw here.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
