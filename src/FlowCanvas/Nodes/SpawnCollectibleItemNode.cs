/*
 * Spawns a collectible item from an id on the Enemy team and sets its rotation. For a positive
 * life span it also sets up the item's LifeSpanComponent, then always calls Out. The Item Entity
 * output returns the last spawned item, which is cleared to null on each entry, so an empty id
 * yields null.
 */
using UnityEngine;
using DG.Tweening;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Spawn Collectible Item")]
	[Category ("Custom/Actions")]
	public class SpawnCollectibleItemNode : FlowControlNode
	{
		private FlowOutput fOut;

		protected ValueInput<string> itemId;
		protected ValueInput<Vector3> spawnPos;
		private ValueInput<Quaternion> spawnRot;
        private ValueInput<int> lifeSpanSecs;

		private Entity entity;

		protected override void RegisterPorts()
		{
            AddFlowInput("In", Process);

			itemId = AddValueInput<string>("Item Id");
			spawnPos = AddValueInput<Vector3>("Spawn Position");
			spawnRot = AddValueInput<Quaternion>("Spawn Rotation");
            lifeSpanSecs = AddValueInput<int>("Life Span Secs");

			AddValueOutput<Entity>("Item Entity", GetEntity);
            
            fOut = AddFlowOutput("Out");
        }

		private Entity GetEntity()
		{
			return entity;
		}

		/// <summary>
		/// Virtual so a subclass can replace the spawn call; here the item's team is fixed to
		/// Enemy.
		/// </summary>
		protected virtual Entity SpawnItem()
		{
			return Context.Me.SpawnManager.SpawnCollectibleItem(itemId.value, spawnPos.value, TeamID.Enemy);
		}

		private void Process(Flow f)
        {
			entity = null;
			if (!string.IsNullOrEmpty(itemId.value))
			{
				entity = SpawnItem();
				entity.transform.rotation = spawnRot.value;

                if (lifeSpanSecs.value > 0) {
                    entity.Get<LifeSpanComponent>(ComponentType.LifeSpanComponent).Setup(lifeSpanSecs.value);
                }
			}

            fOut.Call(f);
        }

	}
}
