// Part of the stand-in for Unity's engine core (no Unity type of its own): builds the placeholder scene
// Resources/Scenes/<name>.json and the prefab templates Resources/<path>.prefab.json, read with System.Text.Json.
//   scene  = { "objects": [ OBJECT, ... ] }          prefab = OBJECT
//   OBJECT = { "name": "Engine", "active": false, "tag": "Player", "position": [x,y,z] (local),
//              "components": [ { "type": "Engine" }, { "type": "UnityEngine.UI.Toggle",
//                                "fields": { "group": "@Path/To/Obj:UnityEngine.UI.ToggleGroup" } } ],
//              "children": [ OBJECT, ... ] }
// Every key but "name" may be left out. A component type is a full type name. Field values go to fields, or to
// properties with a setter, converted to the member's type: numbers, bools, strings, enums by name, Vector2 as [x,y],
// Vector3 as [x,y,z], and arrays of those. A string starting with "@" is a reference by path from the scene's roots
// ("@A/B/C"), giving the GameObject, or for a Component-typed field that component; "@A/B:TypeName" picks the
// component of that full type name. Any other string for a UnityEngine.Object field is a Resources path
// (Resources.Load of the field's type). Objects are all created first, then fields are set, then (for a scene) the
// active objects are woken: Awake and OnEnable, then Start in the next frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine.StandIn
{
    internal static class SceneLoader
    {
        internal static void LoadScene(string sceneName)
        {
            string file = Path.Combine(Host.ResourcesPath, "Scenes", sceneName + ".json");
            List<GameObject> built;
            World.suspend++;
            try
            {
                // A scene name with no JSON file makes File.ReadAllText throw here, unlike Unity,
                // whose scene loading logs an error for a scene it cannot find instead of
                // throwing.
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    Builder builder = new Builder(false);
                    foreach (JsonElement obj in doc.RootElement.GetProperty("objects").EnumerateArray())
                    {
                        builder.Build(obj, null);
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
        internal static GameObject LoadPrefab(string file)
        {
            World.suspend++;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    Builder builder = new Builder(true);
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
            private readonly bool isPrefab;
            private readonly List<KeyValuePair<Component, JsonElement>> pending = new List<KeyValuePair<Component, JsonElement>>();
            public readonly List<GameObject> Roots = new List<GameObject>();

            public Builder(bool isPrefab)
            {
                this.isPrefab = isPrefab;
            }

            public GameObject Build(JsonElement obj, Transform parent)
            {
                GameObject go = new GameObject(GetString(obj, "name"));
                if (parent == null)
                {
                    if (isPrefab)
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
                string tag = GetString(obj, "tag");
                if (tag != null)
                {
                    go.m_Tag = tag;
                }
                if (obj.TryGetProperty("position", out value))
                {
                    go.m_Transform.localPosition = ToVector3(value);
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
                Type type = typeof(Object).Assembly.GetType(typeName);
                if (type == null)
                {
                    Debug.LogWarning("Scene object '" + go.name + "': no component type '" + typeName + "'.");
                    return;
                }
                // A component already added for a RequireComponent is taken, not added twice.
                Component c = go.GetComponent(type);
                if (c == null || listed.Contains(c))
                {
                    c = World.AddComponent(go, type, true);
                }
                listed.Add(c);
                JsonElement value;
                if (entry.TryGetProperty("fields", out value))
                {
                    pending.Add(new KeyValuePair<Component, JsonElement>(c, value.Clone()));
                }
            }

            public void ApplyFields()
            {
                foreach (KeyValuePair<Component, JsonElement> p in pending)
                {
                    foreach (JsonProperty field in p.Value.EnumerateObject())
                    {
                        SetMember(p.Key, field.Name, field.Value);
                    }
                }
            }

            /// <summary>
            /// Any instance field, public or private, and any property with a setter is matched by
            /// name and set, unlike Unity's serializer, which fills only public or [SerializeField]
            /// fields and never calls a property setter.
            /// </summary>
            private void SetMember(object target, string name, JsonElement value)
            {
                const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
                {
                    FieldInfo f = t.GetField(name, flags);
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
                if (type == typeof(string))
                {
                    result = el.GetString();
                    return true;
                }
                if (type == typeof(bool))
                {
                    result = el.GetBoolean();
                    return true;
                }
                if (type.IsEnum)
                {
                    try
                    {
                        result = Enum.Parse(type, el.GetString(), true);
                        return true;
                    }
                    catch (ArgumentException)
                    {
                        return false;
                    }
                }
                if (type.IsPrimitive)
                {
                    result = System.Convert.ChangeType(el.GetDouble(), type, CultureInfo.InvariantCulture);
                    return true;
                }
                if (type == typeof(Vector2))
                {
                    result = new Vector2(el[0].GetSingle(), el[1].GetSingle());
                    return true;
                }
                if (type == typeof(Vector3))
                {
                    result = ToVector3(el);
                    return true;
                }
                if (type.IsArray)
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
                if (typeof(Object).IsAssignableFrom(type))
                {
                    string s = el.GetString();
                    result = s.StartsWith("@") ? Resolve(s, type) : Resources.Load(s, type);
                    return result != null;
                }
                return false;
            }

            private static Vector3 ToVector3(JsonElement el)
            {
                return new Vector3(el[0].GetSingle(), el[1].GetSingle(), el[2].GetSingle());
            }

            // "@A/B/C" or "@A/B:TypeName": the object at that path, or its component of the field's (or the named) type.
            private Object Resolve(string reference, Type type)
            {
                string path = reference.Substring(1);
                int colon = path.LastIndexOf(':');
                if (colon >= 0)
                {
                    type = typeof(Object).Assembly.GetType(path.Substring(colon + 1));
                    path = path.Substring(0, colon);
                }
                GameObject go = FindPath(path);
                if (go == null)
                {
                    Debug.LogWarning("Scene: no object at " + reference + ".");
                    return null;
                }
                return type == typeof(GameObject) ? go : go.GetComponent(type);
            }

            // From the roots of the scene being built first, then from the others (those kept by DontDestroyOnLoad).
            private GameObject FindPath(string path)
            {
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
                return obj.TryGetProperty(key, out value) ? value.GetString() : null;
            }
        }
    }
}
