// Part of the engine stand-in (UnityEngine): PlayerPrefs, kept in a plain text file (one "key<TAB>type<TAB>value" a line).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, object> values;

        public static string filePath
        {
            get { return path ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
            set { path = value; values = null; }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return Load().TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static string GetString(string key, string defaultValue) { object v; return Load().TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        /// <summary>
        /// Every SetInt and SetString rewrites the file at once. Unity keeps changes in memory and
        /// writes them on quit or when Save is called.
        /// </summary>
        public static void SetInt(string key, int value) { Load()[key] = value; Save(); }
        public static void SetString(string key, string value) { Load()[key] = value ?? ""; Save(); }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Load())
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string value = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : kv.Value.ToString();
                sb.Append(Escape(kv.Key)).Append('\t').Append(type).Append('\t').Append(Escape(value)).Append('\n');
            }
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(filePath, sb.ToString(), new UTF8Encoding(false));
        }

        static Dictionary<string, object> Load()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            if (!File.Exists(filePath)) return values;
            foreach (string line in File.ReadAllLines(filePath, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[0]), value = Unescape(p[2]);
                if (p[1] == "i") values[key] = int.Parse(value, CultureInfo.InvariantCulture);
                else if (p[1] == "f") values[key] = float.Parse(value, CultureInfo.InvariantCulture);
                else values[key] = value;
            }
            return values;
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
}
