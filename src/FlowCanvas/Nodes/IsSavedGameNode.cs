/*
 * Outputs the gameplay manager's saved-game flag from the shared context, read each time the value
 * port is pulled.
 */
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Is Saved Game")]
    [Category("Custom/Queries")]
    public class IsSavedGameNode : FlowControlNode
    {
        protected override void RegisterPorts() {
            AddValueOutput("Is Saved Game", GetValue);
        }

        private bool GetValue() {
            return Context.Me.GameplayManager.IsSavedGame;
        }
    }
}
