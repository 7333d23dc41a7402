/*
 * Builds character entities in two phases that EntityFactory.CreateEntity calls. SetupNewEntity
 * runs only for a fresh GameObject and attaches the full component set, a NavMeshAgent, the
 * behaviour graph and a disabled CharacterController. ConfigureCharacterEntity runs on every
 * spawn, pooled reuse included, and rewrites the per-spawn stats from the EntityVO row. Warriors
 * on enemy or hostile teams have their attack and health raised and capped by
 * ConfigureEnemyAndHostileEntity before research bonuses are added.
 */
using ZendaLix.GameData;
using UnityEngine;

public class EntityCharacterFactory : EntityFactory
{
    public static void SetupNewEntity(Entity entity, string uid, TeamID teamId, System.Object cookie = null)
    {
        entity.GO.AddComponent<UnityEngine.AI.NavMeshAgent>();
        entity.Add<EntityComponent>(ComponentType.EntityComponent);
        entity.Add<ViewComponent>(ComponentType.ViewComponent);
        entity.Add<AnimationComponent>(ComponentType.AnimationComponent);
        entity.Add<CharacterComponent>(ComponentType.CharacterComponent);
        entity.Add<MoveComponent>(ComponentType.MoveComponent);
        entity.Add<HealthComponent>(ComponentType.HealthComponent);
        entity.Add<TargetComponent>(ComponentType.TargetComponent);
        entity.Add<WeaponComponent>(ComponentType.WeaponComponent);
        entity.Add<CapturableComponent>(ComponentType.CapturableComponent);
        entity.Add<TeamComponent>(ComponentType.TeamComponent);
        entity.Add<StanceComponent>(ComponentType.StanceComponent);
        entity.Add<PetOwnerComponent>(ComponentType.PetOwnerComponent);
        entity.Add<PetFollowerComponent>(ComponentType.PetFollowerComponent);
        entity.Add<MinimapComponent>(ComponentType.MinimapComponent);
        entity.Add<LifeSpanComponent>(ComponentType.LifeSpanComponent);
        entity.Add<TagComponent>(ComponentType.TagComponent);

        // The row is looked up by uid, and its WeaponType, PetId, SubType, BehaviourTree and
        // Script fields drive the rest of setup.
        EntityVO row = BaseVO.GetVO<EntityVO>(uid);
        entity.CleanupTime = row.CleanupTimeInSecs;

        entity.Get<EntityComponent>(ComponentType.EntityComponent).VO = row;

        // With ignoreCase true, Enum.Parse matches the row text to a member name in any casing.
        // Text that matches no WeaponType member throws, and setup stops partway.
        WeaponType weaponType = (WeaponType) System.Enum.Parse(typeof(WeaponType), row.WeaponType, true);
        entity.Get<WeaponComponent>(ComponentType.WeaponComponent).WeaponType = weaponType;

        entity.Get<PetOwnerComponent>(ComponentType.PetOwnerComponent).SetPetId(row.PetId);

        CharacterType characterType = (CharacterType) System.Enum.Parse(typeof(CharacterType), row.SubType, true);
        // Only villagers get a CharacterResourceComponent. It is not in the common list above, so
        // it is added here, starting with no resource and no profession.
        if (characterType == CharacterType.Villager)
        {
            entity.Add<CharacterResourceComponent>(ComponentType.CharacterResourceComponent).SetResourceType(ResourceType.Nothing);
            entity.Get<CharacterComponent>(ComponentType.CharacterComponent).SetProfessionType(ProfessionType.Nothing);
        }

        SetupBehaviourTreeAndScript(entity, row.BehaviourTree, row.Script);

        // The controller is added after the behaviour graph and left disabled. Its capsule is 2
        // units tall and centred 1 unit up, so it spans local y 0 to 2.
        CharacterController characterController = entity.GO.AddComponent<CharacterController>();
        characterController.enabled = false;
        characterController.center = new Vector3(0f, 1f, 0f);
        characterController.height = 2f;
        characterController.stepOffset = 0.1f;
        characterController.slopeLimit = 0.1f;

        entity.Add<NetworkCharacterComponent>(ComponentType.NetworkCharacterComponent);
    }

