using UnityEngine;

/// <summary>
/// Receives animation-clip events on a character model and re-sends them as game events for the
/// entity at the root of its hierarchy. The event name picks the kind of event: Attack,
/// SpecialAttack, Villager and SFX are matched by prefix and VFX by substring. VFX names also carry
/// the effect and locator ids.
/// </summary>
public class AnimationEventObject : MonoBehaviour
{
	private const string ATTACK = "Attack";
	private const string SPECIAL_ATTACK = "SpecialAttack";
	private const string CAMERA_SHAKE_KEY = "CamShake";
	private const string CUSTOM_CHARACTER_EVENT = "CustomEvent";
	private const string VILLAGER_EVENT = "Villager";
	private const string PLAY_FX_KEY = "VFX";
	private const string PLAY_SFX_KEY = "SFX";

	public void OnAnimationEvent(string eventName)
	{
    // The root object must carry an EntityRef. The lookup runs on every event.
    EntityRef entityRef = transform.root.gameObject.GetComponent<EntityRef>();

		// Order matters: the first matching branch wins. "SpecialAttack" does not start with
		// "Attack", so it reaches its own branch.
		if (eventName.StartsWith(ATTACK))
		{
			Context.Me.EventManager.SendEvent(EventId.AnimationEventAttackReceived, entityRef.Entity);
		}
		else if (eventName.StartsWith(SPECIAL_ATTACK))
		{
			Context.Me.EventManager.SendEvent(EventId.AnimationEventSpecialAttackReceived, entityRef.Entity);
		}
		else if (eventName.StartsWith(VILLAGER_EVENT))
		{
			Context.Me.EventManager.SendEvent( EventId.VillagerAnimationEventReceived, entityRef.Entity, eventName );
		}	
		else if(eventName.Contains(PLAY_FX_KEY))
		{
			// The name must have at least three '|' parts, as in "VFX|Dust|FootL": part 1 is the
			// effect id and part 2 is the locator id.
			string[] split = eventName.Split('|');

			string VFXId = split[1];
			string LocatorId = split[2];

      // Fills the event object held by CookieManager rather than creating a new one for each
      // animation event.
      AnimationVFXReceivedEvent arg = Context.Me.CookieManager.AnimationVFXReceivedEvent;
      arg.SetEntity( entityRef.Entity );
      arg.VFXId = VFXId;
      arg.LocatorId = LocatorId;

			Context.Me.EventManager.SendEvent(EventId.AnimationEventVFXReceived, arg);
		}
		else if (eventName.StartsWith(PLAY_SFX_KEY))
		{
			Context.Me.EventManager.SendEvent(EventId.AnimationEventSFXReceived, entityRef.Entity, eventName);
		}
	}
}
