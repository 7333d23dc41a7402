/*
 * Kills the blackboard entity's current target through its health component after setting the
 * target's cleanup time. It records the target's position and rotation so downstream nodes can
 * read them.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Kills target immediately")]
    [Category("Custom/Actions")]
    public class KillTargetImmediately : FlowControlNode
    {
        private FlowOutput fOut;
        private ValueInput<float> cleanupTime;
        /// <summary>
        /// Hold the last killed target's position and rotation. When no kill happens they keep
        /// earlier values, or the type defaults before any kill.
        /// </summary>
        private Vector3 pos;
        private Quaternion rot;

        protected override void RegisterPorts() {
            AddFlowInput("In", Process);
            cleanupTime = AddValueInput<float>("Cleanup Time");
            AddValueOutput<Vector3>("Target position", GetPos);
            AddValueOutput<Quaternion>("Target rotation", GetRot);
            fOut = AddFlowOutput("Out");
        }

        private Quaternion GetRot() {
            return rot;
        }

        private Vector3 GetPos() {
            return pos;
        }

        private void Process(Flow f) {
            var entity = graphBlackboard.GetEntity();
            // An invalid target ends early but still fires Out, and the recorded position and
            // rotation stay unchanged.
            if (!entity.Get<TargetComponent>(ComponentType.TargetComponent).IsTargetValid()) {
                fOut.Call(f);
                return;
            }
            var target = entity.Get<TargetComponent>(ComponentType.TargetComponent).Target;
            if (!EntityUtils.IsValid(target)) {
                fOut.Call(f);
                return;
            }
            // Position and rotation are copied before Die, so they describe the target at the
            // moment it was killed.
            pos = target.Position;
            rot = target.Rotation;
            // The cleanup time is assigned before Die, so it is already on the target when the
            // death is handled.
            target.CleanupTime = cleanupTime.value;
            target.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
            fOut.Call(f);
        }
    }
}
