/*
 * Kills the entity given on its input through its health component's Die, then continues to Out
 * whether or not anything was killed.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Kill Entity")]
    [Category("Custom/Actions")]
    public class KillEntityNode : FlowControlNode
    {
        private FlowOutput fOut;
        private ValueInput<Entity> entity;

        protected override void RegisterPorts() {
            AddFlowInput("In", Process);

            entity = AddValueInput<Entity>("Entity");

            fOut = AddFlowOutput("Out");
        }

        private void Process(Flow f) {
            // A null port, a null value or an invalid entity skips the kill, but flow still passes
            // on to Out.
            if (entity != null && entity.value != null && EntityUtils.IsValid(entity.value)) {
                entity.value.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
            }
            fOut.Call(f);
        }
    }
}
