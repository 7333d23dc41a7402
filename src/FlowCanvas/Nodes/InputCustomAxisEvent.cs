/*
 * Watches a user-defined list of Input Manager axes and fires Out on every update in which any of
 * them is non-zero, plus once more when all return to zero. Each named axis gets a value output
 * reading what the latest Update stored.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Input Axis (Custom)")]
    [Category("Events/Input")]
    [Description("You are free to define any Input Axis in this node.\nAxis can be set in 'Project Settings/Input'.\nCalls Out when either of the Axis defined is not zero")]
    public class InputCustomAxisEvent : EventNode, IUpdatable
    {
        public List<string> axis = new List<string>();

        FlowOutput o;
        float[] axisValues;
        bool calledLastFrame;

        protected override void RegisterPorts() {
            o = AddFlowOutput("Out");
            // The array is sized when ports are registered, and the indices follow the list
            // positions. For example, axes ["A", "", "B"] create ports with ids "0" and "2", and
            // the empty entry is skipped.
            axisValues = new float[axis.Count + 1];
            for (var i = 0; i < axis.Count; i++) {
                // Copying i into j gives each lambda its own captured index. Capturing the
                // for-loop variable directly would make every port read the final value of i.
                var j = i;
                if (!string.IsNullOrEmpty(axis[j])) {
                    AddValueOutput(axis[j], () => { return axisValues[j]; }, j.ToString());
                }
            }
        }

        public void Update() {

            var hasValue = false;
            for (var i = 0; i < axis.Count; i++) {
                // Null or empty entries are skipped here just as in RegisterPorts, so their slots
                // are never updated.
                if (!string.IsNullOrEmpty(axis[i])) {
                    float current = Input.GetAxis(axis[i]);
                    axisValues[i] = current;
                    if (current != 0) {
                        hasValue = true;
                    }
                }
            }

            if (hasValue) {
                o.Call(new Flow(1f));
                calledLastFrame = true;
            }

            // A single release call fires on the first frame all axes read zero, so listeners see
            // the zero values once before the node goes quiet.
            if (!hasValue && calledLastFrame) {
                o.Call(new Flow(1f));
                calledLastFrame = false;
            }
        }
    }
}
