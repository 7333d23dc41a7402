/*
 * Event payload naming an entity and the target it just got.
 */
using UnityEngine;

public class TargetSetEvent: GameEvent {
	public Entity Target { get; private set; }
	
	public void SetParams (Entity entity, Entity target) {
		Entity = entity;
		Target = target;
		
	}
}
