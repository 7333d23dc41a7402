/*
 * When In fires, routes flow to exactly one of three outputs. It compares the blackboard entity's
 * team with the local player's team first and then with the Enemy team.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Self Entity Team Node")]
    [Category("Custom/Actions")]
    public class GetSelfEntityTeamNode : FlowControlNode
    {
        private FlowOutput fOutFriendly;
        private FlowOutput fOutEnemy;
        private FlowOutput fOutOther;
        private ValueInput<float> successPercent;

        protected override void RegisterPorts() {
            AddFlowInput("In", Process);

            fOutFriendly = AddFlowOutput("Friendly");
            fOutEnemy = AddFlowOutput("Enemy");
            fOutOther = AddFlowOutput("Other");
        }

        private void Process(Flow f) {
            var entity = graphBlackboard.GetEntity();
            // With no entity, no output fires and the flow stops at this node.
            if (entity == null) return;

            // The local player's team is checked first, so when that team equals TeamID.Enemy,
            // Friendly fires rather than Enemy.
            if (entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId) {
                fOutFriendly.Call(f);
            }
            else if (entity.TeamId == TeamID.Enemy) {
                fOutEnemy.Call(f);
            }
            else {
                fOutOther.Call(f);
            }
        }
    }
}
