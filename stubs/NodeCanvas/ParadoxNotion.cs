// Stand-in for the ParadoxNotion support library shared by NodeCanvas and FlowCanvas: the design
// attributes the game's tasks and nodes carry (read by nothing but kept for their names), the
// operation helpers SetOtherVariable<T> uses, and MonoManager, the hidden object that runs graph
// coroutines and updates graphs started with autoUpdate when no owner does it.
using System;
using System.Collections;
using System.Collections.Generic;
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
        public readonly string name;

        public NameAttribute(string name)
        {
            this.name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CategoryAttribute : Attribute
    {
        public readonly string category;

        public CategoryAttribute(string category)
        {
            this.category = category;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DescriptionAttribute : Attribute
    {
        public readonly string description;

        public DescriptionAttribute(string description)
        {
            this.description = description;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContextDefinedInputsAttribute : Attribute
    {
        public readonly Type[] types;

        public ContextDefinedInputsAttribute(params Type[] types)
        {
            this.types = types;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContextDefinedOutputsAttribute : Attribute
    {
        public readonly Type[] types;

        public ContextDefinedOutputsAttribute(params Type[] types)
        {
            this.types = types;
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
    // The old type name a node was saved under; the graph loader also accepts that name.
    [AttributeUsage(AttributeTargets.Class)]
    public class DeserializeFromAttribute : Attribute
    {
        public readonly string previousTypeFullName;

        public DeserializeFromAttribute(string previousTypeFullName)
        {
            this.previousTypeFullName = previousTypeFullName;
        }
    }
}

namespace ParadoxNotion.Services
{
    // One hidden object, made on first use and kept across scene loads: it hosts the coroutines of
    // nodes whose graph agent is not a MonoBehaviour, and updates graphs started with autoUpdate.
    public class MonoManager : MonoBehaviour
    {
        private static MonoManager _current;
        private readonly List<NodeCanvas.Framework.Graph> graphs = new List<NodeCanvas.Framework.Graph>();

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

        public void AddGraph(NodeCanvas.Framework.Graph graph)
        {
            if (!graphs.Contains(graph))
            {
                graphs.Add(graph);
            }
        }

        public void RemoveGraph(NodeCanvas.Framework.Graph graph)
        {
            graphs.Remove(graph);
        }

        private void Update()
        {
            foreach (NodeCanvas.Framework.Graph graph in graphs.ToArray())
            {
                graph.UpdateGraph();
            }
        }
    }
}
