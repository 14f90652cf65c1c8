/*
 * Builds one of three scenes as objects in code, then drives it through PlayerLoop one command at
 * a time. The constructor resets the engine, makes the canvas, dropdown, sound and camera that
 * every scene shares, then adds the scene's cards and scripts with their inspector fields filled.
 * It ends with one frame, so each script's Start has run before the first Report. Run turns a
 * command into trackable status changes, keys, taps, button clicks, dropdown choices or waits,
 * each followed by at least one paced Frame. Report then reads back what is playing and shown. The
 * Cards and Buttons maps, filled while building, are how Run finds its targets by name.
 */
using System.Diagnostics;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// Does the host's part: builds one of the app's scenes in code, with the objects, tags, components
/// and inspector values that the scripts look up, and runs it one command at a time.
/// </summary>
public class Session
{
    public static readonly string[] Scenes = { "bodyparts", "professions", "sentences" };
    public static readonly string[] BodyParts =
    {
        "forehead", "eye", "eyebrows", "ear", "nose", "head", "mouth", "teeth", "tongue", "cheek", "face", "chin", "throat",
        "neck", "arm", "elbow", "shoulder", "forearm", "hand", "fingers", "chest", "stomach", "legs", "thighs", "knee", "foot",
        "toe", "hair", "waist", "back",
    };
    public static readonly string[] Professions =
    {
        "Nurse", "Lawyer", "Teacher", "FashionDesigner", "Pilot", "Doctor", "Singer", "Judge", "Engineer", "Actor", "Athlete",
        "Astronaut", "Archaeologist", "Scientist", "Navy", "NewsReader", "Police", "PostMan", "FireMan", "Photographer",
        "Painter", "Farmer", "Carpenter", "Chef", "VeternaryDoctor", "FilmDirector", "Businessman", "Army", "Electrician",
        "Accountant",
    };
    // The dropdown's options, by index.
    public static readonly string[] Languages = { "Telugu", "Hindi", "US" };
    /// <summary>
    /// One frame's time; "wait 1" rounds 1 / FrameTime to 30 frames, and "wait 0" still runs one
    /// frame because of Math.Max.
    /// </summary>
    const float FrameTime = 1 / 30f;

    /// <summary>
    /// Keyed by the name given to Card; see, extend and lose look cards up here, and the body-part
    /// scene fills SaveData's fields from it.
    /// </summary>
    public readonly Dictionary<string, GameObject> Cards = new Dictionary<string, GameObject>();
    /// <summary>
    /// Keyed by the name given to UIButton, such as "Save" or "Nose.this"; a repeated name replaces
    /// the earlier entry.
    /// </summary>
    public readonly Dictionary<string, Button> Buttons = new Dictionary<string, Button>();
    public readonly GameObject Canvas;
    public readonly Dropdown Dropdown;
    readonly Stopwatch clock = new Stopwatch();
    /// <summary>
    /// Frames run since the clock was last restarted; Frame compares frames * FrameTime with the
    /// elapsed time.
    /// </summary>
    int frames;

    public bool Quit { get; private set; }

