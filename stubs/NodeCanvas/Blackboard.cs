// Stand-in for NodeCanvas's blackboards and parameters (NodeCanvas.Framework): named, typed
// variables kept by a BlackboardSource (a plain object) or a Blackboard component, and
// BBParameter<T>, a task field holding the value its graph file gives.
using System;
using System.Collections.Generic;
using NodeCanvas.Framework.Internal;
using UnityEngine;

namespace NodeCanvas.Framework
{
    public interface IBlackboard
    {
        void AddVariable(string varName, Type type);
        Variable<T> GetVariable<T>(string varName);
        T GetValue<T>(string varName);
        void SetValue(string varName, object value);
    }

    public abstract class Variable
    {
        public abstract object objectValue { get; set; }
    }

    public class Variable<T> : Variable
    {
        public T value { get; set; }

        public override object objectValue
        {
            get { return value; }
            set { this.value = (T)value; }
        }
    }

    // The variables of a Blackboard component live in its BlackboardSource.
    public class Blackboard : MonoBehaviour, IBlackboard
    {
        private readonly BlackboardSource source = new BlackboardSource();

        public void AddVariable(string varName, Type type)
        {
            source.AddVariable(varName, type);
        }

        public Variable<T> GetVariable<T>(string varName)
        {
            return source.GetVariable<T>(varName);
        }

        public T GetValue<T>(string varName)
        {
            return source.GetValue<T>(varName);
        }

        public void SetValue(string varName, object value)
        {
            source.SetValue(varName, value);
        }
    }

    public class BBParameter<T>
    {
        public BBParameter()
        {
        }

        public BBParameter(T value)
        {
            this.value = value;
        }

        public T value { get; private set; }

        public static implicit operator BBParameter<T>(T value)
        {
            return new BBParameter<T>(value);
        }
    }
}

namespace NodeCanvas.Framework.Internal
{
    public class BlackboardSource : IBlackboard
    {
        private readonly Dictionary<string, Variable> variables = new Dictionary<string, Variable>();

        public void AddVariable(string varName, Type type)
        {
            variables[varName] = (Variable)Activator.CreateInstance(typeof(Variable<>).MakeGenericType(type));
        }

        // null when there is no such variable, or it is of another type.
        public Variable<T> GetVariable<T>(string varName)
        {
            Variable variable;
            variables.TryGetValue(varName, out variable);
            return variable as Variable<T>;
        }

        // The type's default when there is no such variable.
        public T GetValue<T>(string varName)
        {
            Variable variable;
            return variables.TryGetValue(varName, out variable) ? (T)variable.objectValue : default(T);
        }

        public void SetValue(string varName, object value)
        {
            variables[varName].objectValue = value;
        }
    }
}
