/*
 * Outputs the entity stored on the graph's blackboard, read each time the value port is pulled.
 * The node has no flow ports.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Entity")]
    [Category("Custom/Actions")]
    public class GetEntityNode : FlowControlNode
    {
        protected override void RegisterPorts() {
            AddValueOutput("Entity", GetEntity);
        }
        
        private Entity GetEntity() {
            return graphBlackboard.GetEntity();
        }
    }
}
