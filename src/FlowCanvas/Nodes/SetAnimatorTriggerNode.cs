/*
 * Fires an Animator trigger on the view object of the graph's entity, then always continues
 * through Out. The view object comes from ViewComponent if present, else from ViewLiteComponent.
 * Nothing is set if the entity has neither, the view has no Animator, or the trigger name is
 * empty.
 */
using UnityEngine;
using DG.Tweening;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Set Animator Trigger")]
	[Category ("Custom/Actions")]
	[Description ("Sets trigger on Animator on View GO")]
	[ContextDefinedInputs (typeof(string))]
	public class SetAnimatorTriggerNode : FlowControlNode
	{
		private ValueInput<string> animatorTrigger;
		private FlowOutput outFlow;

		protected override void RegisterPorts()
		{
			animatorTrigger = AddValueInput<string>("Trigger");
			outFlow = AddFlowOutput("Out");

			AddFlowInput("In", DoAction);
		}

		private void DoAction(Flow f)
		{
			if (animatorTrigger != null && !string.IsNullOrEmpty(animatorTrigger.value))
			{
				var bb = graphBlackboard as Blackboard;
				var entity = bb.GetEntity();

				GameObject viewGO = null;

				// ViewComponent wins when the entity has both components, so a ViewLite view is
				// used only as a fallback.
				if (entity.Has<ViewComponent>(ComponentType.ViewComponent))
				{
					viewGO = entity.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO;
				}
                else if (entity.Has<ViewLiteComponent>(ComponentType.ViewLiteComponent))
                {
                    viewGO = entity.Get<ViewLiteComponent>(ComponentType.ViewLiteComponent).ViewGO;
                }

				if (viewGO != null)
				{
					Animator anim = viewGO.GetComponent<Animator>();
					if(anim != null)
					{
						anim.SetTrigger(animatorTrigger.value);
					}
				}
			}

			// Out is called even when no trigger was set.
			outFlow.Call(f);
		}


	}
}
