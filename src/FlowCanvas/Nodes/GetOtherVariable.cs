/*
 * Reads a typed variable by name from a blackboard supplied at runtime through an input port,
 * instead of from the graph's own blackboard.
 */
using System;
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Name("Get Other Of Type<T>")]
    [Category("Variables/Blackboard")]
    [Description("Use this to get a variable value from blackboards other than the one this flowscript is using")]
    [AppendListTypes]
    public class GetOtherVariable<T> : VariableNode
    {
        public override string name {
            get { return "Get Variable"; }
        }

        protected override void RegisterPorts() {
            var bb = AddValueInput<Blackboard>("Blackboard");
            var varName = AddValueInput<string>("Variable");
            // The lookup runs each time Value is pulled, so it uses whichever blackboard and
            // variable name are wired in at that moment.
            AddValueOutput<T>("Value", () => { return bb.value.GetValue<T>(varName.value); });
        }

        /// <summary>
        /// Left empty because this node only reads, so setting a variable does nothing.
        /// </summary>
        public override void SetVariable(object o) {}
    }
}
