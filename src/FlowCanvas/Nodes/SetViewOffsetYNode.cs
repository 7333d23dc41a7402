/*
 * Tweens the local Y position of an entity's view object with DOTween and continues at once. The
 * object is whatever Utils.FindGameObject returns for the entity's GO and the name "Asset". If the
 * entity input or that lookup is null, nothing moves.
 */
using UnityEngine;
using DG.Tweening;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Set View Offset Y")]
	[Category ("Custom/Actions")]
	public class SetViewOffsetYNode : FlowControlNode
    {
        private FlowOutput fOut;

        private ValueInput<Entity> entity;
        private ValueInput<float> offsetY;
        private ValueInput<float> duration;

        protected override void RegisterPorts()
        {
            AddFlowInput("In", Process);

			entity = AddValueInput<Entity>("Entity");
            offsetY = AddValueInput<float>("Offset Y");
            duration = AddValueInput<float>("Duration Secs");

            fOut = AddFlowOutput("Out");
        }

        private void Process(Flow f)
        {
		    if(entity != null && entity.value != null)
            {
                var viewGO = Utils.FindGameObject(entity.value.GO, "Asset");
                if (viewGO != null)
                {
                    // DOLocalMoveY animates localPosition.y to offsetY over duration seconds, and
                    // Out does not wait for the tween to finish.
                    viewGO.transform.DOLocalMoveY(offsetY.value, duration.value);
                }
            }

			fOut.Call(f);
        }
    }
}
