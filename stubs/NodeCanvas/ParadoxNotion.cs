// Stand-in for the ParadoxNotion support library shared by NodeCanvas and FlowCanvas: the design
// and serialization attributes the game's tasks and nodes carry (read by nothing, so they keep
// nothing), the operation helpers SetOtherVariable<T> uses, and MonoManager, the hidden object
// that runs graph coroutines.
using System;
using UnityEngine;

namespace ParadoxNotion
{
    public enum OperationMethod
    {
        Set,
        Add,
        Subtract,
        Multiply,
        Divide
    }

    public static class OperationTools
    {
        public static string GetOperationString(this OperationMethod om)
        {
            switch (om)
            {
                case OperationMethod.Add: return " += ";
                case OperationMethod.Subtract: return " -= ";
                case OperationMethod.Multiply: return " *= ";
                case OperationMethod.Divide: return " /= ";
                default: return " = ";
            }
        }

        public static float Operate(this float a, float b, OperationMethod om)
        {
            switch (om)
            {
                case OperationMethod.Add: return a + b;
                case OperationMethod.Subtract: return a - b;
                case OperationMethod.Multiply: return a * b;
                case OperationMethod.Divide: return b != 0 ? a / b : a;
                default: return b;
            }
        }

        public static int Operate(this int a, int b, OperationMethod om)
        {
            switch (om)
            {
                case OperationMethod.Add: return a + b;
                case OperationMethod.Subtract: return a - b;
                case OperationMethod.Multiply: return a * b;
                case OperationMethod.Divide: return b != 0 ? a / b : a;
                default: return b;
            }
        }

        public static Vector3 Operate(this Vector3 a, Vector3 b, OperationMethod om)
        {
            return new Vector3(a.x.Operate(b.x, om), a.y.Operate(b.y, om), a.z.Operate(b.z, om));
        }
    }
}

namespace ParadoxNotion.Design
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NameAttribute : Attribute
    {
        /// <summary>
        /// The name is dropped in this stub, unlike ParadoxNotion, whose NameAttribute keeps it in
        /// a public readonly name field for the editor to display.
        /// </summary>
        public NameAttribute(string name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CategoryAttribute : Attribute
    {
        public CategoryAttribute(string category)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContextDefinedInputsAttribute : Attribute
    {
        public ContextDefinedInputsAttribute(params Type[] types)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContextDefinedOutputsAttribute : Attribute
    {
        public ContextDefinedOutputsAttribute(params Type[] types)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AppendListTypesAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RequiredFieldAttribute : Attribute
    {
    }
}

namespace ParadoxNotion.Serialization
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DeserializeFromAttribute : Attribute
    {
        public DeserializeFromAttribute(string previousTypeFullName)
        {
        }
    }
}

namespace ParadoxNotion.Services
{
    // One hidden object, made on first use and kept across scene loads: it hosts the coroutines of
    // nodes whose graph agent is not an enabled MonoBehaviour.
    public class MonoManager : MonoBehaviour
    {
        private static MonoManager _current;

        public static MonoManager current
        {
            get
            {
                if (_current == null)
                {
                    GameObject go = new GameObject("_MonoManager");
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    _current = go.AddComponent<MonoManager>();
                }
                return _current;
            }
        }
    }
}
