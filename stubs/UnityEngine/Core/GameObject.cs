// Stand-in for Unity's UnityEngine.GameObject: a named object in the scene with a Transform, a list of components, an
// active flag, a layer and a tag. Adding a component to an active object wakes it at once (Awake, OnEnable), as
// SetActive does for the whole hierarchy below it; Find looks up active objects by name or by path from a root.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;
        internal bool m_DontDestroyOnLoad;
        internal bool m_Destroying;
        internal string m_Tag = "Untagged";

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = (Transform)World.CreateComponent(typeof(Transform), this);
            m_Components.Add(m_Transform);
            World.AddRoot(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public int layer { get; set; }

        public bool CompareTag(string tag)
        {
            return m_Tag == tag;
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroying || m_Destroyed)
                {
                    return false;
                }
                Transform parent = m_Transform.m_Parent;
                return m_ActiveSelf && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed)
            {
                return;
            }
            m_ActiveSelf = value;
            World.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            return World.AddComponent(this, componentType, true);
        }

        public T GetComponent<T>()
        {
            Component c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)(object)c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && c is T)
                {
                    result.Add((T)(object)c);
                }
            }
            return result.ToArray();
        }

        // Depth first through this object and its children; only active objects.
        public T[] GetComponentsInChildren<T>()
        {
            List<T> result = new List<T>();
            CollectInChildren(result);
            return result.ToArray();
        }

        private void CollectInChildren<T>(List<T> result)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && c is T)
                {
                    result.Add((T)(object)c);
                }
            }
            foreach (Transform child in m_Transform.m_Children)
            {
                child.gameObject.CollectInChildren(result);
            }
        }

        // This object, then its parents up to the root; only active objects.
        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (t.gameObject.activeInHierarchy)
                {
                    T c = t.gameObject.GetComponent<T>();
                    if (c != null)
                    {
                        return c;
                    }
                }
            }
            return default(T);
        }

        // An active object by name, or by path ("Root/Child/Leaf", each step a child's name) when the name has a '/'.
        public static GameObject Find(string name)
        {
            return World.FindGameObject(name);
        }
    }
}
