/*
 * Exposes the current health, the maximum health and their ratio for the entity on the graph's
 * blackboard. Each value output reads the health component afresh whenever it is pulled. The In
 * flow passes straight to Out with no other effect.
 */
using System.Linq;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Entity Health")]
    [Category("Custom/Actions")]
    public class GetEntityHealthNode : FlowControlNode
    {
        private FlowOutput fOut;

        protected override void RegisterPorts() {
            AddFlowInput("In", Process);

            AddValueOutput("Cur Health", GetCurHealth);
            AddValueOutput("Max Health", GetMaxHealth);
            AddValueOutput("Health Percent", GetHealthPercent);

            fOut = AddFlowOutput("Out");
        }


        private float GetHealthPercent() {
            HealthComponent healthComponent = EntityUtils.GetHealthComponent(graphBlackboard.GetEntity());
            float curHealth = healthComponent.CurHealth;
            // Clamping the divisor to at least 1 avoids dividing by zero. For example, MaxHealth 0
            // with CurHealth 0 gives 0 / 1 = 0, while CurHealth 50 of MaxHealth 200 gives 0.25.
            float maxHealth = Mathf.Max(healthComponent.MaxHealth, 1);
            return curHealth / maxHealth;
        }

        private float GetMaxHealth() {
            return EntityUtils.GetHealthComponent(graphBlackboard.GetEntity()).MaxHealth;
        }

        private float GetCurHealth() {
            return EntityUtils.GetHealthComponent(graphBlackboard.GetEntity()).CurHealth;
        }

        private void Process(Flow f) {

            fOut.Call(f);
        }
    }
}
