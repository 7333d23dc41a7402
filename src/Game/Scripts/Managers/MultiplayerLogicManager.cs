/*
 * Applies entity updates received from the network to local entities, found by number in
 * EntityFactory.EntityDictionary. Every method returns silently when the number is absent or maps
 * to a null entity. The destination methods keep a version counter per entity on its
 * NetworkCharacterComponent and apply an update only when its version is strictly newer, so
 * repeated or late messages are dropped. Manual and normal destinations each have their own
 * counter, so one kind of update never blocks the other.
 */
using ASL.GameLogic.Damage;
using UnityEngine;

namespace Game.Scripts.Managers
{
    public static class MultiplayerLogicManager
    {
        /// <summary>
        /// Kills the entity through its HealthComponent, passing null and true; an entity without
        /// that component is left untouched.
        /// </summary>
        public static void KillEntity(int entityNumber)
        {
            if (!EntityFactory.EntityDictionary.ContainsKey(entityNumber))
            {
                return;
            }

            Entity entity = EntityFactory.EntityDictionary[entityNumber];

            if (entity != null)
            {
                HealthComponent healthComponent = entity.Get<HealthComponent>(ComponentType.HealthComponent);
                if (healthComponent != null)
                {
                    Debug.LogErrorFormat("Killing Entity: Entity Number: {0}", entityNumber);
                    healthComponent.KillEntity(null, true);
                }
            }
        }

        /// <summary>
        /// A value of -1 for either target number means that target is not changed by this update.
        /// </summary>
        public static void SetTargets(int entityNumber, int targetNumber, int manualTargetNumber)
        {
            if (!EntityFactory.EntityDictionary.ContainsKey(entityNumber))
            {
                return;
            }

            Entity entity = EntityFactory.EntityDictionary[entityNumber];

            if (entity == null)
            {
                return;
            }

            TargetComponent tc = entity.Get<TargetComponent>(ComponentType.TargetComponent);

            // The manual target is applied before the regular target, and only through
            // TrySetManualTargetIfValid.
            if (manualTargetNumber != -1 && EntityFactory.EntityDictionary.ContainsKey(manualTargetNumber))
            {
                Entity manualTargetEntity = EntityFactory.EntityDictionary[manualTargetNumber];

                if (manualTargetEntity != null)
                {
                    EntityUtils.TrySetManualTargetIfValid(entity, manualTargetEntity);
                }
            }

            if (targetNumber != -1 && EntityFactory.EntityDictionary.ContainsKey(targetNumber))
            {
                Entity targetEntity = EntityFactory.EntityDictionary[targetNumber];

                if (targetEntity != null)
                {
                    tc.SetTargetNetwork(targetEntity);
                }
            }
        }

        public static void SetManualDestination(int entityNumber, Vector3 destination, int manualDestinationVersion)
        {
            if (!EntityFactory.EntityDictionary.ContainsKey(entityNumber))
            {
                return;
            }

            Entity entity = EntityFactory.EntityDictionary[entityNumber];

            if (entity == null)
            {
                return;
            }

            NetworkCharacterComponent ncc = entity.Get<NetworkCharacterComponent>(ComponentType.NetworkCharacterComponent);

            // Suppose the last synced version is 4: an update with version 5 is applied and 5 is
            // stored, while a repeated 5 or a late 3 is ignored. The version is stored before the
            // MoveComponent check, so an entity without one still uses up the version.
            if (ncc.LastSyncedManualDestinationVersion < manualDestinationVersion)
            {
                ncc.LastSyncedManualDestinationVersion = manualDestinationVersion;

                MoveComponent mc = entity.Get<MoveComponent>(ComponentType.MoveComponent);

                if (mc != null)
                {
                    EntityUtils.SetManualDestination(entity, destination);
                }
            }
        }

        public static void SetDestination(int entityNumber, Vector3 destination, int destinationVersion)
        {
            if (!EntityFactory.EntityDictionary.ContainsKey(entityNumber))
            {
                return;
            }

            Entity entity = EntityFactory.EntityDictionary[entityNumber];

            if (entity == null)
            {
                return;
            }

            NetworkCharacterComponent ncc = entity.Get<NetworkCharacterComponent>(ComponentType.NetworkCharacterComponent);

            // This works the same way as the manual case, but it reads and writes
            // LastSyncedDestinationVersion.
            if (ncc.LastSyncedDestinationVersion < destinationVersion)
            {
                ncc.LastSyncedDestinationVersion = destinationVersion;

                MoveComponent mc = entity.Get<MoveComponent>(ComponentType.MoveComponent);

                if (mc != null)
                {
                    EntityUtils.SetDestination(entity, destination);
                }
            }
        }
    }
}
