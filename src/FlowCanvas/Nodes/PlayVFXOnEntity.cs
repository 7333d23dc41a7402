/*
 * Plays a VFX sheet entry at an entity, at its named locator child when one is given and found, the
 * graph's own entity when no entity is given.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Play VFX On Entity")]
    [Category("Custom/Actions")]
    public class PlayVFXOnEntity : FlowControlNode
    {
        private FlowOutput fOut;
        private ValueInput<string> vfxId;
        private ValueInput<Entity> entity;
        private ValueInput<string> locator;

        protected override void RegisterPorts() {
            AddFlowInput("In", Process);

            vfxId = AddValueInput<string>("VFX Id");
            entity = AddValueInput<Entity>("Entity");
            locator = AddValueInput<string>("Locator");

            fOut = AddFlowOutput("Out");
        }

        private void Process(Flow f) {
            Entity target = entity.value ?? graphBlackboard.GetEntity();
            if (EntityUtils.IsValid(target)) {
                GameObject locatorGO = string.IsNullOrEmpty(locator.value) ? null : Utils.FindGameObject(target.GO, locator.value);
                Transform at = locatorGO != null ? locatorGO.transform : target.GO.transform;
                Utils.PlayVFX(vfxId.value, at.position, at.rotation);
            }
            fOut.Call(f);
        }
    }
}
