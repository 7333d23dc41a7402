// Stand-in for FlowCanvas's flow graphs (FlowCanvas): FlowScript, whose event nodes call flow
// outputs and whose IUpdatable nodes are updated every frame; FlowScriptController, the component
// that runs one; FlowNode with its named ports (flow inputs and outputs, typed value inputs and
// outputs); and BinderConnection, the link between two ports. FlowCanvas.Flow and
// BinderConnection<T> are the game's own files in src/FlowCanvas.
using System;
using System.Collections.Generic;
using NodeCanvas.Framework;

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
        protected Port(string name)
        {
            this.name = name;
        }

        public string name { get; private set; }
    }

    public class FlowInput : Port
    {
        public FlowInput(string name, FlowHandler pointer) : base(name)
        {
            this.pointer = pointer;
        }

        public FlowHandler pointer { get; private set; }
    }

    public class FlowOutput : Port
    {
        private FlowHandler pointer;

        public FlowOutput(string name) : base(name)
        {
        }

        // Calls every flow input linked to this output, in the order they were linked.
        public void Call(Flow f)
        {
            if (pointer != null)
            {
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
        protected ValueInput(string name) : base(name)
        {
        }

        public abstract Type type { get; }

        public abstract void BindTo(ValueOutput source);

        public abstract void UnBind();

        internal abstract void SetDefaultValue(object value);
    }

    // Its value comes from the linked value output (of the same type); unlinked, from the value its
    // graph file gives.
    public class ValueInput<T> : ValueInput
    {
        private ValueHandler<T> getter;
        private T defaultValue;

        public ValueInput() : this(null)
        {
        }

        public ValueInput(string name) : base(name)
        {
        }

        public T value
        {
            get { return getter != null ? getter() : defaultValue; }
        }

        public override Type type
        {
            get { return typeof(T); }
        }

        public override void BindTo(ValueOutput source)
        {
            getter = ((ValueOutput<T>)source).getter;
        }

        public override void UnBind()
        {
            getter = null;
        }

        internal override void SetDefaultValue(object value)
        {
            defaultValue = (T)value;
        }
    }

    public abstract class ValueOutput : Port
    {
        protected ValueOutput(string name) : base(name)
        {
        }
    }

    public class ValueOutput<T> : ValueOutput
    {
        internal readonly ValueHandler<T> getter;

        public ValueOutput() : this(null, null)
        {
        }

        public ValueOutput(string name, ValueHandler<T> getter) : base(name)
        {
            this.getter = getter;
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
            RegisterPorts();
        }

        public FlowInput AddFlowInput(string name, FlowHandler pointer)
        {
            FlowInput port = new FlowInput(name, pointer);
            inputPorts.Add(port);
            return port;
        }

        public FlowOutput AddFlowOutput(string name)
        {
            FlowOutput port = new FlowOutput(name);
            outputPorts.Add(port);
            return port;
        }

        // The graph files link ports by name, so a port keeps no ID.
        public ValueInput<T> AddValueInput<T>(string name, string ID = "")
        {
            ValueInput<T> port = new ValueInput<T>(name);
            inputPorts.Add(port);
            return port;
        }

        public ValueOutput<T> AddValueOutput<T>(string name, ValueHandler<T> getter, string ID = "")
        {
            ValueOutput<T> port = new ValueOutput<T>(name, getter);
            outputPorts.Add(port);
            return port;
        }

        // The port of that name, or null.
        internal Port GetPort(string name, bool output)
        {
            return (output ? outputPorts : inputPorts).Find(p => p.name == name);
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
            if (isActive)
            {
                ((FlowOutput)sourcePort).BindTo((FlowInput)targetPort);
            }
        }

        public virtual void UnBind()
        {
            ((FlowOutput)sourcePort).UnBind();
        }

        // Links the ports: a value input through a BinderConnection<T> of its type.
        internal static void Link(Port source, Port target)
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
        }
    }
}