    public Session(string scene, string uploadUrl, string dataPath)
    {
        // Must come first: Clear empties the object list and drops quitting handlers, so anything
        // made or hooked before it would be lost.
        PlayerLoop.Clear();
        Application.persistentDataPath = dataPath;
        // Application.Quit raises this; Run's wait loop and the input loop both stop on Quit.
        Application.quitting += () => Quit = true;
        Canvas = new GameObject("Canvas");
        Canvas.AddComponent<Canvas>();
        Child(Canvas, "MSG");
        Child(Canvas, "back").SetActive(false);
        Dropdown = Child(Canvas, "Dropdown").AddComponent<Dropdown>();
        new GameObject("camsound").AddComponent<AudioSource>();
        // The tag lets Camera.main find it; at z = -10 it looks toward the origin from 10 units
        // back.
        var camera = new GameObject("ARCamera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.localPosition = new Vector3(0, 0, -10);
        new GameObject("Tapexit").AddComponent<Tapexit>();
        if (scene == "bodyparts")
            BodyPartsScene(uploadUrl);
        else if (scene == "professions")
            ProfessionsScene();
        else if (scene == "sentences")
        {
            SentenceCard<Nosescript>("Nose");
            SentenceCard<Shoulderscript>("Shoulder");
            SentenceCard<Stomachscript>("Stomach");
            SentenceCard<Teethscript>("Teeth");
            SentenceCard<Thighscript>("Thigh");
        }
        else
            throw new ArgumentException("no scene " + scene);
        // One frame here runs every script's Start before the caller's first Report.
        clock.Start();
        Frame();
    }

    void BodyPartsScene(string uploadUrl)
    {
        foreach (var part in BodyParts)
        {
            var card = Card(part);
            card.tag = "fourscript";
            // The model stands apart from the card, at the world's origin where the card is seen.
            var model = new GameObject(part + " model");
            model.AddComponent<Renderer>();
            model.AddComponent<Collider>();
            model.AddComponent<Animation>().AddClip(new AnimationClip(), part);
            // Inactive, so FindObjectsOfType, and so Report, skip its Renderer and Animation until
            // something activates it.
            model.SetActive(false);
            Fill(card.AddComponent<fourScript>(), card).Obj1 = model;
        }
        var saveData = new GameObject("SaveData").AddComponent<SaveData>();
        saveData.uploadurl = uploadUrl;
        // Each field names its body part; Finger, Leg, Thigh and EyeBrow point at the plural cards.
        foreach (var field in typeof(SaveData).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            var part = field.Name.ToLowerInvariant();
            field.SetValue(saveData, Cards.GetValueOrDefault(part) ?? Cards[part + "s"]);
        }
        UIButton("Save", true).onClick.AddListener(saveData.Save);
    }

    void ProfessionsScene()
    {
        foreach (var profession in Professions)
        {
            var card = Card(profession);
            var script = Fill(card.AddComponent<ThreeScript>(), card);
            script.Obj1 = Model(card, "Obj1");
            script.Object = Model(card, "Object");
            // Only Object gets the "Take 001" clip; Obj1 has an Animation with no clips.
            script.Object.GetComponent<Animation>().AddClip(new AnimationClip(), "Take 001");
            script.objspeed = 1;
        }
    }

    /// <summary>
    /// Each sentence card gets one hidden model and four inactive buttons named card.word, found by
    /// reflection through fixed field and handler names; a field the script lacks makes GetField
    /// return null and SetValue throw.
    /// </summary>
    void SentenceCard<T>(string name) where T : MonoBehaviour, new()
    {
        var card = Card(name);
        Model(card, "model");
        var script = Fill(card.AddComponent<T>(), card);
        // Each inspector field, the handler that the button's OnClick names, and the button's name.
        foreach (var (field, handler, word) in new[] { ("ThisButton", "thisButton", "this"), ("isButton", "issButton", "is"), ("MyButton", "myButton", "my"), ("ObjButton", "objectButton", "object") })
        {
            var button = UIButton(name + "." + word, false);
            typeof(T).GetField(field).SetValue(script, button.gameObject);
            var method = typeof(T).GetMethod(handler);
            // Each pass of the loop declares its own button and method, so every listener invokes
            // its own handler on this card's script.
            button.onClick.AddListener(() => method.Invoke(script, null));
        }
    }

    GameObject Card(string name)
    {
        var card = new GameObject(name);
        // Run's see, extend and lose report their status to this component.
        card.AddComponent<TrackableBehaviour>().TrackableName = name;
        Cards[name] = card;
        return card;
    }

    // A part of the card that shows only while the card is seen.
    static GameObject Model(GameObject card, string name)
    {
        // Renderer and Collider start disabled, so Report lists the model only after a script
        // enables its renderer.
        var model = Child(card, name);
        model.AddComponent<Renderer>().enabled = false;
        model.AddComponent<Collider>().enabled = false;
        model.AddComponent<Animation>();
        return model;
    }

    // Every sound, texture and dropdown field of the script, as the inspector would fill them.
    T Fill<T>(T script, GameObject card)
    {
        // Each AudioSource field gets its own child named after the field, so Report shows it as a
        // path like "Nose/field". Textures are named card/field, which is how the buttons line
        // names them. Every Dropdown field shares the one canvas dropdown, and fields of other
        // types are left as they are.
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(AudioSource))
                field.SetValue(script, Child(card, field.Name).AddComponent<AudioSource>());
            else if (field.FieldType == typeof(Texture2D))
                field.SetValue(script, new Texture2D { name = card.name + "/" + field.Name });
            else if (field.FieldType == typeof(Dropdown))
                field.SetValue(script, Dropdown);
        return script;
    }

