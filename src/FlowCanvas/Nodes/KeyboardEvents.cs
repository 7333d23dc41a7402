/*
 * Polls one keyboard key on every update. Down fires on the press frame, Pressed fires on every
 * held frame including that one, and Up fires on the release frame.
 */
using System;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Keyboard")]
    [Category("Events/Input")]
    [Description("Calls respective outputs when the defined keyboard key is pressed down, held down or released")]
    public class KeyboardEvents : EventNode, IUpdatable
    {
        public KeyCode keyCode = KeyCode.Space;

        public override string name {
            // The node title embeds the key's enum name, uppercased together with its color
            // markup.
            get { return ("<color=#ff5c5c>➥ Keyboard Key '" + keyCode.ToString() + "'</color>").ToUpper(); }
        }

        FlowOutput down;
        FlowOutput up;
        FlowOutput pressed;
        protected override void RegisterPorts() {
            down = AddFlowOutput("Down");
            pressed = AddFlowOutput("Pressed");
            up = AddFlowOutput("Up");
        }

        /// <summary>
        /// The checks run in Down, Pressed, Up order, so on a press frame Down's flow completes
        /// before Pressed's starts.
        /// </summary>
        public void Update() {
            if (Input.GetKeyDown(keyCode)) {
                down.Call(new Flow(1f));
            }

            if (Input.GetKey(keyCode)) {
                pressed.Call(new Flow(1f));
            }

            if (Input.GetKeyUp(keyCode)) {
                up.Call(new Flow(1f));
            }
        }
    }
}
