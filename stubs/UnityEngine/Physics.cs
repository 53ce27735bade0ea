// Part of the engine stand-in (UnityEngine): colliders, rays and Physics.Raycast against box colliders, and trigger contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        internal virtual bool RayHit(Ray ray, float maxDistance, ref RaycastHit hit) { return false; }
    }

    public class BoxCollider : Collider
    {
        /// <summary>
        /// This is read-only here, while Unity's BoxCollider.center can be set.
        /// </summary>
        public Vector3 center { get; }
        public Vector3 size { get; set; } = Vector3.one;

        // Axis-aligned box of the eight world corners.
        public override Bounds bounds
        {
            get
            {
                Vector3 h = size * 0.5f;
                Bounds b = new Bounds(transform.TransformPoint(center - h), Vector3.zero);
                for (int i = 1; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) != 0 ? h.x : -h.x, (i & 2) != 0 ? h.y : -h.y, (i & 4) != 0 ? h.z : -h.z)));
                return b;
            }
        }

        // Slab test in the box's own space; the distance is measured in world space.
        internal override bool RayHit(Ray ray, float maxDistance, ref RaycastHit hit)
        {
            Vector3 o = transform.InverseTransformPoint(ray.origin);
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < min[i] || o[i] > max[i]) return false; continue; }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
            }
            if (tmax < tmin || tmax < 0f) return false;
            // A ray that starts inside the box hits it at distance 0 here, while Unity's raycasts
            // skip colliders that contain the ray's origin.
            float t = tmin < 0f ? 0f : tmin;
            Vector3 worldPoint = transform.TransformPoint(o + d * t);
            float dist = Vector3.Distance(ray.origin, worldPoint);
            if (dist > maxDistance) return false;
            hit = new RaycastHit { point = worldPoint, distance = dist, collider = this };
            return true;
        }
    }

    public class Rigidbody : Component
    {
    }

    public struct Ray
    {
        Vector3 o, d;
        public Ray(Vector3 origin, Vector3 direction) { o = origin; d = direction.normalized; }
        public Vector3 origin { get { return o; } }
        public Vector3 direction { get { return d; } }
        public override string ToString() { return "Origin: " + o + ", Dir: " + d; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct LayerMask
    {
        int mask;
        public static implicit operator int(LayerMask m) { return m.mask; }
        public static implicit operator LayerMask(int i) { return new LayerMask { mask = i }; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            RaycastHit[] all = RaycastAll(ray, distance, layerMask);
            hitInfo = all.Length > 0 ? all[0] : new RaycastHit();
            return all.Length > 0;
        }

        // Every enabled collider on an active object in the mask that the ray meets, nearest first.
        public static RaycastHit[] RaycastAll(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                RaycastHit h = new RaycastHit();
                if (c.RayHit(ray, distance, ref h)) hits.Add(h);
            }
            // Unity leaves the order of RaycastAll results undefined, but this stub sorts them
            // nearest first.
            return hits.OrderBy(h => h.distance).ToArray();
        }

        // ---- trigger contacts, run once a frame by the loop
        static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

        internal static void Reset() { touching.Clear(); }

        internal static void Step()
        {
            List<Collider> live = new List<Collider>();
            List<Bounds> box = new List<Bounds>();
            List<Rigidbody> body = new List<Rigidbody>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
                if (c.enabled) { live.Add(c); box.Add(c.bounds); body.Add(c.attachedRigidbody); }
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < live.Count; i++)
            {
                if (body[i] == null) continue;
                for (int j = 0; j < live.Count; j++)
                {
                    if (i == j || body[i] == body[j] || (body[j] != null && j < i)) continue;
                    if (!live[i].isTrigger && !live[j].isTrigger) continue;
                    // This compares world-axis bounds, so two boxes turned 45 degrees can count as
                    // touching while their real shapes, which Unity tests, are apart.
                    if (Overlap(box[i], box[j])) now.Add(Pair(live[i], live[j]));
                }
            }
            // No OnTriggerStay is ever sent for pairs that stay in contact, while Unity sends it
            // every physics step.
            foreach (KeyValuePair<Collider, Collider> p in now)
                if (!touching.Contains(p)) Send(p, "OnTriggerEnter");
            foreach (KeyValuePair<Collider, Collider> p in touching)
                if (!now.Contains(p) && p.Key != null && p.Value != null) Send(p, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static KeyValuePair<Collider, Collider> Pair(Collider a, Collider b)
        {
            return a.GetInstanceID() < b.GetInstanceID() ? new KeyValuePair<Collider, Collider>(a, b) : new KeyValuePair<Collider, Collider>(b, a);
        }

        static bool Overlap(Bounds a, Bounds b)
        {
            Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
            return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
        }

        static void Send(KeyValuePair<Collider, Collider> p, string message)
        {
            Deliver(p.Key, p.Value, message);
            if (p.Key != null && p.Value != null) Deliver(p.Value, p.Key, message);
        }
        static void Deliver(Collider self, Collider other, string message)
        {
            if (self == null || other == null || !self.gameObject.activeInHierarchy) return;
            EngineLoop.SendMessageTo(self.gameObject, message, other);
            Rigidbody r = self.attachedRigidbody;
            if (r != null && r.gameObject != self.gameObject && r.gameObject.activeInHierarchy) EngineLoop.SendMessageTo(r.gameObject, message, other);
        }
    }
}
