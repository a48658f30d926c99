// Stands in for Unity's UnityEngine.PlayerPrefs: typed keys kept in the file PlayerPrefs.txt under
// Application.persistentDataPath (read at first use, written at each change and at Save).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class PlayerPrefs
    {
        private static Dictionary<string, object> values;
        private static string loadedFrom;

        private static string FilePath
        {
            // Unity keeps prefs in a platform store, such as the registry on Windows or a plist on
            // macOS, not in a text file here.
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    Load();
                }
                return values;
            }
        }

        private static void Load()
        {
            values = new Dictionary<string, object>();
            loadedFrom = FilePath;
            if (!File.Exists(loadedFrom))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[1]);
                string value = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "int":
                        values[key] = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "float":
                        values[key] = float.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    default:
                        values[key] = value;
                        break;
                }
            }
        }

        public static void Save()
        {
            Dictionary<string, object> all = Values;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in all)
            {
                string kind = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                string value = pair.Value is float ? ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(kind + "\t" + Escape(pair.Key) + "\t" + Escape(value));
            }
            string dir = Path.GetDirectoryName(FilePath);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllLines(FilePath, lines.ToArray(), new UTF8Encoding(false));
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    i++;
                    sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each SetString, SetInt and SetFloat, like a DeleteKey that removes a key, rewrites the
        /// whole file at once; Unity keeps changes in memory until Save or until the application
        /// quits.
        /// </summary>
        private static void Set(string key, object value)
        {
            Values[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
            {
                Save();
            }
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static string GetString(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static int GetInt(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is float ? (float)value : 0f;
        }
    }
}
