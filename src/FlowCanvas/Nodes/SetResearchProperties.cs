/*
 * Copies six inputs into the ResearchComponent of the graph's entity: research type, title,
 * description, cost id, buff value and duration. The type arrives as a string and is parsed into
 * the ResearchType enum. If the type string is null, the entity is missing, or it has no
 * ResearchComponent, nothing changes. Out is called whenever the method returns.
 */
using System;
using UnityEngine;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
    [Name ("Set Research Properties")]
    [Category ("Custom/Actions")]
	public class SetResearchProperties : FlowControlNode
    {
        private FlowOutput fOut;

        private ValueInput<string> researchTypeStr;
        private ValueInput<string> researchTitle;
        private ValueInput<string> researchDescription;
        private ValueInput<string> researchCostId;
        private ValueInput<float> buffValue;
        private ValueInput<float> duration;

        protected override void RegisterPorts()
        {
            AddFlowInput("In", Process);

            researchTypeStr = AddValueInput<string>("Research Type");
            researchTitle = AddValueInput<string>("Research Title");
            researchDescription = AddValueInput<string>("Research Description");
            researchCostId = AddValueInput<string>("Research Cost Id");
            buffValue = AddValueInput<float>("Buff Value");
            duration = AddValueInput<float>("Research Duration Secs");

            fOut = AddFlowOutput("Out");
        }

        private void Process(Flow f)
        {
            if (researchTypeStr != null && researchTypeStr.value != null)
            {
                var bb = graphBlackboard as Blackboard;
                var e = bb.GetEntity();

                if (e != null && e.Has<ResearchComponent>(ComponentType.ResearchComponent))
                {
                    // Enum.Parse matches ResearchType member names case-sensitively and throws on
                    // a string it cannot parse, so an unknown type ends the node before Out is
                    // called.
                    var rt = (ResearchType) Enum.Parse(typeof(ResearchType), researchTypeStr.value);

                    var rc = e.Get<ResearchComponent>(ComponentType.ResearchComponent);
                    rc.ResearchType = rt;
                    // The duration input, in seconds per its port label, becomes ResearchTime.
                    rc.ResearchTime = duration.value;

                    rc.Title = researchTitle.value;
                    rc.Description = researchDescription.value;
                    rc.ResearchCostId = researchCostId.value;
                    rc.BuffValue = buffValue.value;
                }
            }

			fOut.Call(f);
        }
    }
}
