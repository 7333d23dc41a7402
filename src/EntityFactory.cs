/*
 * Creates entities by type. CreateEntity picks a Setup and a Configure delegate for the
 * EntityType, then reuses a pooled entity for the uid if the pool has one, or otherwise builds a
 * new GameObject and runs Setup. Configure, the team switch and placement run on both paths.
 * Per-spawn values therefore belong in Configure, and component creation belongs in Setup. The
 * type-specific factories share SetupBehaviourTreeAndScript to attach NodeCanvas graphs.
 */
using System.Collections.Generic;
using ZendaLix.GameData;
using NodeCanvas.BehaviourTrees;
using NodeCanvas.Framework;
using FlowCanvas;
using UnityEngine;
using UnityEngine.AI;

public class EntityFactory
{
    /// <summary>
    /// Shared static map from int keys to entities, preallocated for 100 entries.
    /// </summary>
    public static Dictionary<int, Entity> EntityDictionary = new Dictionary<int, Entity>(100);

    public static Entity CreateEntity(string uid, EntityType type, TeamID teamId, Vector3 pos, Quaternion rotation, System.Object cookie = null, int entityNumber = -1)
    {
        System.Action<Entity, string, TeamID, System.Object> Setup = null;
        System.Action<Entity, string, TeamID, System.Object> Configure = null;
        switch (type)
        {
            case EntityType.Building:
                Setup = EntityBuildingFactory.SetupNewEntity;
                Configure = EntityBuildingFactory.ConfigureBuildingEntity;
                break;
            case EntityType.Character:
                Setup = EntityCharacterFactory.SetupNewEntity;
                Configure = EntityCharacterFactory.ConfigureCharacterEntity;
                break;
            case EntityType.Projectile:
                Setup = EntityProjectileFactory.SetupNewEntity;
                Configure = EntityProjectileFactory.ConfigureProjectileEntity;
                break;
            case EntityType.VFX:
                Setup = EntityVFXFactory.SetupNewEntity;
                Configure = EntityVFXFactory.ConfigureVFXEntity;
                break;
            case EntityType.Item:
                Setup = EntityItemFactory.SetupNewEntity;
                Configure = EntityItemFactory.ConfigureEntity;
                break;
        }

        Entity entity = null;
        if (Context.Me.PoolManager.HasEntity(uid))
        {
            entity = Context.Me.PoolManager.GetEntity(uid);
        }
        else
        {
            // Setup and the EntityRef, which lets code holding the GameObject reach its Entity,
            // run only when the pool has no entity for this uid.
            entity = Entity.CreateEntity(new GameObject() { transform = { position = pos, rotation = rotation } }, uid, type);
            Setup(entity, uid, teamId, cookie);

            EntityRef entityRef = entity.GO.AddComponent<EntityRef>();
            entityRef.Entity = entity;
        }

        // Order matters here. The team is switched before Configure runs. Position is applied
        // after Configure because the item and projectile Configure methods reset the position to
        // zero.
        entity.SetEntityNumber(entityNumber);
        Utils.SwitchToTeam(teamId, entity);
        Configure(entity, uid, teamId, cookie);
        SetPositionAndRotation(entity, pos, rotation);

        entity.Create();

        return entity;
    }

    /// <summary>
    /// Entities with a MoveComponent are moved through its Teleport, and all others have the
    /// transform position set directly. Rotation is always set on the transform.
    /// </summary>
    private static void SetPositionAndRotation(Entity entity, Vector3 position, Quaternion rotation)
    {
        if (entity.Has<MoveComponent>(ComponentType.MoveComponent))
        {
            entity.Get<MoveComponent>(ComponentType.MoveComponent).Teleport(position);
        }
        else
        {
            entity.GO.transform.position = position;
        }
        entity.GO.transform.rotation = rotation;
    }

    /// <summary>
    /// Adds one Blackboard holding the entity under "Entity" when a behaviour tree name, a flow
    /// script name or both are given, and both graphs share it. A null or empty name skips its
    /// graph; with neither name, no blackboard is added.
    /// </summary>
    public static void SetupBehaviourTreeAndScript(Entity entity, string behaviourTree, string script)
    {
        bool has_behaviour = string.IsNullOrEmpty(behaviourTree) == false;
        bool has_script = string.IsNullOrEmpty(script) == false;
        bool has_graph = has_behaviour || has_script;

        Blackboard bb = null;
        if (has_graph)
        {
            bb = entity.GO.AddComponent<Blackboard>();
            bb.AddVariable("Entity", typeof(Entity));
            bb.SetValue("Entity", entity);
        }

        if (has_behaviour == true)
        {
            BehaviourTreeComponent behaviourTreeComponent = entity.Add<BehaviourTreeComponent>(ComponentType.BehaviourTreeComponent);
            behaviourTreeComponent.BehaviourTreeOwner = entity.GO.AddComponent<BehaviourTreeOwner>();
            behaviourTreeComponent.BehaviourTreeOwner.blackboard = bb;
            behaviourTreeComponent.BehaviourTreeOwner.behaviour = Context.Me.AssetManager.GetBehaviourTree(behaviourTree);
            // repeat makes the tree start again after it finishes instead of running only once.
            behaviourTreeComponent.BehaviourTreeOwner.repeat = true;
        }

        if (has_script == true)
        {
            ScriptComponent scriptComponent = entity.Add<ScriptComponent>(ComponentType.ScriptComponent);
            scriptComponent.FlowScriptController = entity.GO.AddComponent<FlowScriptController>();
            scriptComponent.FlowScriptController.blackboard = bb;
            scriptComponent.FlowScriptController.behaviour = Context.Me.AssetManager.GetScript(script);
        }
    }
}
