// Part of the engine stand-in (UnityEngine): Resources, answering from what the host or asset loader registered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> registered = new List<KeyValuePair<string, Object>>();
        static Func<string, Type, Object[]> loader;

        // Host side: make an object loadable under a path like "Prefabs/Box" (no extension).
        public static void Register(string path, Object obj) { registered.Add(new KeyValuePair<string, Object>(Norm(path), obj)); }
        // Host side: a loader asked for a path (a file or a folder) when nothing registered answers.
        public static void RegisterLoader(Func<string, Type, Object[]> load) { loader = load; }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string p = Norm(path);
            foreach (KeyValuePair<string, Object> kv in registered)
                if (kv.Key == p && kv.Value != null && systemTypeInstance.IsInstanceOfType(kv.Value)) return kv.Value;
            if (loader != null)
                foreach (Object o in loader(p, systemTypeInstance) ?? new Object[0])
                    if (o != null && systemTypeInstance.IsInstanceOfType(o)) return o;
            return null;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string p = Norm(path);
            List<Object> found = new List<Object>();
            foreach (KeyValuePair<string, Object> kv in registered)
                if ((p.Length == 0 || kv.Key == p || kv.Key.StartsWith(p + "/")) && kv.Value != null && systemTypeInstance.IsInstanceOfType(kv.Value)) found.Add(kv.Value);
            if (found.Count == 0 && loader != null)
                foreach (Object o in loader(p, systemTypeInstance) ?? new Object[0])
                    if (o != null && systemTypeInstance.IsInstanceOfType(o)) found.Add(o);
            return found.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        static string Norm(string path) { return (path ?? "").Replace('\\', '/').Trim('/'); }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
    }
}
