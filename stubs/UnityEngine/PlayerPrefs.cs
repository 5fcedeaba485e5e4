// Stand-in for Unity's PlayerPrefs (UnityEngine.dll, which no package registry serves): the values
// are kept in the text file PlayerPrefs.txt in the working folder, read on first use and written by
// Save, one "key<TAB>value" a line.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public static class PlayerPrefs {
        private const string file = "PlayerPrefs.txt";
        private static Dictionary<string, string> values = read();

        private static Dictionary<string, string> read() {
            if (!File.Exists(file))
                return new Dictionary<string, string>();
            return File.ReadAllLines(file).Select(line => line.Split('\t', 2)).ToDictionary(kv => kv[0], kv => kv[1]);
        }

        public static int GetInt(string key, int defaultValue = 0) {
            return values.ContainsKey(key) ? int.Parse(values[key]) : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "") {
            return values.ContainsKey(key) ? values[key] : defaultValue;
        }

        public static void SetInt(string key, int value) {
            values[key] = value.ToString();
        }

        public static void SetString(string key, string value) {
            values[key] = value;
        }

        public static void Save() {
            File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + kv.Value));
        }

        public static void DeleteAll() {
            values.Clear();
            File.Delete(file);
        }
    }
}
