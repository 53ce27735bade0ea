// Part of the engine stand-in (UnityEngine): Resources, answering from what the host or asset loader registered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> registered = new List<KeyValuePair<string, Object>>();

        // Host side: make an object loadable under a path like "Prefabs/Box" (no extension).
        public static void Register(string path, Object obj) { registered.Add(new KeyValuePair<string, Object>(Norm(path), obj)); }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string p = Norm(path);
            List<Object> found = new List<Object>();
            foreach (KeyValuePair<string, Object> kv in registered)
                if ((p.Length == 0 || kv.Key == p || kv.Key.StartsWith(p + "/")) && kv.Value != null && systemTypeInstance.IsInstanceOfType(kv.Value)) found.Add(kv.Value);
            return found.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        static string Norm(string path) { return (path ?? "").Replace('\\', '/').Trim('/'); }
    }

    public class AsyncOperation : YieldInstruction
    {
    }
}
