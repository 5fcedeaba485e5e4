// Stand-in for Unity's Resources (UnityEngine.dll, which no package registry serves). A prefab is a
// text file, Resources/UI/NAME.prefab: its first line names the MonoBehaviour class, each further
// line is "field value..." (a Vector3 as three numbers, a number, or an array field's length). Load
// builds a fresh object outside the scene and gives every public GameObject or Component field that
// is still empty a child object named after the field. A path with no file is art: a blank Texture.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Resources {
        public static Object Load(string path) {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
                return new Texture { name = path };
            string[] lines = File.ReadAllLines(file);
            GameObject go = new GameObject(Path.GetFileName(path));
            Engine.roots.Remove(go);
            Component main = go.AddComponent(Type.GetType(lines[0]));
            foreach (string line in lines.Skip(1)) {
                string[] words = line.Split(' ');
                float[] numbers = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                FieldInfo field = main.GetType().GetField(words[0]);
                if (field.FieldType == typeof(Vector3))
                    field.SetValue(main, new Vector3(numbers[0], numbers[1], numbers[2]));
                else if (field.FieldType.IsArray)
                    field.SetValue(main, Array.CreateInstance(field.FieldType.GetElementType(), (int)numbers[0]));
                else
                    field.SetValue(main, Convert.ChangeType(numbers[0], field.FieldType));
            }
            fill(main);
            return go;
        }

        private static void fill(Component owner) {
            foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
                if (field.IsDefined(typeof(HideInInspector)))
                    continue;
                Array array = field.GetValue(owner) as Array;
                if (array != null && isPart(field.FieldType.GetElementType())) {
                    for (int i = 0; i < array.Length; i++) {
                        if (array.GetValue(i) == null)
                            array.SetValue(part(owner, field.FieldType.GetElementType(), field.Name + i), i);
                    }
                }
                else if (isPart(field.FieldType) && field.GetValue(owner) == null) {
                    field.SetValue(owner, part(owner, field.FieldType, field.Name));
                }
            }
        }

        private static bool isPart(Type type) {
            return type == typeof(GameObject) || type.IsSubclassOf(typeof(Component));
        }

        private static object part(Component owner, Type type, string name) {
            GameObject child = new GameObject(name);
            child.transform.parent = owner.transform;
            if (type == typeof(GameObject))
                return child;
            if (type == typeof(Transform))
                return child.transform;
            Component component = child.AddComponent(type);
            fill(component);
            return component;
        }

        public static void UnloadAsset(Object assetToUnload) {
        }

        public static void UnloadUnusedAssets() {
        }
    }
}
