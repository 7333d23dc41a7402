/*
 * Gives a float set on the node in the graph file as a value output.
 */
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Name("Float Value")]
    [Category("Custom/Utility")]
    public class FloatValueNode : FlowControlNode
    {
        public float value;

        protected override void RegisterPorts() {
            AddValueOutput("Value", () => value);
        }
    }
}
