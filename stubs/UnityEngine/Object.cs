// Stand-in for Unity's scene objects (UnityEngine.dll, which no package registry serves): Object,
// GameObject, Component, Behaviour, MonoBehaviour and Transform, with only the members this project
// calls. The life cycle that Unity runs on them is played by Engine.cs beside this file.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        internal bool destroyed;
        public virtual string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y) {
            bool xNull = x is null || x.destroyed, yNull = y is null || y.destroyed;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) {
            return !(x == y);
        }

        public override bool Equals(object other) {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override string ToString() {
            return name;
        }

        // A loaded prefab is a fresh object of its own (each Load builds a new one), so Instantiate
        // puts that object into the scene rather than a copy.
        public static Object Instantiate(Object original) {
            GameObject go = (GameObject)original;
            Engine.roots.Add(go);
            Engine.wake(go);
            return go;
        }

        // Acts at once, where Unity waits for the end of the frame.
        public static void Destroy(Object obj) {
            GameObject go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToArray())
                Destroy(child.gameObject);
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>()) {
                if (mb.awoken)
                    Engine.call(mb, "OnDestroy");
            }
            foreach (Component component in go.components)
                component.destroyed = true;
            go.destroyed = true;
            if (go.transform.parent != null)
                go.transform.parent.children.Remove(go.transform);
            Engine.roots.Remove(go);
        }

        public static T FindObjectOfType<T>() where T : Component {
            return Engine.behaviours().OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Animation animation {
            get { return GetComponent<Animation>() ?? AddComponent<Animation>(); }
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type) {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.wake(this);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value) {
            activeSelf = value;
            Engine.wake(this);
        }

        public void SetActiveRecursively(bool state) {
            foreach (Transform child in transform.children)
                child.gameObject.SetActiveRecursively(state);
            SetActive(state);
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public override string name {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>() {
            List<T> found = gameObject.components.OfType<T>().ToList();
            foreach (Transform child in transform.children)
                found.AddRange(child.GetComponentsInChildren<T>());
            return found.ToArray();
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) {
            Engine.invokes.Add(Tuple.Create(this, methodName, Engine.time + time));
        }
    }

    public class Transform : Component {
        private Transform parentTransform;
        // Host hook (Unity gives childCount and GetChild): the children in order, for the host's tree.
        public readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Transform parent {
            get { return parentTransform; }
            set {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                else
                    Engine.roots.Remove(gameObject);
                parentTransform = value;
                value.children.Add(this);
                Engine.wake(gameObject);
            }
        }

        // Adds the angles, which is what a turn about one axis gives.
        public void Rotate(Vector3 eulers, Space relativeTo) {
            Vector3 sum = eulerAngles + eulers;
            eulerAngles = new Vector3(sum.x % 360, sum.y % 360, sum.z % 360);
        }
    }
}
