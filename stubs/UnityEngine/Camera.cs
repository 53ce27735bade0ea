// Part of the engine stand-in (UnityEngine): Camera, mapping screen points to rays and back (orthographic or perspective).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// These are fixed here: always perspective, a 60 degree field of view, a 0.3 near plane
        /// and the full viewport. Unity lets each of these be set.
        /// </summary>
        public bool orthographic { get; }
        public float orthographicSize { get; } = 5f;
        public float fieldOfView { get; } = 60f;
        public float nearClipPlane { get; } = 0.3f;
        public Rect rect { get; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
        public float aspect { get { Rect p = pixelRect; return p.height > 0 ? p.width / p.height : 1f; } }

        // The enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera c in Active()) if (c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }
        static List<Camera> Active()
        {
            List<Camera> l = new List<Camera>();
            foreach (Camera c in FindObjectsOfType<Camera>()) if (c.enabled) l.Add(c);
            return l;
        }

        // Viewport (0..1) point at camera distance z into camera space.
        Vector3 ViewportToCamera(Vector3 v)
        {
            float h = orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
            return new Vector3((v.x * 2f - 1f) * h * aspect, (v.y * 2f - 1f) * h, v.z);
        }
        Vector3 CameraToViewport(Vector3 c)
        {
            float h = orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * c.z;
            if (h == 0f) return new Vector3(0.5f, 0.5f, c.z);
            return new Vector3((c.x / (h * aspect) + 1f) * 0.5f, (c.y / h + 1f) * 0.5f, c.z);
        }
        Vector3 CameraToWorld(Vector3 c) { return transform.position + transform.rotation * c; }
        Vector3 WorldToCamera(Vector3 w) { return Quaternion.Inverse(transform.rotation) * (w - transform.position); }

        public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
        public Vector3 ViewportToScreenPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
        public Vector3 ViewportToWorldPoint(Vector3 p) { return CameraToWorld(ViewportToCamera(p)); }
        public Vector3 WorldToViewportPoint(Vector3 p) { return CameraToViewport(WorldToCamera(p)); }
        public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }

        public Ray ViewportPointToRay(Vector3 p)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
            Vector3 dir = orthographic ? transform.forward : (near - transform.position);
            return new Ray(near, dir);
        }
        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(ScreenToViewportPoint(p)); }
    }

}
