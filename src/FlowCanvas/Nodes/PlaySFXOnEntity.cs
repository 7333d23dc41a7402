/*
 * Asks FXManager to play a sound effect on an entity, the graph's own entity when none is given.
 */
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Name("Play SFX On Entity")]
    [Category("Custom/Actions")]
    public class PlaySFXOnEntity : FlowControlNode
    {
        private FlowOutput fOut;
        private ValueInput<string> sfxId;
        private ValueInput<Entity> entity;

        protected override void RegisterPorts() {
            AddFlowInput("In", Process);

            sfxId = AddValueInput<string>("SFX Id");
            entity = AddValueInput<Entity>("Entity");

            fOut = AddFlowOutput("Out");
        }

        private void Process(Flow f) {
            Entity target = entity.value ?? graphBlackboard.GetEntity();
            if (EntityUtils.IsValid(target)) {
                Context.Me.EventManager.SendEvent(EventId.PlaySFX, target, sfxId.value);
            }
            fOut.Call(f);
        }
    }
}
