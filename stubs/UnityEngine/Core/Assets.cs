// Stand-in for Unity's asset types: TextAsset (the text of a Resources file), Texture/Texture2D (a size, no pixels),
// Sprite, Material (keeps the float and texture properties set on it), Mesh (vertex colours), AudioClip (real sample
// data, nothing is played) and WWW (reads a local file at once; there is no network). Resources.Load gives TextAssets,
// and blank Sprites, AudioClips and Materials named after the path.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public class Texture2D : Texture
    {
    }

    public sealed class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite sprite = new Sprite();
            sprite.name = texture != null ? texture.name : string.Empty;
            return sprite;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }
    }

    public sealed class Mesh : Object
    {
        private Color[] m_Colors = new Color[0];

        // One colour a vertex, or none.
        public Color[] colors
        {
            get { return (Color[])m_Colors.Clone(); }
        }

        public void SetColors(List<Color> inColors)
        {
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
            int start = offsetSamples * channels;
            Array.Copy(this.data, start, data, 0, Math.Max(0, Math.Min(data.Length, this.data.Length - start)));
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            Array.Copy(data, 0, this.data, start, Math.Max(0, Math.Min(data.Length, this.data.Length - start)));
            return true;
        }
    }

    // Reads a local file when created, so it is done at once. There is no network.
    public class WWW
    {
        private readonly string path;
        private readonly byte[] data;

        public WWW(string url)
        {
            path = url;
            if (File.Exists(path))
            {
                data = File.ReadAllBytes(path);
            }
            else
            {
                error = "Couldn't open file " + path;
            }
        }

        public string error { get; }

        // The stand-in holds no native resources; the read bytes go with the object.
        public void Dispose()
        {
        }

        // A texture of the size a PNG file gives in its header (the stand-in keeps no pixels).
        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D();
                tex.name = Path.GetFileNameWithoutExtension(path);
                if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
                {
                    tex.width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                    tex.height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                }
                return tex;
            }
        }
    }
}
