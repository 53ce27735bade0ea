// Part of the engine stand-in (UnityEngine): Object.Instantiate, cloning a hierarchy and re-pointing its inner references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        class RefComparer : IEqualityComparer<Object>
        {
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component) srcGo = ((Component)original).gameObject;
            if (srcGo == null)
            {
                Object copy = original is Material ? new Material((Material)original) : original.CloneShallow();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefComparer());
            List<Component> sources = new List<Component>();
            GameObject root = CloneTree(srcGo.transform, null, map, sources);
            foreach (Component src in sources) CopyFields(src, (Component)map[src], map);

            root.name = srcGo.name + "(Clone)";
            root.transform.localPosition = position ?? srcGo.transform.position;
            root.transform.localRotation = rotation ?? srcGo.transform.rotation;
            root.transform.localScale = srcGo.transform.localScale;
            if (root.activeInHierarchy) EngineLoop.ActivationChanged(root, true);
            return map[original];
        }

        static GameObject CloneTree(Transform src, Transform parent, Dictionary<Object, Object> map, List<Component> sources)
        {
            GameObject sg = src.gameObject;
            GameObject g = new GameObject(sg.name, true);
            g.m_ActiveSelf = sg.m_ActiveSelf;
            g.tag = sg.tag;
            g.layer = sg.layer;
            Transform t = g.transform;
            if (parent != null) { t.m_Parent = parent; parent.children.Add(t); }
            t.localPosition = src.localPosition;
            t.localRotation = src.localRotation;
            t.localScale = src.localScale;
            map[sg] = g;
            map[src] = t;
            foreach (Component c in sg.components)
            {
                if (c is Transform || c.isDestroyed) continue;
                map[c] = g.AddComponentInternal(c.GetType(), false);
                sources.Add(c);
            }
            foreach (Transform child in src.children) CloneTree(child, t, map, sources);
            return g;
        }

        // Copies what the engine would serialize: every instance field but delegates, readonly fields, [NonSerialized]
        // ones and collections other than arrays and List<>; engine objects inside the hierarchy point at their clones.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields are copied here with or without [SerializeField]. Unity's
                    // Instantiate copies only serialized fields, so an unmarked private field of a
                    // clone keeps its initializer value there.
                    if (f.IsInitOnly || f.IsNotSerialized || Skip(f.FieldType)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
            if (src is Behaviour) ((Behaviour)dst).m_Enabled = ((Behaviour)src).m_Enabled;
        }

        static bool Skip(Type ft)
        {
            if (typeof(Delegate).IsAssignableFrom(ft)) return true;
            if (typeof(Object).IsAssignableFrom(ft)) return false;
            if (ft == typeof(string) || ft.IsArray || !typeof(IEnumerable).IsAssignableFrom(ft)) return false;
            return !(ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>));
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (!ReferenceEquals(o, null)) { Object c; return map.TryGetValue(o, out c) ? c : o; }
            Array a = v as Array;
            if (a != null)
            {
                Array copy = (Array)a.Clone();
                if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
                return copy;
            }
            Type vt = v.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(vt);
                foreach (object e in (IList)v) list.Add(CopyValue(e, map));
                return list;
            }
            // A plain class object is shared by reference between the source and the clone. Unity
            // would serialize a [Serializable] class and give the clone its own copy.
            return v;
        }
    }
}
