// Part of the engine stand-in (UnityEngine): Renderer and MeshRenderer; nothing is drawn, the state is kept.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        [System.NonSerialized] bool instanced;

        public Material sharedMaterial { get { return shared.Length > 0 ? shared[0] : null; } set { shared = new Material[] { value }; instanced = false; } }
        public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = value == null ? new Material[0] : (Material[])value.Clone(); instanced = false; } }
        // As in the engine, reading material gives this renderer its own copy of the shared one.
        public Material material
        {
            get { Instance(); return sharedMaterial; }
            set { sharedMaterial = value; instanced = true; }
        }
        void Instance()
        {
            if (instanced) return;
            instanced = true;
            for (int i = 0; i < shared.Length; i++)
                if (shared[i] != null) { Material m = new Material(shared[i]); m.name = shared[i].name + " (Instance)"; shared[i] = m; }
        }
    }

    public class MeshRenderer : Renderer { }
}
