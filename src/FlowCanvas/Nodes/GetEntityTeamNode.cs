/*
 * Outputs the team identifier of the blackboard's entity, evaluated lazily whenever another node
 * reads the Team value port.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Entity Team")]
    [Category("Custom/Actions")]
    public class GetEntityTeamNode : FlowControlNode
    {
        protected override void RegisterPorts() {
            AddValueOutput("Team", GetEntityTeam);
        }

        private TeamID GetEntityTeam() {
            return graphBlackboard.GetEntity().TeamId;
        }
    }
}
