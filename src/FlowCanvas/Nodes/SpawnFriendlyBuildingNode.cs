/*
 * Reuses the spawn-character node but spawns a building on the local player's team instead of the
 * owner's; rotation, target copy and life span still apply.
 */
using UnityEngine;
using DG.Tweening;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Spawn Building Friendly Team")]
	[Category ("Custom/Actions")]
	public class SpawnFriendlyBuildingNode : SpawnCharacterNode
	{
		protected override Entity SpawnCharacter(Entity owner)
		{
			return Context.Me.SpawnManager.SpawnBuilding(characterId.value, spawnPos.value, Context.Me.PlayerContextManager.LocalPlayerTeamId);
		}
	}
}
