/*
 * Reuses the spawn-character node but places the character on the local player's team instead of
 * the owner's; rotation, target copy and life span still apply.
 */
using UnityEngine;
using DG.Tweening;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using FlowCanvas;
using FlowCanvas.Nodes;

namespace FlowCanvas.Nodes
{
	[Name ("Spawn Character Friendly Team")]
	[Category ("Custom/Actions")]
	public class SpawnFriendlyCharacterNode : SpawnCharacterNode
	{
		protected override Entity SpawnCharacter(Entity owner)
		{
			return Context.Me.SpawnManager.SpawnCharacter(characterId.value, spawnPos.value, Context.Me.PlayerContextManager.LocalPlayerTeamId);
		}
	}
}
