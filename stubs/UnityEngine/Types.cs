// Stand-in for Unity's value types, components and services (UnityEngine.dll, which no package
// registry serves): only the members this project calls. Nothing is drawn or heard: a camera, GUI
// texture, animation or audio source only holds what was set on it.
using System;

namespace UnityEngine {
    public struct Vector2 {
        public float x, y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3 {
        public float x, y, z;
        public static readonly Vector3 one = new Vector3(1, 1, 1);
        public static readonly Vector3 up = new Vector3(0, 1, 0);
        public static readonly Vector3 right = new Vector3(1, 0, 0);
        public static readonly Vector3 forward = new Vector3(0, 0, 1);

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 v, float d) {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        /// <summary>
        /// Components are separated by spaces and written to at most two decimals, unlike Unity,
        /// which separates them with commas.
        /// </summary>
        public override string ToString() {
            return "(" + x.ToString("0.##") + " " + y.ToString("0.##") + " " + z.ToString("0.##") + ")";
        }
    }

    public struct Rect {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Writes four bare numbers, where Unity puts each after a label such as x: or width:
        /// inside parentheses.
        /// </summary>
        public override string ToString() {
            return x.ToString("0.##") + " " + y.ToString("0.##") + " " + width.ToString("0.##") + " " + height.ToString("0.##");
        }
    }

    public enum KeyCode { Escape }

    public enum Space { World, Self }

    public class HideInInspector : Attribute { }

    public class Texture : Object { }

    public class Camera : Behaviour {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float aspect = 1;
    }

    public class GUITexture : Behaviour {
        public Rect pixelInset;
    }

    public class Animation : Behaviour {
        // The clip last played.
        public string clip;

        public void Play(string animation) {
            clip = animation;
        }
    }

    public class AudioSource : Behaviour {
        public bool isPlaying;

        public void Play() {
            isPlaying = true;
        }

        public void Stop() {
            isPlaying = false;
        }
    }

    public static class Mathf {
        public static float Abs(float f) {
            return Math.Abs(f);
        }
    }

    public static class Time {
        public static float deltaTime;
    }

    public static class Screen {
        /// <summary>
        /// The size is fixed at 800 by 480 here, whereas Unity reports the size of the actual
        /// display.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }

    public static class Input {
        public static bool GetKeyDown(KeyCode key) {
            return Engine.keyDown == key;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message ?? "Null");
        }
    }

    public static class Application {
        // Loads after this frame (Engine.frame).
        public static void LoadLevel(string name) {
            Engine.levelToLoad = name;
        }
    }
}
