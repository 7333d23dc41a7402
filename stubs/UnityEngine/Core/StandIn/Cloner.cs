// Part of the stand-in for Unity's engine core (no Unity type of its own): Object.Instantiate. A GameObject (or a
// Component's GameObject) is cloned with its children and components; the fields the components declare are copied,
// and references to objects inside the cloned hierarchy point to their clones (other values are copied as they are;
// the objects the game clones are prefab templates and blank scene objects, whose components are the engine's own).
// The clone is placed, then woken like a new object. Other objects (ScriptableObjects) are copied by
// Object.CloneObject.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Cloner
    {
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Placed at position and rotation (when place), else where the original is in the world; then put under parent
        // keeping its world position.
        internal static Object Instantiate(Object original, Transform parent, bool place, Vector3 position, Quaternion rotation)
        {
            GameObject go = original as GameObject;
            Component component = original as Component;
            if (go == null && component == null)
            {
                Object copy = original.CloneForInstantiate();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = go ?? component.m_GameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone;
            World.suspend++;
            try
            {
                clone = CloneTree(source, map, pairs);
                clone.name = source.name + "(Clone)";
                foreach (KeyValuePair<Component, Component> pair in pairs)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
                if (place)
                {
                    clone.m_Transform.position = position;
                    clone.m_Transform.rotation = rotation;
                }
                else if (source.m_Transform.m_Parent != null)
                {
                    clone.m_Transform.position = source.m_Transform.position;
                    clone.m_Transform.rotation = source.m_Transform.rotation;
                }
                if (parent != null)
                {
                    clone.m_Transform.SetParent(parent, true);
                }
            }
            finally
            {
                World.suspend--;
            }
            World.RefreshTree(clone);
            return go != null ? clone : (Object)map[component];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject clone = new GameObject(source.name);
            clone.layer = source.layer;
            clone.m_Tag = source.m_Tag;
            clone.m_ActiveSelf = source.m_ActiveSelf;
            Transform st = source.m_Transform;
            if (st.GetType() != typeof(Transform))
            {
                World.AddComponent(clone, st.GetType(), false);
            }
            Transform ct = clone.m_Transform;
            ct.m_LocalPosition = st.m_LocalPosition;
            ct.m_LocalRotation = st.m_LocalRotation;
            ct.m_LocalScale = st.m_LocalScale;
            map[source] = clone;
            map[st] = ct;
            pairs.Add(new KeyValuePair<Component, Component>(st, ct));
            foreach (Component c in source.m_Components.ToArray())
            {
                if (c is Transform || c.m_Destroyed)
                {
                    continue;
                }
                Component copy = World.AddComponent(clone, c.GetType(), false);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in st.m_Children.ToArray())
            {
                GameObject childClone = CloneTree(child.m_GameObject, map, pairs);
                childClone.m_Transform.SetParent(ct, false);
            }
            return clone;
        }

        private static bool IsBaseType(System.Type type)
        {
            return type == typeof(Object) || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)
                || type == typeof(Transform);
        }

        private static void CopyFields(Component source, Component target, Dictionary<object, object> map)
        {
            Behaviour b = source as Behaviour;
            if (b != null)
            {
                ((Behaviour)target).m_Enabled = b.m_Enabled;
            }
            for (System.Type t = source.GetType(); !IsBaseType(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    object value = f.GetValue(source);
                    object mapped;
                    f.SetValue(target, value != null && map.TryGetValue(value, out mapped) ? mapped : value);
                }
            }
        }
    }
}
