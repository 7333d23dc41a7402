// Stand-in for Unity's asset types: TextAsset (text or bytes of a Resources file), Texture/Texture2D (a size, no
// pixels), Sprite, Material (keeps the float, colour and texture properties set on it), Mesh (vertices and vertex
// colours), AudioClip (real sample data, nothing is played) and WWW (reads a local file at once; there is no network).
// Resources.Load gives blank placeholders of these named after the path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] data;

        public TextAsset()
            : this(string.Empty)
        {
        }

        public TextAsset(string text)
        {
            data = Encoding.UTF8.GetBytes(text ?? string.Empty);
        }

        internal TextAsset(byte[] bytes)
        {
            data = bytes ?? new byte[0];
        }

        // The file read as UTF-8 (a leading byte-order mark dropped).
        public string text
        {
            get
            {
                string s = Encoding.UTF8.GetString(data);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public byte[] bytes
        {
            get { return (byte[])data.Clone(); }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;

        public virtual int width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public virtual int height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        // Reads the size of a PNG image (the stand-in keeps no pixels); false when the data is not a PNG.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24 || data[0] != 0x89 || data[1] != (byte)'P' || data[2] != (byte)'N' || data[3] != (byte)'G')
            {
                return false;
            }
            m_Width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            m_Height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite sprite = new Sprite();
            sprite.texture = texture;
            sprite.rect = rect;
            sprite.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            sprite.pixelsPerUnit = pixelsPerUnit;
            sprite.name = texture != null ? texture.name : string.Empty;
            return sprite;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            foreach (KeyValuePair<string, float> p in source.floats)
            {
                floats[p.Key] = p.Value;
            }
            foreach (KeyValuePair<string, Color> p in source.colors)
            {
                colors[p.Key] = p.Value;
            }
            foreach (KeyValuePair<string, Texture> p in source.textures)
            {
                textures[p.Key] = p.Value;
            }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            return floats.TryGetValue(name, out value) ? value : 0f;
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color value;
            return colors.TryGetValue(name, out value) ? value : Color.white;
        }

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            Texture value;
            return textures.TryGetValue(name, out value) ? value : null;
        }

        public bool HasProperty(string name)
        {
            return floats.ContainsKey(name) || colors.ContainsKey(name) || textures.ContainsKey(name);
        }
    }

    public sealed class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];
        private Color[] m_Colors = new Color[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set { m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
        }

        public int vertexCount
        {
            get { return m_Vertices.Length; }
        }

        // One colour a vertex, or none.
        public Color[] colors
        {
            get { return (Color[])m_Colors.Clone(); }
            set { SetColors(value != null ? new List<Color>(value) : new List<Color>()); }
        }

        // As Unity: the list must hold one colour for each vertex (or be empty), else it is refused with an error.
        public void SetColors(List<Color> inColors)
        {
            if (inColors == null || (inColors.Count != 0 && inColors.Count != m_Vertices.Length))
            {
                Debug.LogError("Mesh.colors is out of bounds. The supplied array needs to be the same size as the Mesh.vertices array.");
                return;
            }
            m_Colors = inColors.ToArray();
        }
    }

    public sealed class AudioClip : Object
    {
        private float[] data = new float[0];

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        public float length
        {
            get { return frequency > 0 ? (float)samples / frequency : 0f; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.samples = Math.Max(0, lengthSamples);
            clip.channels = Math.Max(1, channels);
            clip.frequency = frequency;
            clip.data = new float[clip.samples * clip.channels];
            return clip;
        }

        // Copies the interleaved samples from offsetSamples on into data (as many as fit).
        public bool GetData(float[] data, int offsetSamples)
        {
            if (data == null)
            {
                return false;
            }
            int start = offsetSamples * channels;
            int count = Math.Max(0, Math.Min(data.Length, this.data.Length - start));
            Array.Copy(this.data, start, data, 0, count);
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            if (data == null)
            {
                return false;
            }
            int start = offsetSamples * channels;
            int count = Math.Max(0, Math.Min(data.Length, this.data.Length - start));
            Array.Copy(data, 0, this.data, start, count);
            return true;
        }
    }

    // Reads a local file (a path or a file:// URL) when created; any other URL fails, there being no network.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly byte[] data;

        public WWW(string url)
        {
            this.url = url;
            string path = url ?? string.Empty;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring("file://".Length);
            }
            if (path.Contains("://"))
            {
                error = "Cannot connect to destination host (the stand-in has no network)";
            }
            else if (!File.Exists(path))
            {
                error = "Couldn't open file " + path;
            }
            else
            {
                data = File.ReadAllBytes(path);
            }
        }

        public string url { get; private set; }

        public string error { get; private set; }

        public bool isDone
        {
            get { return true; }
        }

        public override bool keepWaiting
        {
            get { return false; }
        }

        public byte[] bytes
        {
            get { return data != null ? (byte[])data.Clone() : new byte[0]; }
        }

        public string text
        {
            get { return data != null ? Encoding.UTF8.GetString(data) : string.Empty; }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(8, 8);
                if (data != null)
                {
                    tex.LoadImage(data);
                }
                tex.name = Path.GetFileNameWithoutExtension(url ?? string.Empty);
                return tex;
            }
        }

        public void Dispose()
        {
        }
    }
}
