/*
 * Forwards physics trigger contacts on a zone collider to the trigger zone manager. This object
 * and the other collider are each resolved through the EntityRef on their root transform. Entering
 * and leaving call the same handler, with true or false as the first argument, and only when the
 * other entity is valid and alive.
 */
using UnityEngine;

public class TriggerZoneBehavior : MonoBehaviour
{
    /// <summary>
    /// Selects the rule the manager's switch applies, such as base, exit or mine.
    /// </summary>
    public string triggerZoneId;

    void OnTriggerEnter(Collider other)
    {
        EntityRef entityRef = this.gameObject.transform.root.GetComponent<EntityRef>();
        EntityRef otherEntityRef = other.gameObject.transform.root.GetComponent<EntityRef>();
        if (otherEntityRef != null)
        {
            if (EntityUtils.IsValid(entityRef.Entity) && EntityUtils.IsValidAndAlive(otherEntityRef.Entity))
            {
                Context.Me.TriggerZoneManager.HandleTriggerZoneEntered(true, entityRef.Entity, otherEntityRef.Entity, this.triggerZoneId);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        EntityRef entityRef = this.gameObject.transform.root.GetComponent<EntityRef>();
        EntityRef otherEntityRef = other.gameObject.transform.root.GetComponent<EntityRef>();
        if (otherEntityRef != null)
        {
            if (EntityUtils.IsValid(entityRef.Entity) && EntityUtils.IsValidAndAlive(otherEntityRef.Entity))
            {
                Context.Me.TriggerZoneManager.HandleTriggerZoneEntered(false, entityRef.Entity, otherEntityRef.Entity, this.triggerZoneId);
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
    }
}
