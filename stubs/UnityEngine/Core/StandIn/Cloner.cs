// Part of the stand-in for Unity's engine core (no Unity type of its own): Object.Instantiate. A GameObject (or a
// Component's GameObject) is cloned with its children and components; field values are copied and references to
// objects inside the cloned hierarchy point to their clones. As Unity serializes, a game component copies its public
// and [SerializeField] fields of serializable types (others keep their initial values); the engine's own stand-in
// components (namespace UnityEngine...) copy every field not marked [NonSerialized]. Lists, arrays and serializable
// classes are copied deeply. The clone is placed, then woken like a new object. Other objects (ScriptableObjects,
// assets) are copied by Object.CloneObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine.StandIn
{
    internal static class Cloner
    {
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, bool place, Vector3 position, Quaternion rotation)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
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
                else if (source.m_Transform.m_Parent != null && (parent == null || worldPositionStays))
                {
                    clone.m_Transform.position = source.m_Transform.position;
                    clone.m_Transform.rotation = source.m_Transform.rotation;
                }
                if (parent != null)
                {
                    clone.m_Transform.SetParent(parent, worldPositionStays);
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
            clone.tag = source.tag;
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

        private static bool IsEngineType(Type type)
        {
            return type.Namespace != null && (type.Namespace == "UnityEngine" || type.Namespace.StartsWith("UnityEngine."));
        }

        private static bool IsBaseType(Type type)
        {
            return type == typeof(Object) || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)
                || type == typeof(Transform) || type == typeof(ScriptableObject) || type == typeof(object);
        }

        private static void CopyFields(Component source, Component target, Dictionary<object, object> map)
        {
            Behaviour b = source as Behaviour;
            if (b != null)
            {
                ((Behaviour)target).m_Enabled = b.m_Enabled;
            }
            for (Type t = source.GetType(); t != null && !IsBaseType(t); t = t.BaseType)
            {
                CopyDeclaredFields(t, source, target, map, IsEngineType(t));
            }
        }

        private static void CopyDeclaredFields(Type type, object source, object target, Dictionary<object, object> map, bool engine)
        {
            foreach (FieldInfo f in type.GetFields(Declared))
            {
                if (f.IsDefined(typeof(NonSerializedAttribute), false) || (!engine && !IsSerialized(type, f)))
                {
                    continue;
                }
                object value;
                if (CloneValue(f.GetValue(source), map, engine, out value))
                {
                    f.SetValue(target, value);
                }
            }
        }

        // Unity's rule: public (not readonly) or [SerializeField] fields; an auto-property marked [SerializeField] too.
        private static bool IsSerialized(Type type, FieldInfo f)
        {
            if (f.IsDefined(typeof(SerializeField), false))
            {
                return true;
            }
            if (f.Name.StartsWith("<") && f.Name.EndsWith(">k__BackingField"))
            {
                PropertyInfo p = type.GetProperty(f.Name.Substring(1, f.Name.IndexOf('>') - 1), Declared);
                return p != null && p.IsDefined(typeof(SerializeField), false);
            }
            return f.IsPublic && !f.IsInitOnly;
        }

        private static bool IsSerializableClass(Type type)
        {
            return !type.IsAbstract && type.Assembly != typeof(object).Assembly && (type.IsDefined(typeof(SerializableAttribute), false) || IsEngineType(type));
        }

        // A copy of value for the clone: references into the cloned hierarchy are remapped, collections and serializable
        // classes copied deeply. False when a game component's field of this kind is not serialized by Unity.
        private static bool CloneValue(object value, Dictionary<object, object> map, bool engine, out object result)
        {
            result = value;
            if (value == null)
            {
                return true;
            }
            if (value is Object)
            {
                object mapped;
                if (map.TryGetValue(value, out mapped))
                {
                    result = mapped;
                }
                return true;
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || type.IsValueType || value is string)
            {
                return true;
            }
            if (value is Delegate)
            {
                return engine;
            }
            object done;
            if (map.TryGetValue(value, out done))
            {
                result = done;
                return true;
            }
            if (type.IsArray)
            {
                Array array = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                map[value] = copy;
                for (int i = 0; i < array.Length; i++)
                {
                    object item;
                    if (CloneValue(array.GetValue(i), map, engine, out item))
                    {
                        copy.SetValue(item, i);
                    }
                }
                result = copy;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                map[value] = list;
                foreach (object element in (IList)value)
                {
                    object item;
                    if (CloneValue(element, map, engine, out item))
                    {
                        list.Add(item);
                    }
                }
                result = list;
                return true;
            }
            if (!engine && !IsSerializableClass(type))
            {
                return false;
            }
            if (value is IDictionary && type.GetConstructor(Type.EmptyTypes) != null)
            {
                IDictionary dictionary = (IDictionary)Activator.CreateInstance(type);
                map[value] = dictionary;
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    object key;
                    object item;
                    if (CloneValue(entry.Key, map, engine, out key) && CloneValue(entry.Value, map, engine, out item))
                    {
                        dictionary[key] = item;
                    }
                }
                result = dictionary;
                return true;
            }
            if (!IsSerializableClass(type))
            {
                return true;
            }
            object instance = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : RuntimeHelpers.GetUninitializedObject(type);
            map[value] = instance;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                CopyDeclaredFields(t, value, instance, map, engine || IsEngineType(t));
            }
            result = instance;
            return true;
        }
    }
}
