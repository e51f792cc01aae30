/*
 * Builds the game's two scenes in code and then runs the game through commands and a text view of
 * the screen. Objects are created directly, components are added, and their serialized fields are
 * written by name through reflection. Start resets the engine loop, keeps the pooled templates
 * under a hidden holder, registers the scene builders and loads "Load". The builders fill the
 * static fields that ScreenLine reads, so ScreenLine is only meaningful after Start. Input helpers
 * set the pointer or key and then step frames. Sector casts rays around the ball to describe the
 * ring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BraraNex;
using Colorful;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part, as the Unity player and the scenes would do it: builds the "Load" scene and
/// registers the "Main" scene (objects, components, serialized values, prefabs, resources), steps the
/// frame loop, turns commands into touches and clicks, and describes what the screen shows.
/// </summary>
public static class GameHost
{
    /// <summary>
    /// Radius of the ring where MakePart places each wedge's boxes and where Sector casts its rays,
    /// so the two stay in line.
    /// </summary>
    public const float PlatRadius = 3.5f;

    // The objects the screen line reads, set when the Main scene is built.
    public static Text CurrentScore, BestScore, CurrentLevel, NextLevel, Version;
    public static Image ProgressBar, LoadBar, CountDown;
    public static GameObject PanelOpen, PanelFail, PanelSuccess, ReviveButton, NewRecord, MusicOff;
    public static Text FailProcess, FailRecord, SuccessText, Fps;
    public static Transform Pillar, PlatLayer;
    public static UI_LevelSign[] LevelSigns;
    public static RectTransform LevelPointer;
    public static Player Ball;

    /// <summary>
    /// Inactive holder that survives scene loads: anything created beneath it stays inactive in the
    /// hierarchy, so templates and resources never run as live objects.
    /// </summary>
    private static GameObject s_Prefabs;

    /// <summary>A fresh start of the program: everything from before is gone, saved prefs are read again.</summary>
    public static void Start(bool jumpPlats = false)
    {
        EngineLoop.Reset();
        s_Prefabs = new GameObject("[Prefabs]");
        s_Prefabs.SetActive(false);
        Object.DontDestroyOnLoad(s_Prefabs);
        // Deferred so the resources wake only once under the inactive [Prefabs], i.e. never, as prefabs.
        EngineLoop.BeginDefer();
        Resources.Register("MobileManager/AndroidManager", Make("AndroidManager", s_Prefabs.transform, typeof(AndroidManager)));
        Resources.Register("MobileManager/MobileManager", Make("MobileManager", s_Prefabs.transform, typeof(MobileManager)));
        EngineLoop.EndDefer();
        // The lambda captures jumpPlats, so every later load of "Main" is built with the same
        // flag.
        SceneManager.RegisterBuilder("Main", () => BuildMain(jumpPlats));
        SceneManager.RegisterBuilder("Load", BuildLoad);
        SceneManager.LoadScene("Load");
    }

    #region Scenes

    /// <summary>
    /// Creates the App object, the main camera with its effect components, a background canvas with
    /// three drifting clouds and the loading canvas, and fills LoadBar and Version, which
    /// ScreenLine shows while loading.
    /// </summary>
    private static void BuildLoad()
    {
        Make("App", null, typeof(App));

        GameObject rig = Make("CameraRig", null);
        GameObject camera = Make("Main Camera", rig.transform, typeof(Camera), typeof(Pixelate), typeof(RadialBlur),
            typeof(Vibrance), typeof(FastMobileBloom), typeof(ProCamera2D), typeof(ProCamera2DShake));
        camera.tag = "MainCamera";
        camera.transform.localPosition = new Vector3(0, 44, -23.5f);
        // The controller is handed the effect components that are already on the same camera, so
        // it drives those instances.
        Add<Model_CameraController>(camera, "m_Pixelate", camera.GetComponent<Pixelate>(), "m_RadialBlur", camera.GetComponent<RadialBlur>(),
            "m_Vibrance", camera.GetComponent<Vibrance>(), "m_FastMobileBloom", camera.GetComponent<FastMobileBloom>());

        GameObject bgCamera = Make("BGCamera", null, typeof(Camera));
        GameObject bgCanvas = MakeUI("BGCanvas", null);
        GameObject background = MakeUI("Background", bgCanvas.transform, typeof(Image));
        Add<Background>(background, "m_Particle", Make("Stars", background.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>());
        var clouds = new Model_Cloud[3];
        for (int i = 0; i < clouds.Length; i++)
        {
            GameObject cloud = MakeUI("Cloud" + i, bgCanvas.transform, typeof(Image));
            // Each cloud gets a higher vertical band: Cloud0 200 to 400, Cloud1 500 to 700, Cloud2
            // 800 to 1000, and all share the horizontal range -700 to 700.
            clouds[i] = Add<Model_Cloud>(cloud, "m_XMin", -700f, "m_XMax", 700f, "m_YMin", 200f + 300 * i, "m_YMax", 400f + 300 * i);
        }
        Add<BG>(bgCanvas, "m_Clouds", clouds);

        GameObject loadCanvas = MakeUI("LoadCanvas", null);
        GameObject bar = MakeUI("Bar", loadCanvas.transform, typeof(CanvasGroup));
        LoadBar = MakeUI("BarSlider", bar.transform, typeof(Image)).GetComponent<Image>();
        Version = MakeUI("Version", loadCanvas.transform, typeof(Text)).GetComponent<Text>();
        // Scene_Load is told that "Main" is the scene to load, which runs BuildMain through the
        // builder registered in Start.
        Add<Scene_Load>(Make("Scene_Load", null), "m_GameSceneName", "Main", "m_Bar", bar.transform, "m_BarSlider", LoadBar,
            "m_MainCamera", camera, "m_BGUI", bgCanvas, "m_BGCamera", bgCamera, "m_Version", Version);
    }

    /// <summary>
    /// Builds the managers, pool, tower, player and finish plat, then the UI. MainLogic and
    /// GameManager get their fields only at the end, once the cylinder, the level-over renderer and
    /// the UI exist.
    /// </summary>
    private static void BuildMain(bool jumpPlats)
    {
        Make("TouchManager", null, typeof(BraraNex.TouchManager.TouchManager));
        Add<ParamManager>(Make("ParamManager", null), "m_MinParamRotate", 20f, "m_XAngle", 10f);
        GameObject pool = Make("PoolManager", null);
        Add<PoolManager>(pool, "m_Prefabs", MakePrefabs(pool.transform));
        // Level files come from disk through SpecialLevelFiles, and the particle list starts
        // empty.
        Add<SpecialLevels>(Make("SpecialLevels", null), "m_Json", SpecialLevelFiles(), "m_Particles", new ParticleSystem[0]);

        GameObject manager = Make("GameManager", null, typeof(UserDataManager));
        Add<ValueManager>(manager,
            "m_Plats", new[] { 3, 7, 7, 7, 5, 1, 4, 3, 2, 7, 6, 7, 5, 6, 2, 5, 4, 4, 1, 1 },
            "m_RandomColors", LevelColors,
            "m_TriggerColor", TriggerColor,
            "m_ActiveJumpPlat", jumpPlats);
        MainLogic logic = manager.AddComponent<MainLogic>();
        GameManager gameManager = manager.AddComponent<GameManager>();

        Pillar = Make("Pillar", null).transform;
        // PlatLayer is a child of Pillar, so anything that moves or turns Pillar carries the plats
        // with it.
        PlatLayer = Make("PlatLayer", Pillar).transform;
        GameObject cylinder = Make("Cylinder", null, typeof(MeshRenderer), typeof(Cylinder));
        Paint(cylinder, Color.gray);

        GameObject player = Make("Player", null, typeof(Rigidbody), typeof(MeshRenderer), typeof(Animator));
        Paint(player, Color.white);
        // Ball is kept for Sector and ScreenLine; the particle children start inactive
        // (MakeParticle, or the inactive flag).
        Ball = Add<Player>(player, "m_Animator", player.GetComponent<Animator>(), "m_Mesh", player.GetComponent<MeshRenderer>(),
            "m_Bomb", MakeParticle("Bomb", player.transform), "m_ChangeColor", MakeParticle("ChangeColor", player.transform),
            "m_Tail", Make("Tail", player.transform, typeof(TrailRenderer)).GetComponent<TrailRenderer>(),
            "m_SuperParticle", Make("SuperParticle", player.transform, inactive: true),
            "m_SuperBombParticle", Make("SuperBombParticle", player.transform, inactive: true));
        Add<GameController>(Pillar.gameObject, "_player", player.transform, "_Pillar", Pillar);

        GameObject platOver = Make("PlatOver", null, typeof(MeshRenderer), typeof(PlatOver));
        Paint(platOver, Color.gray);
        GameObject finish = Make("FinishPlat", platOver.transform, typeof(BoxCollider));
        finish.tag = "FinishPlat";
        // Trigger box above the PlatOver object; a downward ray in Sector that reaches it reports
        // 'F'.
        SetBox(finish.GetComponent<BoxCollider>(), new Vector3(0, 1f, 0), new Vector3(10, 0.2f, 10));

        Set(logic, "m_Player", Ball, "m_Cylinder", cylinder.GetComponent<Cylinder>(), "m_LevelOver", platOver.GetComponent<MeshRenderer>(),
            "m_PlatLayer", PlatLayer, "m_PreparePlatNum", 5);
        // BuildUI builds the whole canvas and also fills the static screen fields before the UI
        // component is handed to GameManager.
        Set(gameManager, "m_UI", BuildUI());
    }

    /// <summary>
    /// Creates the canvas, scaled from a 1080 by 1920 reference, with score texts, progress bar,
    /// the three panels, level map, energy bar and FPS text. Each panel's component is wired while
    /// the panel is active; the fail and success panels are hidden only afterwards, so only the
    /// start panel shows at first.
    /// </summary>
    private static UI BuildUI()
    {
        GameObject canvas = MakeUI("UICanvas", null, typeof(CanvasScaler));
        canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(1080, 1920);
        CurrentScore = MakeText("CurrentScore", canvas.transform);
        BestScore = MakeText("BestScore", canvas.transform);
        CurrentLevel = MakeText("CurrentLevel", canvas.transform);
        NextLevel = MakeText("NextLevel", canvas.transform);
        ProgressBar = MakeUI("ProgressBar", canvas.transform, typeof(Image)).GetComponent<Image>();
        ProgressBar.fillAmount = 0;

        PanelOpen = MakeUI("Panel_Open", canvas.transform);
        GameObject music = MakeButton("MusicButton", PanelOpen.transform);
        MusicOff = MakeUI("MusicOff", music.transform, typeof(Image));
        // The music-off mark starts hidden; ScreenLine adds "(music off)" only while it is up.
        MusicOff.SetActive(false);
        Panel_Open open = Add<Panel_Open>(PanelOpen, "m_musicBtn", music.GetComponent<Button>(),
            "m_nodasBtn", MakeButton("NoAdsButton", PanelOpen.transform).GetComponent<Button>(),
            "m_playBtn", MakeButton("PlayButton", PanelOpen.transform).GetComponent<Button>(),
            "m_logo", MakeUI("Logo", PanelOpen.transform, typeof(Image)).GetComponent<Image>(), "m_musicOff", MusicOff,
            "m_EffectBloom", MakeEffectOption("EffectBloom", PanelOpen.transform, 10),
            "m_EffectPixel", MakeEffectOption("EffectPixel", PanelOpen.transform, 20),
            "m_EffectSaturation", MakeEffectOption("EffectSaturation", PanelOpen.transform, 30));

        PanelFail = MakeUI("Panel_Fail", canvas.transform);
        GameObject common = MakeUI("Common", PanelFail.transform);
        ReviveButton = MakeButton("ReviveButton", common.transform);
        CountDown = MakeUI("CountDown", ReviveButton.transform, typeof(Image)).GetComponent<Image>();
        NewRecord = MakeUI("NewRecord", common.transform);
        FailRecord = MakeText("Record", NewRecord.transform);
        FailProcess = MakeText("Process", common.transform);
        Panel_Fail fail = Add<Panel_Fail>(PanelFail, "m_Common", common, "m_ReviveBtn", ReviveButton.GetComponent<Button>(),
            "m_ReplayGameBtn", MakeButton("ReplayButton", common.transform).GetComponent<Button>(), "m_CountDown", CountDown,
            "m_Heart", MakeUI("Heart", ReviveButton.transform, typeof(Image)).GetComponent<Image>(), "m_newRecord", NewRecord,
            "m_record", FailRecord, "m_process", FailProcess);
        PanelFail.SetActive(false);

        PanelSuccess = MakeUI("Panel_Success", canvas.transform);
        GameObject layer = MakeUI("Layer", PanelSuccess.transform);
        SuccessText = MakeText("Text", layer.transform);
        Panel_Success success = Add<Panel_Success>(PanelSuccess, "m_text", SuccessText, "m_Layer", layer.transform);
        PanelSuccess.SetActive(false);

        GameObject passed = MakeUI("UI_PassedLevel", canvas.transform);
        LevelPointer = (RectTransform)MakeUI("Pointer", passed.transform).transform;
        // Five level signs, each with a hidden "Sign" child that Marker reads as the special mark.
        LevelSigns = new UI_LevelSign[5];
        for (int i = 0; i < LevelSigns.Length; i++)
        {
            GameObject sign = MakeUI("LevelSign" + i, passed.transform, typeof(Image));
            GameObject mark = MakeUI("Sign", sign.transform);
            mark.SetActive(false);
            LevelSigns[i] = sign.AddComponent<UI_LevelSign>();
            LevelSigns[i].image = sign.GetComponent<Image>();
            LevelSigns[i].sign = (RectTransform)mark.transform;
        }
        // Passed signs use the first level colour for common levels and the fourth for special
        // ones; signs not reached are gray.
        Add<UI_PassedLevel>(passed, "m_Pointer", LevelPointer, "m_LevelImages", LevelSigns, "m_Distance", 20f, "m_CommonSize", 40f,
            "m_SpecailSize", 60f, "m_UnPassedColor", Color.gray, "m_CommonColor", LevelColors[0], "m_SpecailColor", LevelColors[3]);

        GameObject energy = MakeUI("EnergyBar", canvas.transform);
        Add<Model_EnergyBar>(energy, "m_EnergyBar", MakeUI("Fill", energy.transform, typeof(Image)).GetComponent<Image>());
        Fps = MakeText("FPS", canvas.transform);
        Fps.gameObject.AddComponent<UI_Frame>();

        // The bar colour list is white followed by the first four level colours.
        Color[] barColors = { Color.white, LevelColors[0], LevelColors[1], LevelColors[2], LevelColors[3] };
        return Add<UI>(canvas, "m_CanvasScaler", canvas.GetComponent<CanvasScaler>(), "m_CurrentScore", CurrentScore,
            "m_BestScore", BestScore, "m_NextLevel", NextLevel, "m_CurrentLevel", CurrentLevel, "m_ProgressBar", ProgressBar,
            "m_BarColors", barColors, "m_open", open, "m_fail", fail, "m_success", success);
    }

    // The level colours (at least five, none white, cyan or the trigger colour) and the trigger colour.
    public static readonly Color[] LevelColors =
    {
        new Color(0.91f, 0.30f, 0.24f), new Color(0.20f, 0.60f, 0.86f), new Color(0.18f, 0.80f, 0.44f),
        new Color(0.95f, 0.77f, 0.06f), new Color(0.61f, 0.35f, 0.71f), new Color(0.90f, 0.49f, 0.13f)
    };

    public static readonly Color TriggerColor = new Color(0.2f, 0.2f, 0.22f);

    /// <summary>
    /// Reads every .json file under a SpecialLevels folder next to the executable, in subfolders
    /// too, with each asset named after its file. A missing folder yields an empty array. The
    /// ordinal sort fixes the order whatever the file system returns: "a/10.json" comes before
    /// "b/2.json", and in one folder "10.json" comes before "2.json".
    /// </summary>
    private static TextAsset[] SpecialLevelFiles()
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "SpecialLevels");
        string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.json", SearchOption.AllDirectories) : new string[0];
        Array.Sort(files, StringComparer.Ordinal);
        return files.Select(f => new TextAsset(File.ReadAllText(f)) { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
    }

    #endregion

    #region Prefabs (blank placeholder geometry)

    /// <summary>
    /// Creates the pool templates: a Plat, five wedge parts, the SuperSpeed item and the JumpScore
    /// text. PoolManager looks templates up by object name, so these names are the ones spawns must
    /// use.
    /// </summary>
    private static GameObject[] MakePrefabs(Transform pool)
    {
        var prefabs = new List<GameObject>();

        GameObject plat = Make("Plat", s_Prefabs.transform, typeof(BoxCollider), typeof(Plat));
        plat.tag = "Plat";
        // The plat's trigger box sits just below the wedges and is tagged "Plat"; Sector reports
        // '.' when a ray reaches it, meaning no wedge covers that spot.
        SetBox(plat.GetComponent<BoxCollider>(), new Vector3(0, -0.35f, 0), new Vector3(9, 0.1f, 9));
        prefabs.Add(plat);

        foreach (string part in new[] { "30", "60", "90", "120", "t-30" })
        {
            prefabs.Add(MakePart(part));
        }

        GameObject item = Make("SuperSpeed", s_Prefabs.transform);
        GameObject spin = Make("Obj", item.transform);
        GameObject hit = Make("Hit", spin.transform, typeof(BoxCollider));
        hit.tag = "SuperSpeed";
        // The item's box sits at the middle of the first 30 degree slice, raised 2 units above the
        // wedge boxes, so a ray from above meets it first.
        SetBox(hit.GetComponent<BoxCollider>(), SectorPoint(15, 2f), new Vector3(1.8f, 0.2f, 1.8f));
        Add<Model_SuperSpeedItem>(item, "m_Obj", spin.transform);
        prefabs.Add(item);

        GameObject score = MakeUI("JumpScore", s_Prefabs.transform, typeof(Text), typeof(JumpScore));
        prefabs.Add(score);
        return prefabs.ToArray();
    }

    // An N-degree part: a wedge of N degrees from its local forward, made of N/30 thin boxes at the plat
    // radius on a child that also holds PlatHit and the renderer.
    private static GameObject MakePart(string name)
    {
        // Only the number in the name counts: "t-30" gives 30 and "120" gives 120, which makes
        // four boxes.
        int degrees = int.Parse(name.Replace("t-", ""));
        GameObject part = Make(name, s_Prefabs.transform);
        GameObject hit = Make("Hit", part.transform, typeof(MeshRenderer), typeof(PlatHit));
        Paint(hit, Color.white);
        BoxCollider first = null;
        // For "90" the loop runs i = 0, 1, 2 and centres boxes at 15, 45 and 75 degrees, the
        // middle of each 30 degree slice on the ring.
        for (int i = 0; i < degrees / 30; i++)
        {
            BoxCollider box = hit.AddComponent<BoxCollider>();
            SetBox(box, SectorPoint(30 * i + 15, 0), new Vector3(1.8f, 0.2f, 1.8f));
            // The first box is kept and handed to PlatPart as its collider; with zero degrees it
            // stays null.
            first = first ?? box;
        }
        GameObject rainbow = Make("Rainbow", hit.transform);
        // Only names starting with "t-" mark the part as a trigger.
        Add<PlatPart>(part, "m_Collider", first, "m_Mesh", hit.GetComponent<MeshRenderer>(), "m_ChangeColor", rainbow,
            "m_IsTrigger", name.StartsWith("t-"));
        return part;
    }

    /// <summary>
    /// Angle runs from local +Z towards +X (sine for x, cosine for z), so 0 degrees is forward: 90
    /// gives about (3.5, y, 0).
    /// </summary>
    private static Vector3 SectorPoint(float degrees, float y)
    {
        float radians = degrees * Mathf.Deg2Rad;
        return new Vector3(PlatRadius * Mathf.Sin(radians), y, PlatRadius * Mathf.Cos(radians));
    }

    private static Particle MakeParticle(string name, Transform parent)
    {
        GameObject go = Make(name, parent, typeof(ParticleSystem));
        Particle particle = Add<Particle>(go, "m_Particles", new[] { go.GetComponent<ParticleSystem>() });
        // Deactivated only after the Particle component is wired to its system.
        go.SetActive(false);
        return particle;
    }

    private static Model_ChangeCameraState MakeEffectOption(string name, Transform parent, int unlockLevel)
    {
        GameObject option = MakeUI(name, parent);
        return Add<Model_ChangeCameraState>(option, "m_Check", MakeUI("Check", option.transform), "tip", MakeText("Tip", option.transform),
            "unlockLevel", unlockLevel, "m_CheckID", name);
    }

    #endregion

    #region Building helpers

    private static GameObject Make(string name, Transform parent, params Type[] components)
    {
        return Make(name, parent, false, components);
    }

    /// <summary>
    /// Parenting with worldPositionStays false keeps the new object's local values as they were; a
    /// null parent leaves it at the scene root.
    /// </summary>
    private static GameObject Make(string name, Transform parent, bool inactive, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null)
        {
            go.transform.SetParent(parent, false);
        }
        if (inactive)
        {
            go.SetActive(false);
        }
        return go;
    }

    private static GameObject MakeUI(string name, Transform parent, params Type[] components)
    {
        // RectTransform goes first in the list so the UI object gets a RectTransform instead of a
        // plain Transform.
        return Make(name, parent, new[] { typeof(RectTransform) }.Concat(components).ToArray());
    }

    private static Text MakeText(string name, Transform parent)
    {
        return MakeUI(name, parent, typeof(Text)).GetComponent<Text>();
    }

    private static GameObject MakeButton(string name, Transform parent)
    {
        return MakeUI(name, parent, typeof(Image), typeof(Button));
    }

    private static void Paint(GameObject go, Color color)
    {
        // Each object gets its own new material, named after the object, so tinting one never
        // changes another.
        go.GetComponent<Renderer>().sharedMaterial = new Material { color = color, name = go.name };
    }

    private static void SetBox(BoxCollider box, Vector3 center, Vector3 size)
    {
        // Every box made here is a trigger.
        box.isTrigger = true;
        box.center = center;
        box.size = size;
    }

    // Adds a component and sets its serialized fields, as the scene file would.
    private static T Add<T>(GameObject go, params object[] fields) where T : Component
    {
        return Set(go.AddComponent<T>(), fields);
    }

    /// <summary>
    /// Reads fields as name and value pairs, e.g. ("m_XMin", -700f, ...). The loop climbs base
    /// types because a private field declared in a base class is not found on the derived type. An
    /// unknown name throws with the component's type name; an odd count fails when reading the
    /// missing value.
    /// </summary>
    private static T Set<T>(T target, params object[] fields)
    {
        for (int i = 0; i < fields.Length; i += 2)
        {
            FieldInfo field = null;
            for (Type t = target.GetType(); field == null && t != null; t = t.BaseType)
            {
                field = t.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (field == null)
            {
                throw new ArgumentException(typeof(T).Name + " has no field " + fields[i]);
            }
            field.SetValue(target, fields[i + 1]);
        }
        return target;
    }

    #endregion

    #region Frames and input

    public static void Wait(float seconds)
    {
        EngineLoop.Run(seconds);
    }

    /// <summary>Presses mid-screen, drags px pixels sideways over a few frames, and releases. A drag longer
    /// than the swipe threshold (ParamManager's minParamRotate) has a frame just where it passes it, so the
    /// tower turns by the rest of the drag.</summary>
    public static void Drag(float px)
    {
        // Worked trace with the threshold at 20: px = 100 gives offsets 16.7, 33.3, 50, 66.7,
        // 83.3, 100; 16.7 is dropped and 20 is put first, so the pointer stops exactly at the
        // threshold. For px = 15 nothing changes, and px = -100 starts at -20. One frame is
        // stepped for the press, one for each move and one for the release.
        var start = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
        Input.SetPointer(start, true);
        EngineLoop.Step();
        const int moves = 6;
        List<float> offsets = Enumerable.Range(1, moves).Select(i => px * i / moves).ToList();
        float threshold = ParamManager.instance.minParamRotate;
        if (Mathf.Abs(px) > threshold)
        {
            offsets.RemoveAll(offset => Mathf.Abs(offset) <= threshold);
            offsets.Insert(0, Math.Sign(px) * threshold);
        }
        foreach (float offset in offsets)
        {
            Input.SetPointer(start + new Vector2(offset, 0), true);
            EngineLoop.Step();
        }
        Input.SetPointer(start + new Vector2(px, 0), false);
        EngineLoop.Step();
    }

    /// <summary>Clicks the active button with that object name; false when there is none.</summary>
    public static bool Click(string name)
    {
        // Only enabled, interactable buttons count, and among those the first one found with that
        // name is used. onClick runs directly, and one frame is then stepped so its effects show.
        Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name && b.enabled && b.interactable);
        if (button == null)
        {
            return false;
        }
        button.onClick.Invoke();
        EngineLoop.Step();
        return true;
    }

    public static void PressEscape()
    {
        Input.PressKey(KeyCode.Escape);
        EngineLoop.Step();
    }

    #endregion

    #region What the screen shows

    /// <summary>One sector of the ring under the ball: a level colour index, r rainbow, w white, t trigger,
    /// . gap, S super item, F finish, - nothing.</summary>
    public static char Sector(int index)
    {
        // Index 0 is the spot straight under the ball. With the ball at (0, y, 3.5) the base angle
        // is 0, so index 3 casts at 90 degrees from (3.5, y, 0).
        Vector3 ball = Ball.transform.position;
        // A further rightward drag of 30 degrees turns the tower by -30, which brings the part 30 degrees
        // further round under the ball.
        float angle = Mathf.Atan2(ball.x, ball.z) * Mathf.Rad2Deg + 30 * index;
        Vector3 origin = new Vector3(PlatRadius * Mathf.Sin(angle * Mathf.Deg2Rad), ball.y, PlatRadius * Mathf.Cos(angle * Mathf.Deg2Rad));
        // Each ray restarts just below the last hit point, so it passes through layers it skips,
        // such as fallen or unlinked wedges. Fifty hits without an answer, or a ray that meets
        // nothing within 500 units, gives '-'.
        for (int tries = 0; tries < 50; tries++)
        {
            if (!Physics.Raycast(new Ray(origin, Vector3.down), out RaycastHit hit, 500f))
            {
                return '-';
            }
            origin = hit.point + Vector3.down * 0.001f;
            PlatHit platHit = hit.collider.GetComponent<PlatHit>();
            // Tags are checked before wedges, so the finish plat, the super item or a bare plat
            // answers first.
            if (hit.collider.CompareTag("FinishPlat"))
            {
                return 'F';
            }
            if (hit.collider.CompareTag("SuperSpeed"))
            {
                return 'S';
            }
            if (hit.collider.CompareTag("Plat"))
            {
                return '.';
            }
            if (platHit == null || platHit.plat == null || platHit.plat.isFall)
            {
                continue;
            }
            // PlatHit sits on the "Hit" child that MakePart creates, so the PlatPart is on its
            // parent.
            PlatPart part = platHit.transform.parent.GetComponent<PlatPart>();
            if (part.isTrigger || part.CompareTag("Trigger"))
            {
                return 't';
            }
            return ColorCode(platHit.currentColor);
        }
        return '-';
    }

    /// <summary>
    /// Cyan maps to 'r' and white to 'w'; any other colour becomes the digit of its index in
    /// MainLogic's level colours, so index 3 gives '3'. A colour that is not listed, or a missing
    /// list, gives '?'.
    /// </summary>
    public static char ColorCode(Color color)
    {
        if (color == Color.cyan)
        {
            return 'r';
        }
        if (color == Color.white)
        {
            return 'w';
        }
        Color[] levelColors = GameManager.mainLogic.levelColors;
        int index = levelColors == null ? -1 : Array.FindIndex(levelColors, c => c == color);
        return index < 0 ? '?' : (char)('0' + index);
    }

    public static string Ring()
    {
        // Twelve 30 degree sectors make one full turn, starting under the ball.
        return new string(Enumerable.Range(0, 12).Select(Sector).ToArray());
    }

    /// <summary>A level marker: + passed, - not reached, o under the pointer; * after it while its special sign is up.</summary>
    private static string Marker(UI_LevelSign sign)
    {
        // A sign whose height equals the pointer's is marked 'o' before colour is checked;
        // otherwise a white image means passed.
        string mark = sign.transform.localPosition.y == LevelPointer.localPosition.y ? "o"
            : sign.image.color == Color.white ? "+" : "-";
        return Up(sign.sign.gameObject) ? mark + "*" : mark;
    }

    public static bool Up(GameObject panel)
    {
        // Uses activeInHierarchy, so an object under a hidden parent counts as down; null counts
        // as down too.
        return panel != null && panel.activeInHierarchy;
    }

    public static string ScreenLine()
    {
        // Until Main has created a GameManager, only the load screen's version text and load bar
        // are shown.
        if (GameManager.instance == null)
        {
            return "loading | version " + Version.text + " | bar " + LoadBar.fillAmount.ToString("0.00");
        }
        var line = new StringBuilder();
        line.Append("level " + CurrentLevel.text + " next " + NextLevel.text);
        line.Append(" | score " + CurrentScore.text + " best " + BestScore.text);
        line.Append(" | progress " + ProgressBar.fillAmount.ToString("0.00"));
        // Five markers in a row, e.g. "++o--".
        line.Append(" | map " + string.Concat(LevelSigns.Select(Marker)));
        line.Append(" | ball " + ColorCode(Ball.color));
        var panels = new List<string>();
        if (Up(PanelOpen))
        {
            panels.Add("start" + (Up(MusicOff) ? " (music off)" : ""));
        }
        if (Up(PanelFail))
        {
            // The fail entry adds the record only while NewRecord is up, and the revive countdown
            // only while the revive button is up.
            panels.Add("fail " + FailProcess.text + (Up(NewRecord) ? " record " + FailRecord.text : "")
                + (Up(ReviveButton) ? " revive " + CountDown.fillAmount.ToString("0.00") : ""));
        }
        if (Up(PanelSuccess))
        {
            panels.Add("success \"" + SuccessText.text + "\"");
        }
        line.Append(" | panels: " + (panels.Count == 0 ? "none" : string.Join(", ", panels)));
        line.Append(" | ring " + Ring());
        return line.ToString();
    }

    #endregion
}
