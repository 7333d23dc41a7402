/*
 * Outputs whether the blackboard entity has finished its research. It reports false when the
 * entity is invalid or has no research component.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Is Research Complete")]
    [Category("Custom/Queries")]
    public class IsResearchCompleteNode : FlowControlNode
    {
        protected override void RegisterPorts() {
            AddValueOutput("Is Research Complete", GetValue);
        }

        private bool GetValue() {
            var isResearchComplete = false;
            var entity = graphBlackboard.GetEntity();
            // Has is checked before Get, so entities lacking a research component report false.
            if (EntityUtils.IsValid(entity) && entity.Has<ResearchComponent>(ComponentType.ResearchComponent)) {
                isResearchComplete = entity.Get<ResearchComponent>(ComponentType.ResearchComponent).HasResearched;
            }
            
            return isResearchComplete;
        }
    }
}
