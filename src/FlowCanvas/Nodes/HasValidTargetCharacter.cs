/*
 * Outputs true only when the blackboard entity is valid and has a target component whose target is
 * valid and is a character.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Has Valid Target Character")]
    [Category("Custom/Queries")]
    public class HasValidTargetCharacter : FlowControlNode
    {
        protected override void RegisterPorts() {
            AddValueOutput("Has Valid Target", GetValue);
        }

        private bool GetValue() {
            var hasValidTarget = false;
            var entity = graphBlackboard.GetEntity();
            // Has is checked before Get, so entities without a target component answer false.
            if (EntityUtils.IsValid(entity) && entity.Has<TargetComponent>(ComponentType.TargetComponent)) {
                var targetComponent = entity.Get<TargetComponent>(ComponentType.TargetComponent);
                hasValidTarget = targetComponent.IsTargetValid() && EntityUtils.IsValid(targetComponent.Target)
                    && EntityUtils.IsCharacter(targetComponent.Target);
            }

            return hasValidTarget;
        }
    }
}
