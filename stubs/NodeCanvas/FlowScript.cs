// Stand-in for FlowCanvas's flow graphs (FlowCanvas): FlowScript, whose event nodes call flow
// outputs and whose IUpdatable nodes are updated every frame; FlowScriptController, the component
// that runs one; FlowNode with its ports (flow inputs and outputs, typed value inputs and outputs);
// and BinderConnection, the link between two ports. FlowCanvas.Flow and BinderConnection<T> are
// the game's own files in src/FlowCanvas.
using System;
using System.Collections.Generic;
using NodeCanvas.Framework;
using UnityEngine;

namespace FlowCanvas
{
    public delegate void FlowHandler(Flow f);

    public delegate T ValueHandler<T>();

    public interface IUpdatable
    {
        void Update();
    }

    public interface IMultiPortNode
    {
        int portCount { get; set; }
    }

    public class FlowScript : Graph
    {
        internal readonly List<BinderConnection> connections = new List<BinderConnection>();

        protected override void OnGraphUpdate()
        {
            foreach (Node node in allNodes.ToArray())
            {
                IUpdatable updatable = node as IUpdatable;
                if (updatable != null && isRunning)
                {
                    updatable.Update();
                }
            }
        }
    }

    public class FlowScriptController : GraphOwner<FlowScript>
    {
    }

    public abstract class Port
    {
        protected Port()
        {
        }

        protected Port(FlowNode parent, string name, string ID)
        {
            this.parent = parent;
            this.name = name;
            this.ID = string.IsNullOrEmpty(ID) ? name : ID;
        }

        public FlowNode parent { get; private set; }
        public string name { get; private set; }
        public string ID { get; private set; }
    }

    public class FlowInput : Port
    {
        public FlowInput(FlowNode parent, string name, string ID, FlowHandler pointer) : base(parent, name, ID)
        {
            this.pointer = pointer;
        }

        public FlowHandler pointer { get; private set; }
    }

    public class FlowOutput : Port
    {
        private FlowHandler pointer;

        public FlowOutput(FlowNode parent, string name, string ID) : base(parent, name, ID)
        {
        }

        // Calls every flow input linked to this output, in the order they were linked.
        public void Call(Flow f)
        {
            if (pointer != null)
            {
                f.ticks++;
                pointer(f);
            }
        }

        public void BindTo(FlowInput target)
        {
            pointer += target.pointer;
        }

        public void UnBind()
        {
            pointer = null;
        }
    }

    public abstract class ValueInput : Port
    {
        protected ValueInput()
        {
        }

        protected ValueInput(FlowNode parent, string name, string ID) : base(parent, name, ID)
        {
        }

        // The blackboard variable read while the input is not linked; null for the constant.
        internal string varName;

        public abstract Type type { get; }

        public abstract void BindTo(ValueOutput source);

        public abstract void UnBind();

        internal abstract void SetDefaultValue(object value);
    }

    // Its value comes from the linked value output; unlinked, from its blackboard variable or its
    // constant.
    public class ValueInput<T> : ValueInput
    {
        private ValueHandler<T> getter;
        private T defaultValue;

        public ValueInput()
        {
        }

        public ValueInput(FlowNode parent, string name, string ID) : base(parent, name, ID)
        {
        }

        public T value
        {
            get
            {
                if (getter != null)
                {
                    return getter();
                }
                if (varName != null && parent != null && parent.graphBlackboard != null)
                {
                    return parent.graphBlackboard.GetValue<T>(varName);
                }
                return defaultValue;
            }
        }

        public override Type type
        {
            get { return typeof(T); }
        }

        // An output of another type is converted on each read.
        public override void BindTo(ValueOutput source)
        {
            ValueOutput<T> typed = source as ValueOutput<T>;
            if (typed != null)
            {
                getter = typed.getter;
                return;
            }
            getter = () => (T)Variable.ConvertTo(source.GetValue(), typeof(T));
        }

        public override void UnBind()
        {
            getter = null;
        }

