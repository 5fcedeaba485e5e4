// The host: does the Unity player's part for the game's scripts. It builds the "MainMenu" or "Race"
// scene in code, as Unity's scene files would hold them, plays frames of 0.02 s, and reads commands
// from standard input, one a line, playing one frame after each:
//   click NAME | type NAME TEXT | key escape | wait SECONDS | send NAME METHOD [ARG] | tree
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
    /// <summary>
    /// Each frame advances the scene by this many seconds, and "wait" divides its seconds by it to
    /// count frames.
    /// </summary>
    const float frameTime = 0.02f;

    /// <summary>
    /// A first argument of "race" opens the Race scene and anything else opens MainMenu; a second
    /// argument such as "1280x720" sets the screen size. Commands are then read until standard
    /// input ends.
    /// </summary>
    public static void Main(string[] args) {
        if (args.Length > 1) {
            // For example, "1280x720" gives 1280 and 720. A size without an 'x', or with text that
            // is not a number, throws before any scene is built.
            string[] size = args[1].Split('x');
            Screen.width = int.Parse(size[0]);
            Screen.height = int.Parse(size[1]);
        }
        // The screen size is set before the scene is built, so the scene's scripts see it from
        // their first frame.
        start(args.Length > 0 && args[0] == "race" ? "Race" : "MainMenu");
        string line;
        while ((line = Console.ReadLine()) != null)
            run(line);
    }

    // Registers both scenes with the LoadLevel hook, builds the named one and plays its first frame.
    public static void start(string scene) {
        Engine.scenes["MainMenu"] = buildMenu;
        Engine.scenes["Race"] = buildRace;
        Engine.load(scene);
        Engine.frame(frameTime);
    }

    /// <summary>
    /// Both scenes start from this one root, which carries UIRoot and AudioController; each builder
    /// then adds its own controllers to it.
    /// </summary>
    static GameObject buildRoot() {
        GameObject root = new GameObject("UIRoot");
        root.AddComponent<UIRoot>();
        root.AddComponent<AudioController>();
        return root;
    }

    /// <summary>
    /// The loaded panel is parented under the root, so find and the tree reach it through that
    /// root.
    /// </summary>
    static GameObject loadPanel(string name, GameObject root) {
        GameObject panel = (GameObject)Resources.Load("UI/" + name);
        panel.transform.parent = root.transform;
        return panel;
    }

    /// <summary>
    /// Builds the menu: the root holds the menu's two controllers, and the career panel is loaded
    /// hidden under it with centring parts added to its grid. A logo sits outside the UI root.
    /// </summary>
    static void buildMenu() {
        GameObject root = buildRoot();
        UIControlInMainMenu control = root.AddComponent<UIControlInMainMenu>();
        root.AddComponent<MainMenuGameControl>();
        GameObject career = (GameObject)Resources.Load("UI/UICareerMode");
        // The career panel is deactivated before it is parented, so it stays hidden, and find
        // skips it until the menu shows it.
        career.SetActive(false);
        career.transform.parent = root.transform;
        UICareerMode careerMode = career.GetComponent<UICareerMode>();
        GameObject grid = careerMode.grid.gameObject;
        // The centring component is added to the grid and stored in the scroll view's
        // centerOnChild field, so both refer to the same component.
        careerMode.myscrollview.centerOnChild = grid.AddComponent<UICenterOnChild>();
        grid.AddComponent<UIWidget>();
        grid.AddComponent<UITestCenterScale>();
        // The menu control is given the hidden career panel to show later.
        control.UICareerModeObj = career;
        GameObject logo = new GameObject("Logo");
        // This inset is what the tree prints as "inset" for the Logo object.
        logo.AddComponent<GUITexture>().pixelInset = new Rect(10, 20, 100, 50);
        logo.AddComponent<UIadjustScreen>();
    }

    /// <summary>
    /// Builds the race: the root holds the race's controllers, UIPlay and UIBikerShow are loaded
    /// under it, and a camera and a rotating wing are added as separate roots.
    /// </summary>
    static void buildRace() {
        GameObject root = buildRoot();
        root.AddComponent<UIControlInPlay>();
        root.AddComponent<GameController>();
        loadPanel("UIPlay", root);
        loadPanel("UIBikerShow", root);
        GameObject camera = new GameObject("Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<UICameraAdjust>();
        WingRotate wing = new GameObject("Wing").AddComponent<WingRotate>();
        // The wing's speed and axis are set in code, as the scene file would set them.
        wing.rotateSpeed = 90.0f;
        wing.currentAxis = RotateAxis.y;
    }

    // The first active object of that name, in the order the tree prints.
    public static GameObject find(string name) {
        // Each root's transform hierarchy is flattened, root first, and then filtered by name.
        // Because activeInHierarchy is checked, an object under an inactive parent is never
        // matched.
        return Engine.roots.SelectMany(root => root.transform.GetComponentsInChildren<Transform>())
            .Select(t => t.gameObject).FirstOrDefault(go => go.name == name && go.activeInHierarchy);
    }

    /// <summary>
    /// The line is split into at most three parts, so the TEXT of "type" keeps its spaces, and
    /// "send" splits METHOD from ARG again later.
    /// </summary>
    public static void run(string line) {
        string[] words = line.TrimStart().Split(' ', 3);
        // A blank line does nothing and plays no frame.
        if (words[0] == "")
            return;
        GameObject target = words.Length > 1 ? find(words[1]) : null;
        // "key" and "wait" take a plain word rather than an object name, so a failed lookup stops
        // only the other commands. A command that stops here plays no frame.
        if (words.Length > 1 && target == null && words[0] != "key" && words[0] != "wait") {
            Console.WriteLine("no active object " + words[1]);
            return;
        }
        switch (words[0]) {
        case "click":
            NGUITools.Touch(target);
            break;
        case "type":
            // When "type" has no TEXT, the input is set to an empty string.
            target.GetComponent<UIInput>().value = words.Length > 2 ? words[2] : "";
            break;
        case "key":
            // Escape is pressed whatever word follows "key".
            Engine.press(KeyCode.Escape);
            break;
        case "wait":
            // The loop plays round(seconds / 0.02) - 1 frames, and the frame at the end of run
            // makes up the last one. For example, "wait 1" gives 50, so 49 frames are played here
            // and 1 after. "wait 0" still plays that one frame.
            for (int i = (int)Math.Round(double.Parse(words[1]) / frameTime); i > 1; i--)
                Engine.frame(frameTime);
            break;
        case "send":
            // The third part holds METHOD, optionally followed by one space and ARG.
            send(target, words[2].Split(' ', 2));
            break;
        case "tree":
            foreach (GameObject root in Engine.roots)
                print(root.transform, "");
            break;
        default:
            // An unknown command prints this list and returns without playing a frame.
            Console.WriteLine("commands: click NAME, type NAME TEXT, key escape, wait SECONDS, send NAME METHOD [ARG], tree");
            return;
        }
        // Each command that is recognised ends with one frame, so its effects have run before the
        // next command.
        Engine.frame(frameTime);
    }

    // Calls a public method of one of the object's components, as Unity's SendMessage does.
    static void send(GameObject target, string[] call) {
        // Only components on the target itself are searched, not those on its children. The first
        // component whose type has a public method of that name is the one called.
        foreach (Component component in target.transform.GetComponentsInChildren<Component>().Where(c => c.gameObject == target)) {
            MethodInfo method = component.GetType().GetMethod(call[0]);
            if (method == null)
                continue;
            // ARG, when given, fills only the first parameter: an enum is parsed by name and any
            // other type goes through Convert.ChangeType. Every other parameter takes its declared
            // default. For example, "send UIRoot setState CareerUI" in the menu calls
            // setState(GameState.CareerUI, true).
            object[] values = method.GetParameters().Select((p, i) => i == 0 && call.Length > 1
                ? (p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, call[1]) : Convert.ChangeType(call[1], p.ParameterType))
                : p.DefaultValue).ToArray();
            method.Invoke(component, values);
            return;
        }
        // Reached only when no component on the target has a public method of that name.
        Console.WriteLine("no method " + call[0]);
    }

    /// <summary>
    /// Prints one line per active object, with two spaces of indent per depth. An inactive object
    /// hides its whole subtree.
    /// </summary>
    static void print(Transform t, string indent) {
        if (!t.gameObject.activeSelf)
            return;
        string shows = t.name;
        // Only components on this object add to its line: a label's text, a button only when
        // disabled, a texture's name and any fill other than 1, an input's value, a camera's
        // aspect, a GUI texture's inset, and audio only while it plays.
        foreach (Component c in t.GetComponentsInChildren<Component>().Where(c => c.gameObject == t.gameObject)) {
            if (c is UILabel label)
                shows += " \"" + label.text + "\"";
            else if (c is UIButton button && !button.isEnabled)
                shows += " disabled";
            else if (c is UITexture texture)
                shows += " [" + (texture.mainTexture != null ? texture.mainTexture.name : "") + (texture.fillAmount != 1 ? " fill " + texture.fillAmount : "") + "]";
            else if (c is UIInput input)
                shows += " input \"" + input.value + "\"";
            else if (c is Camera camera)
                shows += " aspect " + camera.aspect;
            else if (c is GUITexture gui)
                shows += " inset " + gui.pixelInset;
            else if (c is AudioSource audio && audio.isPlaying)
                shows += " playing";
        }
        // The position is printed only when it is not at the origin, and the rotation only when it
        // is not zero.
        if (t.localPosition.x != 0 || t.localPosition.y != 0 || t.localPosition.z != 0)
            shows += " at " + t.localPosition;
        if (t.eulerAngles.x != 0 || t.eulerAngles.y != 0 || t.eulerAngles.z != 0)
            shows += " turned " + t.eulerAngles;
        Console.WriteLine(indent + shows);
        foreach (Transform child in t.children)
            print(child, indent + "  ");
    }
}
