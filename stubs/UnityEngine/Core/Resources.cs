// Stand-in for Unity's UnityEngine.Resources: Load reads from the folder Host.ResourcesPath. A GameObject comes from
// <path>.prefab.json (one placeholder object, see UnityEngine.StandIn.SceneLoader) or, without that file, is a blank
// object named after the path's last segment; either is a template kept out of the scene until instantiated. A
// TextAsset is <path>.json (null when none exists). Sprite, AudioClip (a minute of silence) and Material are blank
// placeholders named after the path. Other asset types are loaded by the loaders other stand-ins register with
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

        public static Object Load(string path, Type systemTypeInstance)
        {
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

        private static Object LoadUncached(string path, Type type)
        {
            int slash = path.LastIndexOf('/');
            string name = slash < 0 ? path : path.Substring(slash + 1);
            string file = Path.Combine(Host.ResourcesPath, path.Replace('/', Path.DirectorySeparatorChar));
            if (type == typeof(GameObject))
            {
                return File.Exists(file + ".prefab.json") ? SceneLoader.LoadPrefab(file + ".prefab.json") : SceneLoader.BlankTemplate(name);
            }
            if (type == typeof(TextAsset))
            {
                if (!File.Exists(file + ".json"))
                {
                    return null;
                }
                TextAsset asset = new TextAsset(File.ReadAllText(file + ".json"));
                asset.name = name;
                return asset;
            }
            foreach (KeyValuePair<Type, Func<string, Object>> loader in loaders)
            {
                if (loader.Key.IsAssignableFrom(type))
                {
                    Object asset = loader.Value(path);
                    return type.IsInstanceOfType(asset) ? asset : null;
                }
            }
            Object placeholder = null;
            if (type == typeof(Sprite))
            {
                placeholder = new Sprite();
            }
            else if (type == typeof(AudioClip))
            {
                placeholder = AudioClip.Create(name, 60 * 1000, 1, 1000, false);
            }
            else if (type == typeof(Material))
            {
                placeholder = new Material();
            }
            if (placeholder != null)
            {
                placeholder.name = name;
            }
            return placeholder;
        }

        internal static void RegisterLoader(Type baseType, Func<string, Object> loader)
        {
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
