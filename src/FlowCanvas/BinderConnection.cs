/*
 * A typed link between two ports: binding makes the ValueInput<T> target read from the ValueOutput
 * source, and unbinding detaches the target input again.
 */
using FlowCanvas.Nodes;
using ParadoxNotion;
using UnityEngine;

namespace FlowCanvas
{
    ///<summary>A single link between two ports</summary>
    public class BinderConnection<T> : BinderConnection
    {

        public override void Bind()
        {
            // An inactive connection is never bound.
            if ( isActive )
            {
                DoNormalBinding(sourcePort, targetPort);
            }
        }

        public override void UnBind()
        {
            if ( targetPort is ValueInput )
            {
                ( targetPort as ValueInput ).UnBind();
            }
        }

        void DoNormalBinding(Port source, Port target)
        {
            ( target as ValueInput<T> ).BindTo(( ValueOutput )source);
        }
    }
}
