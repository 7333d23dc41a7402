/*
 * Polls the Horizontal and Vertical input axes on every update and fires Out on each frame where
 * either is non-zero. It exposes the latest readings as value outputs.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Input Axis (Preset)")]
    [Category("Events/Input")]
    [Description("Calls out when Horizontal or Vertical Input Axis is not zero")]
    public class InputAxisEvent : EventNode, IUpdatable
    {
        FlowOutput o;
        float horizontal;
        float vertical;
        bool calledLastFrame;

        protected override void RegisterPorts() {
            o = AddFlowOutput("Out");
            AddValueOutput("Horizontal", () => { return horizontal; });
            AddValueOutput("Vertical", () => { return vertical; });
        }

        public void Update() {

            // The readings are stored before Out fires, so nodes pulling Horizontal or Vertical
            // during the call see this frame's values.
            horizontal = Input.GetAxis("Horizontal");
            vertical= Input.GetAxis("Vertical");

            if ((horizontal != 0) || (vertical != 0)) {
                o.Call(new Flow(1f));
                calledLastFrame = true;
            }

            // Out fires one extra time on the first frame both axes return to zero, so downstream
            // nodes see the zero values once. Clearing calledLastFrame keeps this release call
            // from repeating.
            if (horizontal == 0 && vertical == 0 && calledLastFrame){
                o.Call(new Flow(1f));
                calledLastFrame = false;
            }
        }
    }
}
