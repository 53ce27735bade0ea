// Part of the engine stand-in (UnityEngine): the asset types (Material, Texture, Shader, Font, TextAsset, AudioClip), plain holders of what is set on them.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }
        public Material(Material source) { CopyPropertiesFromMaterial(source); name = source.name; }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetColor(string propertyName, Color c) { props[propertyName] = c; }
        public Color GetColor(string propertyName) { object v; return props.TryGetValue(propertyName, out v) && v is Color ? (Color)v : Color.white; }
        public void SetVector(string propertyName, Vector4 v4) { props[propertyName] = v4; }
        public void CopyPropertiesFromMaterial(Material m)
        {
            shader = m.shader; renderQueue = m.renderQueue;
            props.Clear();
            foreach (KeyValuePair<string, object> kv in m.props) props[kv.Key] = kv.Value;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }


    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> known = new Dictionary<string, Shader>();
        public Shader() { }
        // Every shader the game names exists: the stand-in draws nothing, so a shader is just its name.
        public static Shader Find(string name)
        {
            Shader s;
            // Unity returns null for a shader name it cannot find. Here only a null name gives
            // null, and each name maps to one cached Shader.
            if (name == null) return null;
            if (!known.TryGetValue(name, out s)) known[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }


    public class TextAsset : Object
    {
        byte[] data;
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }
        public override string ToString() { return text; }
    }

    public class AudioClip : Object
    {
        public AudioClip() { }
        public float length { get; set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }
}
