/*
 * Carries the payload of a game event: an entity, an opaque cookie, one value of each basic type,
 * a resource type and a view type, so one class serves every event id. Reset returns every field
 * to a neutral value, so an instance can be reused. ResourceTypeStr gives a display name for the
 * three named resource types and an empty string for any other.
 */
using UnityEngine;

[System.Serializable]
public class GameEvent // All members serializable (Not Serializing now, but may need to).
{
    public Entity Entity { get; set; }
    public object Cookie { get; set; }
    public int IntValue { get; set; }
    public float FloatValue { get; set; }
    public string StringValue { get; set; }
    public bool BoolValue { get; set; }
    public Vector3 Vector3Value { get; set; }
    public ResourceType ResourceType { get; set; }
    public GameViewType GameViewType { get; set; }

    // BEGIN: Helper Functions-------------------------
    public string ResourceTypeStr
    {
        get
        {
            switch (ResourceType)
            {
                case ResourceType.Food:
                {
                    return "食物";
                }
                
                case ResourceType.Stone:
                {
                    return "石头";
                }
                
                case ResourceType.Wood:
                {
                    return "木材";
                }
                
                // Nothing and every other resource type give an empty string, never null.
                default:
                {
                    return string.Empty;
                }
            }
        }
    }

    public GameEvent() { }
    
    public GameEvent(Entity entity) { this.Entity = entity; }

    public void SetEntity(Entity entity) { this.Entity = entity; }

    public void SetCookie(object cookie) 
    {
        // Entities belong in Entity, not Cookie. This logs an error but still stores the value.
        if (cookie is Entity)
            Debug.LogErrorFormat("Entity set to cookie object: Investigate! Expected: Set Entity using SetEntity().");
        Cookie = cookie;
    }
        

    public void SetIntValue(int value) { IntValue = value; }

    public void SetFloatValue(float value) { FloatValue = value; }

    public void Reset()
    {
        Entity = null;
        Cookie = null;
        IntValue = 0;
        FloatValue = 0f;
        StringValue = null;
        BoolValue = false;
        Vector3Value = Vector3.zero;
        // Reset uses Nothing and TopDownView as the neutral resource and view values.
        ResourceType = ResourceType.Nothing;
        GameViewType = GameViewType.TopDownView;
    }

    public void SetStringValue(string value) { StringValue = value; }

    public void SetBoolValue(bool value) { BoolValue = value; }

    public void SetVector3Value(Vector3 value) { Vector3Value = value; }

    public void SetResourceType(ResourceType resourceType) { ResourceType = resourceType; }

    public void SetGameViewType(GameViewType gameViewType) { GameViewType = gameViewType; }
    // END: Helper Functions---------------------------
}
