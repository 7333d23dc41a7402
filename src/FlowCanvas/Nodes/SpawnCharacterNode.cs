/*
 * Spawns a character from an id, sets its rotation, optionally copies the owner's manual target
 * onto it and gives it a life span, then always calls Out. The spawned entity is kept in a field
 * that the Entity output returns. That field is reset to null on each entry, so it stays null when
 * no id is given or spawning fails. SpawnCharacter is the override point that subclasses replace
 * to choose another team or to spawn a building.
 */
using UnityEngine;
using DG.Tweening;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Spawn Character Own Team")]
	[Category ("Custom/Actions")]
	public class SpawnCharacterNode : FlowControlNode
	{
		private FlowOutput fOut;

		protected ValueInput<string> characterId;
		private ValueInput<bool> cloneSetTarget;
		protected ValueInput<Vector3> spawnPos;
		private ValueInput<Quaternion> spawnRot;
        private ValueInput<int> lifeSpanSecs;

		private Entity entity;

		protected override void RegisterPorts()
		{
            AddFlowInput("In", Process);

			characterId = AddValueInput<string>("Character Id");
			spawnPos = AddValueInput<Vector3>("Spawn Position");
			spawnRot = AddValueInput<Quaternion>("Spawn Rotation");
			cloneSetTarget = AddValueInput<bool>("Clone Own Target");
            lifeSpanSecs = AddValueInput<int>("Life Span Secs");

			AddValueOutput<Entity>("Entity", GetEntity);
            
            fOut = AddFlowOutput("Out");
        }

		private Entity GetEntity()
		{
			return entity;
		}

		/// <summary>
		/// By default, spawns at spawnPos on the owner's team.
		/// </summary>
		protected virtual Entity SpawnCharacter(Entity owner)
		{
			return Context.Me.SpawnManager.SpawnCharacter(characterId.value, spawnPos.value, owner.TeamId);
		}

		private void Process(Flow f)
        {
			entity = null;
			if (!string.IsNullOrEmpty(characterId.value))
			{
				var bb = graphBlackboard as Blackboard;
				var owner = bb.GetEntity();

				entity = SpawnCharacter(owner);

				if(entity != null)
				{
					entity.transform.rotation = spawnRot.value;

					if(cloneSetTarget.value)
					{
						EntityUtils.TrySetManualTargetIfValid(entity, owner.Get<TargetComponent>(ComponentType.TargetComponent).ManualTarget);
					}

                    // A life span of 0 or less leaves the component untouched.
                    if (lifeSpanSecs.value > 0) {
                        entity.Get<LifeSpanComponent>(ComponentType.LifeSpanComponent).Setup(lifeSpanSecs.value);
                    }
				}
			}

            fOut.Call(f);
        }

	}
}
