// Stand-in for Unity's UnityEngine.Resources: Load reads from the folder Host.ResourcesPath. A GameObject comes from
// <path>.prefab.json (one placeholder object, see UnityEngine.StandIn.SceneLoader) or, without that file, is a blank
// object named after the path's last segment; either is a template kept out of the scene until instantiated. A
// TextAsset is <path>.json, .txt or .bytes (null when none exists). Sprite, Texture2D, AudioClip (a minute of silence),
// Material and Mesh are blank placeholders named after the path. Other asset types are loaded by the loaders other stand-ins register with
// Host.RegisterAssetLoader. The same path and type give the same object each time.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        private static readonly List<KeyValuePair<Type, Func<string, Object>>> loaders = new List<KeyValuePair<Type, Func<string, Object>>>();

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null || systemTypeInstance == null)
            {
                return null;
            }
            string key = systemTypeInstance.FullName + "|" + path;
            Object cached;
            if (cache.TryGetValue(key, out cached) && cached)
            {
                return cached;
            }
            Object loaded = LoadUncached(path, systemTypeInstance);
            if (loaded != null)
            {
                cache[key] = loaded;
            }
            return loaded;
        }

        internal static string FilePath(string path, string extension)
        {
            return Path.Combine(Host.ResourcesPath, path.Replace('/', Path.DirectorySeparatorChar) + extension);
        }

        private static string LastSegment(string path)
        {
            int slash = path.LastIndexOf('/');
            return slash < 0 ? path : path.Substring(slash + 1);
        }

        private static Object LoadUncached(string path, Type type)
        {
            string name = LastSegment(path);
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                string prefab = FilePath(path, ".prefab.json");
                if (File.Exists(prefab))
                {
                    return SceneLoader.LoadPrefab(prefab, name);
                }
                if (type == typeof(GameObject))
                {
                    return SceneLoader.BlankTemplate(name);
                }
                return LoadText(path);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = Load<GameObject>(path);
                return go != null ? go.GetComponent(type) : null;
            }
            if (type == typeof(TextAsset))
            {
                return LoadText(path);
            }
            foreach (KeyValuePair<Type, Func<string, Object>> loader in loaders)
            {
                if (loader.Key.IsAssignableFrom(type))
                {
                    Object asset = loader.Value(path);
                    return type.IsInstanceOfType(asset) ? asset : null;
                }
            }
            Object placeholder = Placeholder(path, type);
            if (placeholder != null)
            {
                placeholder.name = name;
            }
            return placeholder;
        }

        private static Object Placeholder(string path, Type type)
        {
            if (type == typeof(Sprite))
            {
                Texture2D texture = LoadTexture(path);
                return Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
            if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                return LoadTexture(path);
            }
            if (type == typeof(AudioClip))
            {
                return AudioClip.Create(LastSegment(path), 60 * 1000, 1, 1000, false);
            }
            if (type == typeof(Material))
            {
                return new Material();
            }
            if (type == typeof(Mesh))
            {
                return new Mesh();
            }
            return null;
        }

        // A texture of the size of <path>.png when that file exists, else 1x1.
        private static Texture2D LoadTexture(string path)
        {
            Texture2D texture = new Texture2D(1, 1);
            string file = FilePath(path, ".png");
            if (File.Exists(file))
            {
                texture.LoadImage(File.ReadAllBytes(file));
            }
            texture.name = LastSegment(path);
            return texture;
        }

        private static TextAsset LoadText(string path)
        {
            foreach (string extension in new[] { ".json", ".txt", ".bytes" })
            {
                string file = FilePath(path, extension);
                if (File.Exists(file))
                {
                    TextAsset asset = new TextAsset(File.ReadAllBytes(file));
                    asset.name = LastSegment(path);
                    return asset;
                }
            }
            return null;
        }

        internal static void RegisterLoader(Type baseType, Func<string, Object> loader)
        {
            for (int i = 0; i < loaders.Count; i++)
            {
                if (loaders[i].Key == baseType)
                {
                    loaders[i] = new KeyValuePair<Type, Func<string, Object>>(baseType, loader);
                    return;
                }
            }
            loaders.Add(new KeyValuePair<Type, Func<string, Object>>(baseType, loader));
        }

        internal static void ClearCache()
        {
            foreach (Object asset in cache.Values)
            {
                World.DestroyNow(asset);
            }
            cache.Clear();
        }
    }
}
