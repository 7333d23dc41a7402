/*
 * Four callable nodes raise a named event. Two send it to a single GraphOwner, and two send it to
 * every graph through Graph.SendGlobalEvent. Each pair has a plain form and a generic form that
 * carries a value of type T.
 */
using ParadoxNotion;
using ParadoxNotion.Services;
using NodeCanvas.Framework;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Utility")]
    public class SendEvent : CallableActionNode<GraphOwner, string>
    {
        public override void Invoke(GraphOwner target, string eventName)
        {
            target.SendEvent(new EventData(eventName));
        }
    }

    [Category("Functions/Utility")]
    public class SendEvent<T> : CallableActionNode<GraphOwner, string, T>
    {
        public override void Invoke(GraphOwner target, string eventName, T eventValue)
        {
            // The generic form wraps the name and value together in EventData<T>, so listeners
            // receive the payload along with the event name.
            target.SendEvent(new EventData<T>(eventName, eventValue));
        }
    }

    [Category("Functions/Utility")]
    public class SendGlobalEvent : CallableActionNode<string>
    {
        public override void Invoke(string eventName)
        {
            Graph.SendGlobalEvent(new EventData(eventName));
        }
    }

    [Category("Functions/Utility")]
    public class SendGlobalEvent<T> : CallableActionNode<string, T>
    {
        public override void Invoke(string eventName, T eventValue)
        {
            Graph.SendGlobalEvent(new EventData<T>(eventName, eventValue));
        }
    }
}
