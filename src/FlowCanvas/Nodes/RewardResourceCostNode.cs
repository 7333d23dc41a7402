/*
 * Pays a Costs sheet entry as a reward to the side of the graph's entity, or to the local player
 * when that entity's team has no side.
 */
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Name("Reward Resource Cost")]
    [Category("Custom/Actions")]
    public class RewardResourceCostNode : FlowControlNode
    {
        private FlowOutput fOut;
        private ValueInput<string> costId;

        protected override void RegisterPorts() {
            AddFlowInput("In", Process);

            costId = AddValueInput<string>("Cost Id");

            fOut = AddFlowOutput("Out");
        }

        private void Process(Flow f) {
            Entity entity = graphBlackboard.GetEntity();
            PlayerContextManager players = Context.Me.PlayerContextManager;
            PlayerContext player = entity != null && players.HasTeam(entity.TeamId) ? players.GetPlayer(entity.TeamId) : players.GetMainPlayer();
            player.ResourceManager.RewardResources(costId.value, entity);
            fOut.Call(f);
        }
    }
}
