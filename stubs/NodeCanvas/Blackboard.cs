// Stand-in for NodeCanvas's blackboards and parameters (NodeCanvas.Framework): named, typed
// variables kept by a BlackboardSource (a plain object) or a Blackboard component, and
// BBParameter<T>, a task field that holds either a constant or the name of a blackboard variable.
using System;
using System.Collections.Generic;
using System.Reflection;
using NodeCanvas.Framework.Internal;
using UnityEngine;

namespace NodeCanvas.Framework
{
    public interface IBlackboard
    {
        Dictionary<string, Variable> variables { get; }
        Variable AddVariable(string varName, Type type);
        Variable GetVariable(string varName);
        Variable<T> GetVariable<T>(string varName);
        T GetValue<T>(string varName);
        Variable SetValue(string varName, object value);
    }

    public abstract class Variable
    {
        public string name;

        public abstract Type varType { get; }
        public abstract object objectValue { get; set; }

        // A value of another type is converted where a plain conversion exists (an int into a float
        // variable, a number into an enum); null gives the type's default.
        internal static object ConvertTo(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type.IsEnum)
            {
                return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
            {
                return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
            }
            throw new InvalidCastException("Cannot convert " + value.GetType().Name + " to " + type.Name);
        }
    }

    public class Variable<T> : Variable
    {
        private T _value;

        public T value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override Type varType
        {
            get { return typeof(T); }
        }

        public override object objectValue
        {
            get { return _value; }
            set { _value = (T)ConvertTo(value, typeof(T)); }
        }
    }

    // The variables of a Blackboard component live in its BlackboardSource.
    public class Blackboard : MonoBehaviour, IBlackboard
    {
        private readonly BlackboardSource source = new BlackboardSource();

        public Dictionary<string, Variable> variables
        {
            get { return source.variables; }
        }

        public Variable AddVariable(string varName, Type type)
        {
            return source.AddVariable(varName, type);
        }

        public Variable GetVariable(string varName)
        {
            return source.GetVariable(varName);
        }

        public Variable<T> GetVariable<T>(string varName)
        {
            return source.GetVariable<T>(varName);
        }

        public T GetValue<T>(string varName)
        {
            return source.GetValue<T>(varName);
        }

        public Variable SetValue(string varName, object value)
        {
            return source.SetValue(varName, value);
        }
    }

    public abstract class BBParameter
    {
        // The blackboard variable this parameter reads and writes; null or empty for a constant.
        public string name;

        public IBlackboard bb { get; set; }

        public bool useBlackboard
        {
            get { return !string.IsNullOrEmpty(name); }
        }

        public abstract Type varType { get; }
        public abstract object objectValue { get; set; }

        // Gives every BBParameter field of the object (a task) this blackboard, creating the
        // fields left null.
        internal static void SetBBFields(object target, IBlackboard blackboard)
        {
            for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(BBParameter).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    BBParameter parameter = (BBParameter)field.GetValue(target);
                    if (parameter == null)
                    {
                        parameter = (BBParameter)Activator.CreateInstance(field.FieldType);
                        field.SetValue(target, parameter);
                    }
                    parameter.bb = blackboard;
                }
            }
        }
    }

    public class BBParameter<T> : BBParameter
    {
        private T _value;

        public BBParameter()
        {
        }

        public BBParameter(T value)
        {
            _value = value;
        }

        public T value
        {
            get
            {
                if (useBlackboard && bb != null)
                {
                    Variable variable = bb.GetVariable(name);
                    if (variable != null)
                    {
                        return (T)Variable.ConvertTo(variable.objectValue, typeof(T));
                    }
                }
                return _value;
            }
            set
            {
                if (useBlackboard && bb != null)
                {
                    bb.SetValue(name, value);
                    return;
                }
                _value = value;
            }
        }

        public override Type varType
        {
            get { return typeof(T); }
        }

        public override object objectValue
        {
            get { return value; }
            set { this.value = (T)Variable.ConvertTo(value, typeof(T)); }
        }

        public static implicit operator BBParameter<T>(T value)
        {
            return new BBParameter<T>(value);
        }

        public override string ToString()
        {
            return useBlackboard ? "$" + name : (value == null ? "null" : value.ToString());
        }
    }
}

namespace NodeCanvas.Framework.Internal
{
    public class BlackboardSource : IBlackboard
    {
        private readonly Dictionary<string, Variable> _variables = new Dictionary<string, Variable>();

        public Dictionary<string, Variable> variables
        {
            get { return _variables; }
        }

        // An existing variable of the same name and type is kept; one of another type is replaced.
        public Variable AddVariable(string varName, Type type)
        {
            Variable variable;
            if (_variables.TryGetValue(varName, out variable) && variable.varType == type)
            {
                return variable;
            }
            variable = (Variable)Activator.CreateInstance(typeof(Variable<>).MakeGenericType(type));
            variable.name = varName;
            _variables[varName] = variable;
            return variable;
        }

        public Variable GetVariable(string varName)
        {
            Variable variable;
            _variables.TryGetValue(varName, out variable);
            return variable;
        }

        public Variable<T> GetVariable<T>(string varName)
        {
            return GetVariable(varName) as Variable<T>;
        }

        public T GetValue<T>(string varName)
        {
            Variable variable = GetVariable(varName);
            if (variable == null)
            {
                return default(T);
            }
            return (T)Variable.ConvertTo(variable.objectValue, typeof(T));
        }

        // Setting a variable that does not exist adds it, typed after the value.
        public Variable SetValue(string varName, object value)
        {
            Variable variable = GetVariable(varName);
            if (variable == null)
            {
                variable = AddVariable(varName, value != null ? value.GetType() : typeof(object));
            }
            variable.objectValue = value;
            return variable;
        }
    }
}
