/*
 * Fires the Down, Pressed and Up outputs from the Input Manager state of a named button, checked
 * once per update. On the first frame of a press both Down and Pressed fire, in that order.
 */
using System;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Input Button")]
    [Category("Events/Input")]
    [Description("Calls respective outputs when the defined Button is pressed down, held down or released.\nButtons are configured in Unity Input Manager.")]
    public class InputButtonEvents : EventNode, IUpdatable
    {
        [RequiredField]
        public string buttonName = "Fire1";

        public override string name {
            // The node title shows the configured button name, uppercased together with its
            // rich-text color markup.
            get { return ("<color=#ff5c5c>➥ Button '" + buttonName + "'</color>").ToUpper(); }
        }

        FlowOutput down;
        FlowOutput up;
        FlowOutput pressed;

        protected override void RegisterPorts() {
            down = AddFlowOutput("Down");
            pressed = AddFlowOutput("Pressed");
            up = AddFlowOutput("Up");
        }

        public void Update() {
            if (Input.GetButtonDown(buttonName)) {
                down.Call(new Flow(1f));
            }

            // Pressed fires on every frame the button is held, including the frame Down fires.
            if (Input.GetButton(buttonName)) {
                pressed.Call(new Flow(1f));
            }

            if (Input.GetButtonUp(buttonName)) {
                up.Call(new Flow(1f));
            }
        }
    }
}
