/*
 * Makes the graph's entity fire a projectile by passing the projectile id and an optional VFX id
 * to its WeaponComponent. Nothing happens for an empty id or an entity that EntityUtils.IsValid
 * rejects, and the node has no flow output.
 */
using GameDataEditor;
using UnityEngine;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Shoot Projectile")]
	[Category ("Custom/Actions")]
	[Description ("Shoot Projectile")]
	public class ShootProjectileNode : FlowControlNode
	{
		private ValueInput<string> projectileId;
        private ValueInput<string> vfxId;
        
		protected override void RegisterPorts()
		{
			projectileId = AddValueInput<string>("Projectile Id");
			vfxId = AddValueInput<string>("VFX Id");
            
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
                    // A missing VFX port passes null.
                    var vfxIdValue = vfxId != null ? vfxId.value : null;
                    e.Get<WeaponComponent>(ComponentType.WeaponComponent).ShootProjectile(projectileId.value, vfxIdValue);
				}
			}
		}
	}
}
