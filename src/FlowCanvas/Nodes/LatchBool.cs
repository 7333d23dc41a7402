/*
 * Turns flow signals into a stored boolean. Triggering True or False sets the latch and then fires
 * Out, and Value reports the latch at any time.
 */
using FlowCanvas.Nodes;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using ParadoxNotion.Serialization;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Latch Condition")]
    [Category("Flow Controllers/Flow Convert")]
    [Description("Convert a Flow signal to boolean value")]
    [ContextDefinedOutputs(typeof(bool))]
    [DeserializeFrom("FlowCanvas.Nodes.Latch")]
    public class LatchBool : FlowControlNode
    {
        /// <summary>
        /// Starts false, so Value reads false until True has been triggered.
        /// </summary>
        bool latched = false;

        protected override void RegisterPorts() {
            FlowOutput o = AddFlowOutput("Out");
            AddFlowInput("True", (f) => {
                // The latch is set before Out is called, so nodes reached through Out already read
                // the new value.
                latched = true;
                o.Call(f);
            });

            AddFlowInput("False", (f) => {
                latched = false;
                o.Call(f);
            });
            AddValueOutput("Value", () => { return latched; });
        }
    }
}
