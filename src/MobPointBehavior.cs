/*
 * A place in the level where one neutral creep or creep building lives, set up in the scene under
 * the creep spawn root or under a gang root. CreepManager spawns the point's entity type for its
 * team at the point, keeps the spawned entity here, counts the respawn timer down while the point
 * is empty, heals the entity by amountToHealPerSec each second, and links leaders and followers
 * of a gang. A respawn multiplier of zero or less counts as one.
 */
using UnityEngine;

public class MobPointBehavior : MonoBehaviour
{
    public string EntityTypeId;
    public TeamID TeamId;
    public bool isBuilding;
    public bool isLeader;
    public bool isPartOfAGang;
    public bool shouldFollowLeader;
    public float amountToHealPerSec;
    public float respawnTimeMultiplier = 1f;

    /// <summary>
    /// Seconds until the empty point spawns again; set and counted down by CreepManager.
    /// </summary>
    public float respawnTimer;

    /// <summary>
    /// The entity living at this point, or null while the point is empty.
    /// </summary>
    public Entity Entity { get; set; }
}
