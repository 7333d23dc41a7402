/*
 * A flow node with an ItemId input. When entered, it takes the entity behind the graph's
 * blackboard, reads its EntityType, and then continues through the Rewarded output.
 */
using UnityEngine;
using DG.Tweening;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Reward Self Item")]
	[Category ("Custom/Actions")]
	[Description ("Rewards this Item")]
	[ContextDefinedInputs (typeof(string))]
	public class RewardSelfItemNode : FlowControlNode
	{
		private ValueInput<string> itemId;
		private FlowOutput outFlow;

		protected override void RegisterPorts()
		{
			itemId = AddValueInput<string>("ItemId");
			outFlow = AddFlowOutput("Rewarded");

			AddFlowInput("In", GiveReward);
		}

		private void GiveReward(Flow f)
		{
			var bb = graphBlackboard as Blackboard;
			var e = bb.GetEntity();

			var eType = e.EntityType;

			// Rewarded fires on every entry, after the entity lookup.
			outFlow.Call(f);
		}
	}
}
