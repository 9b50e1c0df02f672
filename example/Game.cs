// The host's part of the game, which the Unity engine and its scene files play there: builds each
// scene from the game's own scripts, with blank placeholder art and sounds, runs frames and turns
// typed input into the player's clicks, drags and slider moves. Unity is the stand-in in stubs/.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    const float FrameLength = 0.1f;
    static readonly string[] binTags = { "organik", "anorganik", "b3" };
    static readonly string[] litterNames = { "daun", "botol", "baterai" };

    /// <summary>
    /// Start must come first so that a scene is loaded before any command runs; the loop ends at
    /// end of input or when Run returns false for "quit".
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null && Run(line)) { }
    }

    /// <summary>Registers the scenes and opens the menu.</summary>
    public static void Start()
    {
        // Each Scene call only stores a builder in Host.scenes. Nothing is built until Host.Load
        // runs it, or until a load requested by SceneManager.LoadScene runs at the end of a frame.
        Scene("Menu", Gui);
        Scene("Map", Gui);
        Scene("setting", () =>
        {
            Obj("music").AddComponent<BackgroundMusic>();
            // The slider starts at the current AudioListener.volume, so reopening the setting
            // scene shows the volume last set.
            Obj("Slider_musik").AddComponent<Slider>().value = AudioListener.volume;
            Gui();
        });
        Story("Story", "Arab");
        Story("Story_amrik", "Amerika");
        Story("Story_china", "China");
        Story("Story_afrika", "Afrika");
        Story("Story_indo", "Indonesia");
        foreach (var level in new[] { "main_arab", "main_amerika", "main_china", "main_afrika", "main_indo" })
            Scene(level, Level);
        Scene("gameover", () =>
        {
            Panel<DataSementara>("sementara");
            Gui();
        });
        Scene("Leaderboard", () =>
        {
            Panel<DataArab>("arab");
            Panel<Dataamerika>("amerika");
            Panel<Datachina>("china");
            Panel<DataAfsel>("afrika");
            Panel<Dataindo>("indo");
            Gui();
        });
        Scene("tutor", () =>
        {
            // tutor.txt is read from the application's base directory each time the scene is
            // built, so a missing file makes File.ReadAllText throw during the load.
            var text = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "tutor.txt"))) { name = "tutor" };
            Obj("importer").AddComponent<TextImporter>().textFile = text;
            var box = Obj("textbox").AddComponent<TextBoxManager>();
            box.textFile = text;
            box.textBox = box.gameObject;
            box.theText = Label("tutor_text", "");
            Gui();
        });
        // Host.Load builds the Menu at once, without a frame; the new behaviours get their Start
        // on the first frame that runs.
        Host.Load("Menu");
    }

    /// <summary>Carries out one line of the player's input; false on quit.</summary>
    public static bool Run(string line)
    {
        // Empty entries are removed, so runs of spaces between words are harmless and a blank line
        // gives zero words.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // frames defaults to 1 for a bare "frame". With a count, TryParse overwrites it, and a
        // count of 0 or below fails the test below and is reported as an unknown command.
        int frames = 1;
        float x = 0, y = 0;
        if (words.Length == 0)
            return true;
        if (words[0] == "quit")
            return false;
        if (words[0] == "look" && words.Length == 1)
            Look();
        else if (words[0] == "frame" && (words.Length == 1 || words.Length == 2 && int.TryParse(words[1], out frames) && frames > 0))
            for (int i = 0; i < frames; i++)
                Host.Frame(FrameLength);
        else if (words[0] == "click" && words.Length == 2)
            Click(words[1]);
        else if (words[0] == "slider" && words.Length == 2 && Number(words[1], out x))
            Slide(x);
        else if (words[0] == "drag" && words.Length == 4 && Number(words[2], out x) && Number(words[3], out y))
            Drag(words[1], x, y);
        else
            Console.WriteLine("unknown command: " + line);
        return true;
    }

    /// <summary>
    /// Invariant culture makes "0.25" parse with a dot whatever the machine's locale.
    /// </summary>
    static bool Number(string word, out float value)
        => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    /// <summary>A UI button: calls the public method of that name on the scene's component that has it.</summary>
    static void Click(string method)
    {
        // Behaviours are searched in scene order and the first to declare a public parameterless
        // instance method of that name wins. DeclaredOnly skips inherited members such as
        // StartCoroutine. The call runs as the frame's input step, after due Starts and before
        // Update, so a scene load it requests happens at that frame's end. DoNotWrapExceptions
        // lets the method's own exception surface instead of a TargetInvocationException.
        foreach (var behaviour in Host.Components<MonoBehaviour>())
        {
            var target = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (target != null)
            {
                Host.Frame(FrameLength, () => target.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null));
                return;
            }
        }
        Console.WriteLine("no button calls " + method);
    }

    /// <summary>Moves Slider_musik; its On Value Changed calls BackgroundMusic.OnSlider.</summary>
    static void Slide(float value)
    {
        // Find returns null when no live object has the name, and ?. then skips GetComponent.
        var slider = GameObject.Find("Slider_musik")?.GetComponent<Slider>();
        if (slider == null)
        {
            Console.WriteLine("no slider here");
            return;
        }
        // The setter clamps to 0..1, so "slider 5" stores 1.
        slider.value = value;
        // The value is set before the handler is called, so OnSlider reads the new value. A scene
        // with no component declaring OnSlider prints "no button calls OnSlider".
        Click("OnSlider");
    }

    /// <summary>In one frame: press on the object, move the mouse to (x, y), drop there, let go.</summary>
    static void Drag(string name, float x, float y)
    {
        var target = GameObject.Find(name);
        if (target == null)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        Host.Frame(FrameLength, () =>
        {
            // The Camera maps screen and world points one to one, so setting the mouse to the
            // object's position puts the pointer on the object for OnMouseDown.
            Input.mousePosition = target.transform.position;
            Host.Send(target, "OnMouseDown");
            Input.mousePosition = new Vector3(x, y);
            Host.Send(target, "OnMouseDrag");
            // Triggers are checked between the drag and the release, so a collider that now
            // overlaps a bin gets its enter message before OnMouseUp. The frame's own later check
            // does not fire the pair again, because it is already recorded as touching.
            Host.CheckTriggers();
            Host.Send(target, "OnMouseUp");
        });
    }

    static void Look()
    {
        // Invariant formatting keeps the dot as the decimal separator in the printed numbers.
        Console.WriteLine(FormattableString.Invariant($"scene {SceneManager.GetActiveScene().name}, timeScale {Time.timeScale}, volume {AudioListener.volume}"));
        foreach (var gameObject in Host.Objects)
        {
            string line = gameObject.name + " [" + gameObject.tag + "] " + gameObject.transform.position;
            foreach (var component in gameObject.GetComponents<Component>())
                line += component switch
                {
                    Text text => " text \"" + text.text + "\"",
                    Slider slider => " value " + Show(slider.value),
                    Animator animator => string.Concat(animator.flags.Select(f => " " + f.Key + "=" + f.Value)),
                    _ when component.GetType().Assembly == typeof(GUIManager).Assembly
                        => " " + component.GetType().Name + string.Concat(component.GetType().GetFields().Select(f => " " + f.Name + "=" + Show(f.GetValue(component)))),
                    _ => ""
                };
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// Arm order matters: string precedes IEnumerable because a string is enumerable, and the null
    /// arm checks the reference itself, not Object's overloaded ==. For example, a string[] { "a ",
    /// "b" } prints "[a|b]".
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "-",
        string text => text.Trim(),
        Object obj => obj.name,
        IEnumerable items => "[" + string.Join("|", items.Cast<object>().Select(Show)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture)
    };

    /// <summary>
    /// The builder is wrapped so each load first prints "scene: " and the name. Registering a name
    /// again replaces its builder, which lets the tests call Start repeatedly.
    /// </summary>
    static void Scene(string name, Action build) => Host.scenes[name] = () =>
    {
        Console.WriteLine("scene: " + name);
        build();
    };

    /// <summary>
    /// The GameObject constructor adds the object to the active scene's list, and z stays 0.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y);
        return gameObject;
    }

    static Text Label(string name, string text)
    {
        var label = Obj(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Menu, Map, setting, level, gameover, Leaderboard and tutor scenes end with this call; story
    /// scenes do not.
    /// </summary>
    static void Gui() => Obj("gui").AddComponent<GUIManager>();

    static GameObject Box(GameObject gameObject, float width, float height)
    {
        // The Collider2D box is centred on the object and ignores z. A 2×2 bin and a 1×1 piece
        // overlap when twice the gap on each axis is under 3, that is, a gap under 1.5.
        gameObject.AddComponent<Collider2D>().size = new Vector3(width, height);
        return gameObject;
    }

    static void Story(string scene, string country) => Scene(scene, () =>
    {
        var manager = Obj("dialogbox").AddComponent<DialogManager>();
        manager.nameText = Label("nama", "");
        manager.dialogText = Label("kalimat", "");
        // The Animator sits on the dialog box's own object.
        manager.animator = manager.gameObject.AddComponent<Animator>();
        Obj("trigger").AddComponent<DialogTriger>().dialog = new Dialog
        {
            name = country,
            kalimatnya = new[] { "Welcome to " + country + ".", "Litter drifts by.", "Drag each piece into its bin." }
        };
    });

    /// <summary>A level: bins above the litter lane, waves below it, an edge at each side.</summary>
    static void Level()
    {
        Obj("Main Camera").AddComponent<Camera>();
        // One score label and one lives label are shared by all three bins and by the left edge.
        Text score = Label("score", "0"), lives = Label("lives", "3");
        AudioClip right = new AudioClip { name = "benar" }, wrong = new AudioClip { name = "salah" };
        var litter = new GameObject[binTags.Length];
        for (int i = 0; i < binTags.Length; i++)
        {
            // Bins stand at x = 4*i - 4, that is -4, 0 and 4, all at y = 3; for i = 2 that gives x
            // = 4.
            var bin = Box(Obj("tong_" + binTags[i], 4 * i - 4, 3), 2, 2).AddComponent<DeteksiSamoah>();
            bin.nameTag = binTags[i];
            bin.textScore = score;
            bin.textLives = lives;
            bin.audioBenar = right;
            bin.audioSalah = wrong;
            // The litter is built as a prefab, so it stays out of the scene and gets no Awake. Its
            // tag is the tag its matching bin holds in nameTag. Instantiate clones components
            // memberwise, so every clone shares this gerak's sprites array.
            litter[i] = Box(new GameObject(litterNames[i], true) { tag = binTags[i] }, 1, 1);
            litter[i].AddComponent<SpriteRenderer>();
            var gerak = litter[i].AddComponent<Gerak>();
            gerak.sprites = new[] { new Sprite { name = "blank" }, new Sprite { name = "blank2" } };
            gerak.speedRotasi = 2;
        }
        // The spawner at (8, 0) holds the three prefabs in binTags order.
        Obj("spawn_sampah", 8, 0).AddComponent<keluarsampah>().obyekSampah = litter;
        Waves<kekanan>("ombakkanan", 2);
        Waves<kekiri>("ombakkiri", -2);
        // The left edge is a 1×20 box at x = -10, so any y within ±10 of 0 reaches it.
        var edge = Box(Obj("batas_kiri", -10, 0), 1, 20).AddComponent<BatasAkhirgame>();
        edge.textLives = lives;
        edge.audioSalah = wrong;
        var end = Box(Obj("batas_kanan", 10, 0), 1, 20);
        // The right edge has both a Collider2D and a 3D Collider. CheckTriggers pairs only boxes
        // of the same type, so the 3D box meets only other 3D Colliders.
        end.AddComponent<Collider>().size = new Vector3(1, 20, 1);
        end.AddComponent<BatasAkhir>();
        Obj("pause").AddComponent<pauseplay>();
        Gui();
    }

    /// <summary>A wave spawner on the lane below the litter.</summary>
    static void Waves<T>(string tag, float x) where T : Component, new()
    {
        // The wave prefab is tagged with its own name, such as "ombakkanan", and stays out of the
        // scene.
        var wave = Box(new GameObject(tag, true) { tag = tag }, 1, 1);
        wave.AddComponent<T>();
        // The spawner is named "spawn_" + tag and stands at (x, -3).
        Obj("spawn_" + tag, x, -3).AddComponent<keluarombak>().obyekSampah = new[] { wave };
    }

    static void Panel<T>(string name) where T : Component, new()
    {
        var panel = Obj(name).AddComponent<T>();
        // The fields are set by reflection. A T without a public textHighscore or your field makes
        // GetField return null, and SetValue then throws. Labels are named from the panel, for
        // example "arab_highscore".
        typeof(T).GetField("textHighscore").SetValue(panel, Label(name + "_highscore", ""));
        typeof(T).GetField("your").SetValue(panel, Label(name + "_your", ""));
    }
}
