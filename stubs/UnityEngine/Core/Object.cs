// Stand-in for Unity's UnityEngine.Object: the base of every engine object. It has a name and an instance id, and
// Unity's null semantics: once destroyed an object compares equal to null and converts to false, though the C#
// reference remains. The static Destroy/DestroyImmediate/DontDestroyOnLoad/Instantiate/FindObjectOfType(s) work on the
// stand-in's scene (UnityEngine.StandIn.World): Destroy takes effect at the end of the frame, Instantiate clones.
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Object
    {
        private static int nextInstanceId;

        private int m_InstanceID;
        private string m_Name;
        internal bool m_Destroyed;

        public Object()
        {
            m_InstanceID = ++nextInstanceId;
        }

        public string name
        {
            get { return GetObjectName(); }
            set { SetObjectName(value); }
        }

        internal virtual string GetObjectName()
        {
            return m_Name;
        }

        internal virtual void SetObjectName(string value)
        {
            m_Name = value;
        }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        // The copy Instantiate makes of an object that is neither a GameObject nor a Component (a ScriptableObject or an
        // asset): by default a shallow copy with a new instance id. Stand-ins whose assets hold state override it.
        protected virtual Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = ++nextInstanceId;
            copy.m_Destroyed = false;
            return copy;
        }

        internal Object CloneForInstantiate()
        {
            return CloneObject();
        }

        public override string ToString()
        {
            return (name ?? string.Empty) + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return CompareObjects(this, (Object)other);
        }

        public override int GetHashCode()
        {
            return m_InstanceID;
        }

        private static bool CompareObjects(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.m_Destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_Destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y)
        {
            return CompareObjects(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !CompareObjects(x, y);
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.m_Destroyed;
        }

        // Destroys obj at the end of the current frame (or of the next one, when called between frames).
        public static void Destroy(Object obj)
        {
            World.Destroy(obj, 0f);
        }

        // Destroys obj once t seconds of game time have passed.
        public static void Destroy(Object obj, float t)
        {
            World.Destroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            World.DestroyNow(obj);
        }

        // Keeps the object's root GameObject when another scene is loaded.
        public static void DontDestroyOnLoad(Object target)
        {
            World.DontDestroyOnLoad((GameObject)target);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Instantiate(original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Instantiate(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Cloner.Instantiate(original, parent, true, position, rotation);
        }

        // The first component of that type on an active object of the scene, or null.
        public static T FindObjectOfType<T>() where T : Object
        {
            List<Object> found = World.FindObjects(typeof(T), true);
            return found.Count > 0 ? (T)found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<Object> found = World.FindObjects(typeof(T), false);
            T[] result = new T[found.Count];
            for (int i = 0; i < found.Count; i++)
            {
                result[i] = (T)found[i];
            }
            return result;
        }
    }
}
