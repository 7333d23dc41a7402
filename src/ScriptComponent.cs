/*
 * Keeps an attached FlowCanvas script controller disabled through Initialize and enables it on the
 * first DoUpdate, so the flow script only starts once updates run.
 */
using UnityEngine;
using Artemis.Interface;

public class ScriptComponent : EntityComponentBase
{
    public FlowCanvas.FlowScriptController FlowScriptController { get; set; }

    public override void Initialize()
    {
        if (FlowScriptController != null)
        {
            FlowScriptController.enabled = false;
        }
    }

    public override void DoUpdate(float dt)
    {
        if (FlowScriptController != null && !FlowScriptController.enabled)
        {
            FlowScriptController.enabled = true;
        }
    }
}
