// Stand-in for the Unity player's main loop. No Unity API: these are the host hooks that the example
// and the tests drive. Awake when an object becomes active in the scene, Start once before the first
// Update, Update each frame for enabled behaviours of active objects, Invoke when its delay has
// passed, and Application.LoadLevel's scene built by the builder that the host registered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        public static readonly List<GameObject> roots = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>>();
        // Seconds played, as a double so that frames of 0.02 s add up exactly enough for Invoke.
        internal static double time;
        internal static KeyCode? keyDown;
        internal static string levelToLoad;
        private static KeyCode? keyPressed;

        internal static void call(MonoBehaviour mb, string method) {
            MethodInfo info = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
                info.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private static bool inScene(GameObject go) {
            while (go.transform.parent != null)
                go = go.transform.parent.gameObject;
            return roots.Contains(go);
        }

        internal static void wake(GameObject go) {
            if (!go.activeInHierarchy || !inScene(go))
                return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray()) {
                if (!mb.awoken) {
                    mb.awoken = true;
                    call(mb, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
                wake(child.gameObject);
        }

        // The behaviours of active objects in the scene.
        internal static List<MonoBehaviour> behaviours() {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject root in roots.ToArray())
                found.AddRange(root.transform.GetComponentsInChildren<MonoBehaviour>().Where(mb => mb.gameObject.activeInHierarchy));
            return found;
        }

        private static bool live(MonoBehaviour mb) {
            return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        // Escape (or another key) is down in the next frame.
        public static void press(KeyCode key) {
            keyPressed = key;
        }

        // Destroys every root object and builds the named scene.
        public static void load(string scene) {
            foreach (GameObject root in roots.ToArray())
                Object.Destroy(root);
            invokes.Clear();
            scenes[scene]();
        }

        public static void frame(float deltaTime) {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            keyDown = keyPressed;
            keyPressed = null;
            List<MonoBehaviour> all = behaviours();
            foreach (MonoBehaviour mb in all.Where(mb => !mb.started).ToList()) {
                if (live(mb)) {
                    mb.started = true;
                    call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in all) {
                if (mb.started && live(mb))
                    call(mb, "Update");
            }
            foreach (var due in invokes.Where(i => i.Item3 <= time + 0.000001).ToList()) {
                invokes.Remove(due);
                if (!due.Item1.destroyed)
                    call(due.Item1, due.Item2);
            }
            keyDown = null;
            // The loaded scene plays its first frame at once, as the next frame would.
            if (levelToLoad != null) {
                load(levelToLoad);
                levelToLoad = null;
                frame(deltaTime);
            }
        }
    }
}
