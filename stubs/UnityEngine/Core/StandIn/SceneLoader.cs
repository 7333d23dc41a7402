// Part of the stand-in for Unity's engine core (no Unity type of its own): builds the placeholder scene
// Resources/Scenes/<name>.json and the prefab templates Resources/<path>.prefab.json, read with System.Text.Json.
//   scene  = { "objects": [ OBJECT, ... ] }          prefab = OBJECT
//   OBJECT = { "name": "Engine", "active": true, "layer": 0 (or a layer name), "tag": "Untagged",
//              "position": [x,y,z], "rotation": [x,y,z] (Euler degrees), "scale": [x,y,z]   (all local),
//              "components": [ { "type": "Engine" }, { "type": "UnityEngine.UI.Text", "enabled": false,
//                                "fields": { "text": "Hello", "count": 3, "target": "@Path/To/Obj:Text" } } ],
//              "children": [ OBJECT, ... ] }
// Every key but "name" may be left out. A component type is a full or simple type name found in the loaded
// assemblies. Field values go to public or [SerializeField] fields, or to properties with a setter, converted to the
// member's type: numbers, bools, strings, enums by name, Vector2/3/4, Quaternion (Euler [x,y,z] or [x,y,z,w]) and
// Color ([r,g,b(,a)] or "#RRGGBB") as arrays, arrays and Lists of those, a JSON object for a plain or [Serializable]
// class (its members set the same way). A string starting with "@" is a reference by path ("@A/B/C": from the scene's
// roots; in a prefab from its root, "@" alone being the root itself), giving the GameObject, its Transform, or for a
// Component-typed field that component; "@A/B:TypeName" picks the component of that type name. Any other string for a
// UnityEngine.Object field is a Resources path (Resources.Load of the field's type). Objects are all created first, then
// fields are set, then (for a scene) the active objects are woken: Awake and OnEnable, then Start in the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine.StandIn
{
    internal static class SceneLoader
    {
        private static readonly JsonDocumentOptions options = new JsonDocumentOptions
        {
            AllowTrailingCommas = true,
            CommentHandling = JsonCommentHandling.Skip
        };

        internal static void LoadScene(string sceneName)
        {
            string file = Path.Combine(Host.ResourcesPath, "Scenes", sceneName + ".json");
            if (!File.Exists(file))
            {
                Debug.LogWarning("Scene '" + sceneName + "' not found at " + file + "; the scene is empty.");
                return;
            }
            List<GameObject> built;
            World.suspend++;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), options))
                {
                    Builder builder = new Builder(null);
                    JsonElement objects;
                    if (doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("objects", out objects))
                    {
                        foreach (JsonElement obj in objects.EnumerateArray())
                        {
                            builder.Build(obj, null);
                        }
                    }
                    builder.ApplyFields();
                    built = builder.Roots;
                }
            }
            finally
            {
                World.suspend--;
            }
            World.WakeAll(built);
        }

        // A prefab template: built, its fields set, and kept out of the scene.
        internal static GameObject LoadPrefab(string file, string name)
        {
            World.suspend++;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), options))
                {
                    Builder builder = new Builder(name);
                    GameObject root = builder.Build(doc.RootElement, null);
                    builder.ApplyFields();
                    return root;
                }
            }
            finally
            {
                World.suspend--;
            }
        }

        internal static GameObject BlankTemplate(string name)
        {
            GameObject go = new GameObject(name);
            World.MakeAsset(go);
            return go;
        }

        private sealed class Builder
        {
            private readonly string prefabName;
            private readonly List<KeyValuePair<Component, JsonElement>> pending = new List<KeyValuePair<Component, JsonElement>>();
            public readonly List<GameObject> Roots = new List<GameObject>();

            public Builder(string prefabName)
            {
                this.prefabName = prefabName;
            }

            private bool IsPrefab
            {
                get { return prefabName != null; }
            }

            public GameObject Build(JsonElement obj, Transform parent)
            {
                string name = GetString(obj, "name") ?? (parent == null && IsPrefab ? prefabName : "GameObject");
                GameObject go = new GameObject(name);
                if (parent == null)
                {
                    if (IsPrefab)
                    {
                        World.MakeAsset(go);
                    }
                    Roots.Add(go);
                }
                else
                {
                    go.m_Transform.SetParent(parent, false);
                }
                JsonElement value;
                if (obj.TryGetProperty("active", out value) && value.ValueKind == JsonValueKind.False)
                {
                    go.m_ActiveSelf = false;
                }
                if (obj.TryGetProperty("layer", out value))
                {
                    go.layer = value.ValueKind == JsonValueKind.Number ? value.GetInt32() : Math.Max(0, LayerMask.NameToLayer(value.GetString()));
                }
                string tag = GetString(obj, "tag");
                if (tag != null)
                {
                    go.tag = tag;
                }
                object v;
                if (obj.TryGetProperty("position", out value) && Convert(value, typeof(Vector3), out v))
                {
                    go.m_Transform.localPosition = (Vector3)v;
                }
                if (obj.TryGetProperty("rotation", out value) && Convert(value, typeof(Quaternion), out v))
                {
                    go.m_Transform.localRotation = (Quaternion)v;
                }
                if (obj.TryGetProperty("scale", out value) && Convert(value, typeof(Vector3), out v))
                {
                    go.m_Transform.localScale = (Vector3)v;
                }
                if (obj.TryGetProperty("components", out value))
                {
                    HashSet<Component> listed = new HashSet<Component>();
                    foreach (JsonElement entry in value.EnumerateArray())
                    {
                        AddComponent(go, entry, listed);
                    }
                }
                if (obj.TryGetProperty("children", out value))
                {
                    foreach (JsonElement child in value.EnumerateArray())
                    {
                        Build(child, go.m_Transform);
                    }
                }
                return go;
            }

            private void AddComponent(GameObject go, JsonElement entry, HashSet<Component> listed)
            {
                string typeName = GetString(entry, "type");
                Type type = TypeFinder.Find(typeName);
                if (type == null || !typeof(Component).IsAssignableFrom(type))
                {
                    Debug.LogWarning("Scene object '" + go.name + "': no component type '" + typeName + "'.");
                    return;
                }
                // A component already added for a RequireComponent (or the Transform) is taken, not added twice.
                Component c = go.GetComponent(type);
                if (c == null || listed.Contains(c) || (c.GetType() != type && !(c is Transform)))
                {
                    c = World.AddComponent(go, type, true);
                }
                if (c == null)
                {
                    return;
                }
                listed.Add(c);
                JsonElement value;
                Behaviour b = c as Behaviour;
                if (b != null && entry.TryGetProperty("enabled", out value) && value.ValueKind == JsonValueKind.False)
                {
                    b.m_Enabled = false;
                }
                if (entry.TryGetProperty("fields", out value) && value.ValueKind == JsonValueKind.Object)
                {
                    pending.Add(new KeyValuePair<Component, JsonElement>(c, value.Clone()));
                }
            }

            public void ApplyFields()
            {
                foreach (KeyValuePair<Component, JsonElement> p in pending)
                {
                    SetMembers(p.Key, p.Value, true);
                }
            }

            private void SetMembers(object target, JsonElement fields, bool serializedOnly)
            {
                foreach (JsonProperty field in fields.EnumerateObject())
                {
                    SetMember(target, field.Name, field.Value, serializedOnly);
                }
            }

            private void SetMember(object target, string name, JsonElement value, bool serializedOnly)
            {
                const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
                {
                    FieldInfo f = t.GetField(name, flags);
                    if (f != null && serializedOnly && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
                    {
                        Debug.LogWarning("Scene: " + target.GetType().Name + "." + name + " is neither public nor [SerializeField].");
                        return;
                    }
                    if (f != null)
                    {
                        object v;
                        if (Convert(value, f.FieldType, out v))
                        {
                            f.SetValue(target, v);
                        }
                        else
                        {
                            Warn(target, name, value);
                        }
                        return;
                    }
                    PropertyInfo p = t.GetProperty(name, flags);
                    if (p != null && p.GetIndexParameters().Length == 0 && p.SetMethod != null)
                    {
                        object v;
                        if (Convert(value, p.PropertyType, out v))
                        {
                            p.SetValue(target, v);
                        }
                        else
                        {
                            Warn(target, name, value);
                        }
                        return;
                    }
                }
                Debug.LogWarning("Scene: " + target.GetType().Name + " has no settable field or property '" + name + "'.");
            }

            private static void Warn(object target, string name, JsonElement value)
            {
                Debug.LogWarning("Scene: cannot set " + target.GetType().Name + "." + name + " to " + value.GetRawText() + ".");
            }

            private bool Convert(JsonElement el, Type type, out object result)
            {
                result = null;
                if (el.ValueKind == JsonValueKind.Null)
                {
                    return !type.IsValueType;
                }
                if (type == typeof(string))
                {
                    result = el.ValueKind == JsonValueKind.String ? el.GetString() : el.GetRawText();
                    return true;
                }
                if (type == typeof(bool))
                {
                    if (el.ValueKind == JsonValueKind.True || el.ValueKind == JsonValueKind.False)
                    {
                        result = el.GetBoolean();
                        return true;
                    }
                    return false;
                }
                if (type.IsEnum)
                {
                    try
                    {
                        result = el.ValueKind == JsonValueKind.Number ? Enum.ToObject(type, el.GetInt64()) : Enum.Parse(type, el.GetString(), true);
                        return true;
                    }
                    catch (ArgumentException)
                    {
                        return false;
                    }
                }
                if (type.IsPrimitive || type == typeof(decimal))
                {
                    double d;
                    if (el.ValueKind == JsonValueKind.Number)
                    {
                        d = el.GetDouble();
                    }
                    else if (el.ValueKind != JsonValueKind.String || !double.TryParse(el.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    {
                        return false;
                    }
                    result = System.Convert.ChangeType(d, type, CultureInfo.InvariantCulture);
                    return true;
                }
                if (el.ValueKind == JsonValueKind.Array && IsMathType(type))
                {
                    return ConvertMath(el, type, out result);
                }
                if (type == typeof(Color) && el.ValueKind == JsonValueKind.String)
                {
                    Color c;
                    bool ok = ColorUtility.TryParseHtmlString(el.GetString(), out c);
                    result = c;
                    return ok;
                }
                if (type.IsArray && el.ValueKind == JsonValueKind.Array)
                {
                    Type elementType = type.GetElementType();
                    Array array = Array.CreateInstance(elementType, el.GetArrayLength());
                    int i = 0;
                    foreach (JsonElement item in el.EnumerateArray())
                    {
                        object v;
                        if (!Convert(item, elementType, out v))
                        {
                            return false;
                        }
                        array.SetValue(v, i++);
                    }
                    result = array;
                    return true;
                }
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && el.ValueKind == JsonValueKind.Array)
                {
                    Type elementType = type.GetGenericArguments()[0];
                    IList list = (IList)Activator.CreateInstance(type);
                    foreach (JsonElement item in el.EnumerateArray())
                    {
                        object v;
                        if (!Convert(item, elementType, out v))
                        {
                            return false;
                        }
                        list.Add(v);
                    }
                    result = list;
                    return true;
                }
                if (typeof(Object).IsAssignableFrom(type) && el.ValueKind == JsonValueKind.String)
                {
                    string s = el.GetString();
                    result = s.StartsWith("@") ? Resolve(s, type) : LoadAsset(s, type);
                    return result != null;
                }
                if (el.ValueKind == JsonValueKind.Object && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject) && !type.IsAbstract && !type.IsInterface)
                {
                    object instance = type.IsValueType ? Activator.CreateInstance(type) : Activator.CreateInstance(type, true);
                    SetMembers(instance, el, false);
                    result = instance;
                    return true;
                }
                return false;
            }

            private static bool IsMathType(Type type)
            {
                return type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Vector4) || type == typeof(Quaternion)
                    || type == typeof(Color) || type == typeof(Rect);
            }

            private static bool ConvertMath(JsonElement el, Type type, out object result)
            {
                result = null;
                List<float> n = new List<float>();
                foreach (JsonElement item in el.EnumerateArray())
                {
                    if (item.ValueKind != JsonValueKind.Number)
                    {
                        return false;
                    }
                    n.Add(item.GetSingle());
                }
                float x = n.Count > 0 ? n[0] : 0f;
                float y = n.Count > 1 ? n[1] : 0f;
                float z = n.Count > 2 ? n[2] : 0f;
                float w = n.Count > 3 ? n[3] : 0f;
                if (type == typeof(Vector2))
                {
                    result = new Vector2(x, y);
                }
                else if (type == typeof(Vector3))
                {
                    result = new Vector3(x, y, z);
                }
                else if (type == typeof(Vector4))
                {
                    result = new Vector4(x, y, z, w);
                }
                else if (type == typeof(Quaternion))
                {
                    result = n.Count >= 4 ? new Quaternion(x, y, z, w).normalized : Quaternion.Euler(x, y, z);
                }
                else if (type == typeof(Color))
                {
                    result = new Color(x, y, z, n.Count > 3 ? w : 1f);
                }
                else
                {
                    result = new Rect(x, y, z, w);
                }
                return true;
            }

            private static Object LoadAsset(string path, Type type)
            {
                if (typeof(Component).IsAssignableFrom(type))
                {
                    GameObject go = Resources.Load<GameObject>(path);
                    return go != null ? go.GetComponent(type) : null;
                }
                return Resources.Load(path, type);
            }

            // "@A/B/C" or "@A/B:TypeName": the object at that path, or its component of the field's (or the named) type.
            private Object Resolve(string reference, Type type)
            {
                string path = reference.Substring(1);
                string componentName = null;
                int colon = path.LastIndexOf(':');
                if (colon >= 0)
                {
                    componentName = path.Substring(colon + 1);
                    path = path.Substring(0, colon);
                }
                GameObject go = FindPath(path);
                if (go == null)
                {
                    Debug.LogWarning("Scene: no object at " + reference + ".");
                    return null;
                }
                if (componentName != null)
                {
                    foreach (Component c in go.m_Components)
                    {
                        if ((c.GetType().Name == componentName || c.GetType().FullName == componentName) && type.IsInstanceOfType(c))
                        {
                            return c;
                        }
                    }
                    Type named = TypeFinder.Find(componentName);
                    Component found = named != null ? go.GetComponent(named) : null;
                    return found != null && type.IsInstanceOfType(found) ? found : null;
                }
                if (type.IsInstanceOfType(go))
                {
                    return go;
                }
                return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
            }

            private GameObject FindPath(string path)
            {
                path = path.Trim('/');
                if (IsPrefab)
                {
                    GameObject root = Roots[0];
                    if (path.Length == 0 || path == ".")
                    {
                        return root;
                    }
                    Transform t = root.m_Transform.Find(path);
                    if (t == null && (path == root.name || path.StartsWith(root.name + "/")))
                    {
                        t = path == root.name ? root.m_Transform : root.m_Transform.Find(path.Substring(root.name.Length + 1));
                    }
                    return t != null ? t.m_GameObject : null;
                }
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? string.Empty : path.Substring(slash + 1);
                List<GameObject> candidates = new List<GameObject>(Roots);
                candidates.AddRange(World.Roots);
                foreach (GameObject root in candidates)
                {
                    if (root.name != first || root.m_Destroyed)
                    {
                        continue;
                    }
                    Transform t = rest.Length == 0 ? root.m_Transform : root.m_Transform.Find(rest);
                    if (t != null)
                    {
                        return t.m_GameObject;
                    }
                }
                return null;
            }

            private static string GetString(JsonElement obj, string key)
            {
                JsonElement value;
                return obj.ValueKind == JsonValueKind.Object && obj.TryGetProperty(key, out value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
            }
        }
    }

    // Finds a type by full or simple name in the loaded assemblies, components first, the game's assembly first.
    internal static class TypeFinder
    {
        private static readonly Dictionary<string, Type> cache = new Dictionary<string, Type>();

        internal static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Type type;
            if (cache.TryGetValue(name, out type))
            {
                return type;
            }
            List<System.Reflection.Assembly> assemblies = new List<System.Reflection.Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            assemblies.Remove(typeof(Object).Assembly);
            assemblies.Insert(0, typeof(Object).Assembly);
            foreach (System.Reflection.Assembly assembly in assemblies)
            {
                type = assembly.GetType(name, false);
                if (type != null)
                {
                    cache[name] = type;
                    return type;
                }
            }
            Type fallback = null;
            foreach (System.Reflection.Assembly assembly in assemblies)
            {
                string assemblyName = assembly.GetName().Name ?? string.Empty;
                if (assembly.IsDynamic || assemblyName.StartsWith("System") || assemblyName.StartsWith("Microsoft") || assemblyName == "netstandard" || assemblyName == "mscorlib")
                {
                    continue;
                }
                foreach (Type t in LoadableTypes(assembly))
                {
                    if (t.Name != name)
                    {
                        continue;
                    }
                    if (typeof(Component).IsAssignableFrom(t))
                    {
                        cache[name] = t;
                        return t;
                    }
                    fallback = fallback ?? t;
                }
            }
            if (fallback != null)
            {
                cache[name] = fallback;
            }
            return fallback;
        }

        private static Type[] LoadableTypes(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return Array.FindAll(e.Types, t => t != null);
            }
        }
    }
}