    Button UIButton(string name, bool active)
    {
        var button = Child(Canvas, name);
        button.SetActive(active);
        return Buttons[name] = button.AddComponent<Button>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// Runs one command, at least one frame for each, and returns what is playing and shown after
    /// it, or what was wrong with it.
    /// </summary>
    public string Run(string line)
    {
        // Blank or all-space lines give null, so nothing is printed for them.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return null;
        var arg = words.Length > 1 ? words[1] : "";
        // Restarting here paces each command from its own start, so time spent waiting for input
        // is never made up with fewer sleeps.
        clock.Restart();
        frames = 0;
        switch (words[0])
        {
            case "see":
            case "extend":
            case "lose":
                if (!Cards.TryGetValue(arg, out var card))
                    return "no card " + arg;
                // see gives TRACKED, extend EXTENDED_TRACKED, lose NO_POSE.
                card.GetComponent<TrackableBehaviour>().ReportStatus(words[0] == "see" ? TrackableBehaviour.Status.TRACKED
                    : words[0] == "extend" ? TrackableBehaviour.Status.EXTENDED_TRACKED : TrackableBehaviour.Status.NO_POSE);
                Frame();
                break;
            // Needs exactly two invariant-culture numbers, a GUI point with y from the top; any
            // other tap line falls through to "unknown command".
            case "tap" when words.Length == 3 && float.TryParse(words[1], CultureInfo.InvariantCulture, out var x) && float.TryParse(words[2], CultureInfo.InvariantCulture, out var y):
                Frame(tap: (x, y));
                break;
            // The press and release fall in separate frames, so GetKeyDown and GetKeyUp are each
            // true in one frame only.
            case "key" when Enum.GetNames<KeyCode>().Contains(arg):
                var key = Enum.Parse<KeyCode>(arg);
                Frame(down: key);
                Frame(up: key);
                break;
            case "click":
                if (!Buttons.TryGetValue(arg, out var button))
                    return "no button " + arg;
                // The sentence buttons start inactive, so they can't be clicked until a script
                // activates them.
                if (!button.gameObject.activeInHierarchy)
                    return "button " + arg + " is not active";
                button.onClick.Invoke();
                Frame();
                break;
            case "select" when int.TryParse(arg, out var index):
                // The index is not checked against Languages before it is set.
                Dropdown.value = index;
                Frame();
                break;
            case "wait" when float.TryParse(arg, CultureInfo.InvariantCulture, out var seconds):
                // "wait 0.5" runs round(0.5 / FrameTime) = 15 frames, fewer if the app quits
                // meanwhile.
                for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / FrameTime)) && !Quit; i++)
                    Frame();
                break;
            default:
                return "unknown command: " + line;
        }
        return Report();
    }

    // One frame, kept to 30 a second of real time, as the uploads take real time.
    void Frame(KeyCode? down = null, KeyCode? up = null, (float, float)? tap = null)
    {
        PlayerLoop.Frame(FrameTime, down, up, tap);
        // After frame 3 the target is 0.1 s; with 0.04 s elapsed it sleeps 0.06 s. When behind it
        // doesn't sleep, and no frames are skipped.
        var ahead = TimeSpan.FromSeconds(++frames * FrameTime) - clock.Elapsed;
        if (ahead > TimeSpan.Zero)
            Thread.Sleep(ahead);
    }

    public string Report()
    {
        // FindObjectsOfType looks only at active objects, so inactive models and buttons don't
        // appear in any list.
        var sounds = UnityEngine.Object.FindObjectsOfType<AudioSource>().Where(a => a.isPlaying).Select(a => PathOf(a.gameObject));
        // Lists each enabled clip state of an enabled Animation as path "clip".
        var clips = UnityEngine.Object.FindObjectsOfType<Animation>().Where(a => a.enabled)
            .SelectMany(a => a.Cast<AnimationState>().Where(s => s.enabled).Select(s => PathOf(a.gameObject) + " \"" + s.name + "\""));
        var models = UnityEngine.Object.FindObjectsOfType<Renderer>().Where(r => r.enabled).Select(r => PathOf(r.gameObject) + Pose(r.transform));
        // Direct canvas children whose own active flag is set.
        var canvas = Canvas.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.gameObject.name);
        // PlayerLoop clears this list at the start of each frame, so it holds only the GUI buttons
        // drawn in the last one.
        var buttons = PlayerLoop.ButtonsDrawn.Select(t => t.name).Distinct();
        return "playing: " + string.Join(", ", sounds.Concat(clips)) + "\n"
            + "shown: " + string.Join(", ", models) + "; Canvas: " + string.Join(", ", canvas) + "\n"
            + "buttons: " + string.Join(", ", buttons);
    }

    // Where a shown model stands, how it is turned and its size: the scripts scale all three axes alike.
    static string Pose(Transform t) =>
        " at (" + Figures(t.position) + ") turned (" + Figures(t.eulerAngles) + ") scale " + Figure(t.localScale.x);

    static string Figures(Vector3 v) => Figure(v.x) + ", " + Figure(v.y) + ", " + Figure(v.z);

    // At most two decimals; adding 0 turns a rounded -0 into 0.
    static string Figure(float f) => (Math.Round(f, 2) + 0).ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Joins names from the root down, such as "Canvas/MSG".
    /// </summary>
    static string PathOf(GameObject o) => o.transform.parent == null ? o.name : PathOf(o.transform.parent.gameObject) + "/" + o.name;
}
