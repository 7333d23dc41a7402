// Stand-in for FlowCanvas's node bases and basic event nodes (FlowCanvas.Nodes). A function node's
// value inputs are named after the parameters of its Invoke override; its result is the value
// output "Value". Pure function nodes compute when their output is read; callable nodes run on
// their flow input "In" and then call "Out". The framework's event nodes: On Enable (fires when
// the graph starts) and Custom Event (an event sent by name to the graph or to all graphs).
using System;
using System.Reflection;
using NodeCanvas.Framework;

namespace FlowCanvas.Nodes
{
    internal static class InvokePorts
    {
        // The parameter names of the node's Invoke override with that many parameters.
        public static string[] Names(FlowNode node, int count)
        {
            foreach (MethodInfo method in node.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.Name == "Invoke" && !method.IsAbstract && parameters.Length == count)
                {
                    return Array.ConvertAll(parameters, p => p.Name);
                }
            }
            throw new MissingMethodException(node.GetType().Name + " has no Invoke with " + count + " parameters");
        }
    }

    public abstract class VariableNode : FlowNode
    {
        public abstract void SetVariable(object o);
    }

    public abstract class PureFunctionNode<TResult, T1> : FlowNode
    {
        public abstract TResult Invoke(T1 a);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 1);
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            AddValueOutput<TResult>("Value", () => Invoke(p1.value));
        }
    }

    public abstract class PureFunctionNode<TResult, T1, T2> : FlowNode
    {
        public abstract TResult Invoke(T1 a, T2 b);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 2);
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            ValueInput<T2> p2 = AddValueInput<T2>(names[1]);
            AddValueOutput<TResult>("Value", () => Invoke(p1.value, p2.value));
        }
    }

    public abstract class CallableFunctionNode<TResult, T1> : FlowNode
    {
        private TResult result;

        public abstract TResult Invoke(T1 a);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 1);
            FlowOutput o = AddFlowOutput("Out");
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            AddValueOutput<TResult>("Value", () => result);
            AddFlowInput("In", f =>
            {
                result = Invoke(p1.value);
                o.Call(f);
            });
        }
    }

    public abstract class CallableFunctionNode<TResult, T1, T2, T3> : FlowNode
    {
        private TResult result;

        public abstract TResult Invoke(T1 a, T2 b, T3 c);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 3);
            FlowOutput o = AddFlowOutput("Out");
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            ValueInput<T2> p2 = AddValueInput<T2>(names[1]);
            ValueInput<T3> p3 = AddValueInput<T3>(names[2]);
            AddValueOutput<TResult>("Value", () => result);
            AddFlowInput("In", f =>
            {
                result = Invoke(p1.value, p2.value, p3.value);
                o.Call(f);
            });
        }
    }

    public abstract class CallableFunctionNode<TResult, T1, T2, T3, T4> : FlowNode
    {
        private TResult result;

        public abstract TResult Invoke(T1 a, T2 b, T3 c, T4 d);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 4);
            FlowOutput o = AddFlowOutput("Out");
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            ValueInput<T2> p2 = AddValueInput<T2>(names[1]);
            ValueInput<T3> p3 = AddValueInput<T3>(names[2]);
            ValueInput<T4> p4 = AddValueInput<T4>(names[3]);
            AddValueOutput<TResult>("Value", () => result);
            AddFlowInput("In", f =>
            {
                result = Invoke(p1.value, p2.value, p3.value, p4.value);
                o.Call(f);
            });
        }
    }

    public abstract class CallableActionNode<T1> : FlowNode
    {
        public abstract void Invoke(T1 a);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 1);
            FlowOutput o = AddFlowOutput("Out");
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            AddFlowInput("In", f =>
            {
                Invoke(p1.value);
                o.Call(f);
            });
        }
    }

    public abstract class CallableActionNode<T1, T2> : FlowNode
    {
        public abstract void Invoke(T1 a, T2 b);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 2);
            FlowOutput o = AddFlowOutput("Out");
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            ValueInput<T2> p2 = AddValueInput<T2>(names[1]);
            AddFlowInput("In", f =>
            {
                Invoke(p1.value, p2.value);
                o.Call(f);
            });
        }
    }

    public abstract class CallableActionNode<T1, T2, T3> : FlowNode
    {
        public abstract void Invoke(T1 a, T2 b, T3 c);

        protected override void RegisterPorts()
        {
            string[] names = InvokePorts.Names(this, 3);
            FlowOutput o = AddFlowOutput("Out");
            ValueInput<T1> p1 = AddValueInput<T1>(names[0]);
            ValueInput<T2> p2 = AddValueInput<T2>(names[1]);
            ValueInput<T3> p3 = AddValueInput<T3>(names[2]);
            AddFlowInput("In", f =>
            {
                Invoke(p1.value, p2.value, p3.value);
                o.Call(f);
            });
        }
    }

    // Fires every time the graph starts, before it returns from starting.
    public class EnableEvent : EventNode
    {
        private FlowOutput o;

        protected override void RegisterPorts()
        {
            o = AddFlowOutput("Out");
        }

        public override void OnGraphStarted()
        {
            o.Call(new Flow(1));
        }
    }

    // Fires when an event of this name is sent to the graph or to all graphs; Value is what the
    // event carried.
    public class CustomEvent : EventNode
    {
        public string eventName;

        private FlowOutput received;
        private object receivedValue;

        protected override void RegisterPorts()
        {
            received = AddFlowOutput("Received");
            AddValueOutput<object>("Value", () => receivedValue);
        }

        internal override void OnEventReceived(EventData eventData)
        {
            if (eventData.name == eventName)
            {
                receivedValue = eventData.GetValue();
                received.Call(new Flow(1));
            }
        }
    }
}
