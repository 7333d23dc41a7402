/*
 * Fires its Once output a single time, one frame after the graph first starts. The called flag
 * stops later graph starts from firing it again, and a coroutine that yields null provides the
 * one-frame delay.
 */
using System.Collections;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("On Start")]
    [Category("Events/Graph")]
    [Description("Called only once and the first time the Graph is enabled.\nThis is called 1 frame after all Awake events are called.")]
    public class StartEvent : EventNode
    {

        private FlowOutput start;
        private bool called = false;

        public override void OnGraphStarted()
        {
            if ( !called )
            {
                // Set before the wait, so a restart during the delay queues no second call.
                called = true;
                StartCoroutine(DelayCall());
            }
        }

        IEnumerator DelayCall()
        {
            yield return null;          //call after 1 frame
            start.Call(new Flow(1));
        }


        protected override void RegisterPorts()
        {
            start = AddFlowOutput("Once");
        }
    }
}
