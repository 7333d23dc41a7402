/*
 * Spawns a projectile for the graph's entity through the entity factories instead of its weapon
 * component. DoAction checks the id and the entity; ShootProjectile then picks a start point,
 * creates a neutral projectile, aims it, sets its power and raises EntityPerformedAttack. The node
 * has no flow output, so nothing follows it.
 */
using GameDataEditor;
using UnityEngine;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Shoot Projectile Independent")]
	[Category ("Custom/Actions")]
	[Description ("Shoot Projectile")]
	public class ShootProjectileIndependentNode : FlowControlNode
	{
		private ValueInput<string> projectileId;
		private ValueInput<Vector3> offsetPos;
        private ValueInput<bool> useOwnerOrTargetAsStartPos;
		/// <summary>
		/// Searched for while null and kept once found, so later shots reuse it.
		/// </summary>
		private GameObject gunLocator;
		
		protected override void RegisterPorts()
		{
			projectileId = AddValueInput<string>("Projectile Id");
			offsetPos = AddValueInput<Vector3>("Offset Pos");
            useOwnerOrTargetAsStartPos = AddValueInput<bool>("Use Owner or Target As Start Pos");

			AddFlowInput("In", DoAction);
		}
		
		private void DoAction(Flow f)
		{
			if (projectileId != null && !string.IsNullOrEmpty(projectileId.value))
			{
				var bb = graphBlackboard as Blackboard;
				var e = bb.GetEntity();

				if(EntityUtils.IsValid(e))
				{
					ShootProjectile();
				}
			}
		}
		
		private void ShootProjectile()
		{
			var ownerEntity = graphBlackboard.GetEntity();
			var target = ownerEntity.Get<TargetComponent>(ComponentType.TargetComponent).Target;
            bool hasTarget = target != null && target.GO != null;
			if (gunLocator == null) 
			{
				gunLocator = Utils.FindGameObject(ownerEntity.GO, "locator_gun");
			}
			// With the flag false and a live target, the start is the target's position, otherwise
			// the owner's, plus the offset. For example, target (10,0,5) with offset (0,1,0) gives
			// (10,1,5). A found locator then replaces this start point, offset included.
			Vector3 startPos = (!useOwnerOrTargetAsStartPos.value && hasTarget 
								? ownerEntity.Get<TargetComponent>(ComponentType.TargetComponent).Target.Position 
								: ownerEntity.GO.transform.position) + offsetPos.value;
			if (gunLocator != null) 
			{
				startPos = gunLocator.transform.position;
			}
			var projectile = EntityFactory.CreateEntity( projectileId.value, EntityType.Projectile
				                                       ,TeamID.Neutral, startPos, Quaternion.identity, null);

			// Aims at the target's hit position, or 20 units along the owner's forward axis when
			// there is no target. Power is AttackPower times 3, so 12 becomes 36.
			EntityProjectileFactory.SetExtraParams(projectile 
				, startPos
				, hasTarget ? EntityUtils.GetHitPosition(target) : ownerEntity.Position + ownerEntity.GO.transform.forward * 20f 
				, target
				, ownerEntity
                , ownerEntity.Get<WeaponComponent>(ComponentType.WeaponComponent).AttackPower * 3f);

            Context.Me.EventManager.SendEvent(EventId.EntityPerformedAttack, ownerEntity);
		}
	}
}
