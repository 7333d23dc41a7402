/*
 * On In, heals each valid member of the blackboard entity's team within a given distance of that
 * entity, then continues to Out. Amounts of zero or less mean a full heal.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Heal Neighbor Entities")]
    [Category("Custom/Actions")]
    public class HealNeighborEntitiesNode : FlowControlNode
    {
        private FlowOutput fOut;
        private ValueInput<float> distance;
        private ValueInput<float> healAmount;
        protected override void RegisterPorts() {
            AddFlowInput("In", Process);
            distance = AddValueInput<float>("Distance");   
            healAmount = AddValueInput<float>("Heal Amount");
            fOut = AddFlowOutput("Out");
        }

        private void Process(Flow f) {
            var entity = graphBlackboard.GetEntity();
            // Out still fires when there is no entity, so downstream flow continues even when
            // nothing is healed.
            if (entity == null) {
                fOut.Call(f);
                return;
            }

            var team = Context.Me.TeamManager.GetTeam(entity.TeamId);
            var teamEntities = team.EntityList;

            for (var i = 0; i < teamEntities.Count; i++) {
                var entityToHeal = teamEntities[i];

                if (!EntityUtils.IsValid(entityToHeal)) {
                    continue;
                }

                // The distance is measured in 3D from the entity. A member exactly at the limit is
                // still healed, because only strictly greater distances are skipped.
                if (Vector3.Distance(entity.Position, entityToHeal.Position) > distance.value) {
                    continue;
                }

                // A heal amount of zero or less falls back to the member's MaxHealth. For example,
                // an input of 0 on a unit with MaxHealth 150 heals 150.
                var amountToHeal =  healAmount.value > 0 ? healAmount.value : entityToHeal.Get<HealthComponent>(ComponentType.HealthComponent).MaxHealth;

                var healthComponent = entityToHeal.Get<HealthComponent>(ComponentType.HealthComponent);
                // Heal is called only when current health differs from maximum beyond the 0.001
                // tolerance passed to Utils.IsEqual, so full units get no Heal call.
                if (!Utils.IsEqual(healthComponent.CurHealth, healthComponent.MaxHealth, 0.001f)) {
                    healthComponent.Heal(amountToHeal);
                }
            }

            fOut.Call(f);
        }
    }
}