        internal override void SetDefaultValue(object value)
        {
            defaultValue = (T)Variable.ConvertTo(value, typeof(T));
        }
    }

    public abstract class ValueOutput : Port
    {
        protected ValueOutput()
        {
        }

        protected ValueOutput(FlowNode parent, string name, string ID) : base(parent, name, ID)
        {
        }

        public abstract Type type { get; }

        public abstract object GetValue();
    }

    public class ValueOutput<T> : ValueOutput
    {
        internal ValueHandler<T> getter;

        public ValueOutput()
        {
        }

        public ValueOutput(FlowNode parent, string name, string ID, ValueHandler<T> getter) : base(parent, name, ID)
        {
            this.getter = getter;
        }

        public override Type type
        {
            get { return typeof(T); }
        }

        public override object GetValue()
        {
            return getter != null ? (object)getter() : default(T);
        }
    }

    public abstract class FlowNode : Node
    {
        private readonly List<Port> inputPorts = new List<Port>();
        private readonly List<Port> outputPorts = new List<Port>();

        // Declares the node's ports; called once the node's fields are set.
        protected virtual void RegisterPorts()
        {
        }

        internal void GatherPorts()
        {
            inputPorts.Clear();
            outputPorts.Clear();
            RegisterPorts();
        }

        public FlowInput AddFlowInput(string name, FlowHandler pointer, string ID = "")
        {
            FlowInput port = new FlowInput(this, name, ID, pointer);
            inputPorts.Add(port);
            return port;
        }

        public FlowOutput AddFlowOutput(string name, string ID = "")
        {
            FlowOutput port = new FlowOutput(this, name, ID);
            outputPorts.Add(port);
            return port;
        }

        public ValueInput<T> AddValueInput<T>(string name, string ID = "")
        {
            ValueInput<T> port = new ValueInput<T>(this, name, ID);
            inputPorts.Add(port);
            return port;
        }

        public ValueOutput<T> AddValueOutput<T>(string name, ValueHandler<T> getter, string ID = "")
        {
            ValueOutput<T> port = new ValueOutput<T>(this, name, ID, getter);
            outputPorts.Add(port);
            return port;
        }

        // By ID, else by name; names are matched ignoring case.
        public Port GetInputPort(string nameOrID)
        {
            return FindPort(inputPorts, nameOrID);
        }

        public Port GetOutputPort(string nameOrID)
        {
            return FindPort(outputPorts, nameOrID);
        }

        private static Port FindPort(List<Port> ports, string nameOrID)
        {
            Port port = ports.Find(p => p.ID == nameOrID);
            if (port == null)
            {
                port = ports.Find(p => string.Equals(p.name, nameOrID, StringComparison.OrdinalIgnoreCase));
            }
            return port;
        }
    }

    public abstract class FlowControlNode : FlowNode
    {
    }

    public abstract class EventNode : FlowNode
    {
    }

    // A link from a flow output to a flow input; value links are BinderConnection<T>, T being the
    // input's type.
    public class BinderConnection : Connection
    {
        public Port sourcePort { get; internal set; }
        public Port targetPort { get; internal set; }

        public virtual void Bind()
        {
            FlowOutput output = sourcePort as FlowOutput;
            FlowInput input = targetPort as FlowInput;
            if (isActive && output != null && input != null)
            {
                output.BindTo(input);
            }
        }

        public virtual void UnBind()
        {
            FlowOutput output = sourcePort as FlowOutput;
            if (output != null)
            {
                output.UnBind();
            }
        }

        internal static BinderConnection Create(Port source, Port target)
        {
            BinderConnection connection;
            ValueInput input = target as ValueInput;
            if (input != null)
            {
                connection = (BinderConnection)Activator.CreateInstance(typeof(BinderConnection<>).MakeGenericType(input.type));
            }
            else
            {
                connection = new BinderConnection();
            }
            connection.sourcePort = source;
            connection.targetPort = target;
            connection.Bind();
            return connection;
        }
    }
}