    public static void ConfigureCharacterEntity(Entity entity, string uid, TeamID teamId, System.Object cookie = null)
    {
        EntityVO row = BaseVO.GetVO<EntityVO>(uid);
        CharacterType characterType = (CharacterType) System.Enum.Parse(typeof(CharacterType), row.SubType, true);

        entity.Get<ViewComponent>(ComponentType.ViewComponent).SetView(row);
        entity.Get<MinimapComponent>(ComponentType.MinimapComponent).SetMinimap(row.MinimapPrefab);

        entity.Get<LifeSpanComponent>(ComponentType.LifeSpanComponent).Setup(row.LifeSpanInSecs);

        float health = (float) row.Health;
        float attack = row.Attack;
        // Only warriors on the four enemy or hostile teams are adjusted. Health is passed by ref
        // so the helper can change both values and return the new attack.
        if (characterType == CharacterType.Warrior && (teamId == TeamID.Enemy || teamId == TeamID.Enemy2 || teamId == TeamID.Hostile || teamId == TeamID.Hostile2))
        {
            attack = ConfigureEnemyAndHostileEntity(attack, ref health, row);
        }
        // Research bonuses are added after the enemy cap, so the final health, speed and attack
        // can exceed that cap.
        entity.Get<HealthComponent>(ComponentType.HealthComponent).SetAllHealth(health + Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseUnitHealth, entity));

        CharacterComponent characterComponent = entity.Get<CharacterComponent>(ComponentType.CharacterComponent);
        characterComponent.CharacterUid = uid;
        characterComponent.CharacterRow = row;
        characterComponent.SetCharacterType(characterType);

        MoveComponent moveComponent = entity.Get<MoveComponent>(ComponentType.MoveComponent);
        moveComponent.Speed = row.Speed + Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseUnitSpeed, entity);
        moveComponent.TurnSpeed = row.TurnSpeed;

        WeaponComponent weaponComponent = entity.Get<WeaponComponent>(ComponentType.WeaponComponent);
        weaponComponent.WeaponRange = row.WeaponRange;
        // The squared range is stored alongside the range; for example, a range of 5 gives 25.
        weaponComponent.WeaponRangeSquared = row.WeaponRange * row.WeaponRange;
        weaponComponent.BaseAttackPower = attack + Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseUnitAttack, entity);
        weaponComponent.CooldownTime = row.WeaponCooldown;

        entity.Get<TargetComponent>(ComponentType.TargetComponent).VisionRange = row.TargetVisionRange;

        // The spawn sound is sent from Configure, so it also plays when a pooled entity is
        // respawned.
        Context.Me.EventManager.SendEvent(EventId.PlaySFX, entity, row.SpawnSound);
    }

    /// <summary>
    /// Adds the debug tuning increases and clamps each value to a difficulty-dependent maximum that
    /// is never lower than the row's own base value. Example: row.Attack 10, increase 5 and cap 8
    /// give attack 15 and an effective cap of max(8, 10) = 10, so the result is 10. If the cap is
    /// still 0 or below after the max, no clamping is done.
    /// </summary>
    private static float ConfigureEnemyAndHostileEntity(float attack, ref float health, EntityVO row)
    {
        attack += DebugEngine.Instance.enemyAttackIncrease;
        
        float enemyMaxAttack = Context.Me.GameplayManager.IsDifficultyHard() ? DebugEngine.Instance.enemyMaxAttackHard : DebugEngine.Instance.enemyMaxAttack;
        enemyMaxAttack = Mathf.Max(enemyMaxAttack, row.Attack);
        if (enemyMaxAttack > 0f)
        {
            attack = Mathf.Min(attack, enemyMaxAttack);
        }

        health += DebugEngine.Instance.enemyHealthIncrease;

        float enemyMaxHealth = Context.Me.GameplayManager.IsDifficultyHard() ? DebugEngine.Instance.enemyMaxHealthHard : DebugEngine.Instance.enemyMaxHealth;
        enemyMaxHealth = Mathf.Max(enemyMaxHealth, (float) row.Health);
        if (enemyMaxHealth > 0f)
        {
            health = Mathf.Min(health, enemyMaxHealth);
        }

        return attack;
    }

}
