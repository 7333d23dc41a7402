/*
 * Turns the death of an item entity into a pickup: when this component's own entity of type Item
 * is about to die, killed by the local player's team, its ItemVO goes to the main player's
 * inventory.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class ItemComponent : EntityComponentBase
{
	public ItemVO VO
	{
		get;
		set;
	}

	public override void RegisterEvents()
	{
		base.RegisterEvents();
		ObserveEvent(EventId.EntityAboutToDie);
	}
	
	public override void OnEvent(EventId eventId, GameEvent args)
	{
		if(eventId == EventId.EntityAboutToDie && args.Entity != null && args.Entity == Entity)
		{
			// Entities with no VO assigned drop nothing.
			if(VO == null)
				return;

			DamageReceivedEvent damageEvent = (DamageReceivedEvent)args;
			if(Entity.EntityType == EntityType.Item && damageEvent.Attacker != null && damageEvent.Attacker.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
			{
				Context.Me.PlayerContextManager.GetMainPlayer().ItemCollectibleManager.CollectItem(Entity.TypeId, VO);
			}
		}
	}
}
