/*
 * Outputs the current position of the blackboard's entity, read on demand each time a connected
 * node pulls the Position port.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Entity Position")]
    [Category("Custom/Actions")]
    public class GetEntityPositionNode : FlowControlNode
    {
        protected override void RegisterPorts() {
            AddValueOutput("Position", GetEntityPosition);
        }

        private Vector3 GetEntityPosition() {
            return graphBlackboard.GetEntity().Position;
        }
    }
}
