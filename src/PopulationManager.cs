/*
 * Counts one side's population against its room for it. Every living unit of the team takes its
 * entity data's PopulationSpace, and every living building of the team (houses, the town centre)
 * gives its PopulationCapacity; the sum of the capacities is PopulationMax. The counts are taken
 * again on the frame after a team's entities change, and on the local side a changed count is
 * announced with PopulationValueChanged. HasSpace always answers true in modes without a
 * population limit; otherwise it counts at once and, when asked, announces PopulationLimitReached
 * on the local side.
 */
using System.Collections.Generic;

public class PopulationManager : ManagerBase
{
    public TeamID TeamId { get; private set; }

    public int PopulationMax { get; private set; }

    private int population;
    private bool isCountDirty;

    public void Setup(TeamID teamId)
    {
        TeamId = teamId;
    }

    public override void RegisterEvents()
    {
        base.RegisterEvents();

        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.EntityAboutToDeactivate);
        ObserveEvent(EventId.EntityCaptured);
        ObserveEvent(EventId.EntityHired);
    }

    public override void Initialize()
    {
        population = 0;
        PopulationMax = 0;
        isCountDirty = false;

        base.Initialize();
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                Count();
                SendPopulationValueChanged();
                break;

            // An entity that dies or is deactivated is still active while the event goes out, so
            // the count waits for the next frame.
            case EventId.EntityInitialized:
            case EventId.EntityDied:
            case EventId.EntityAboutToDeactivate:
            case EventId.EntityCaptured:
            case EventId.EntityHired:
                isCountDirty = true;
                break;
        }
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        if (isCountDirty)
        {
            isCountDirty = false;
            int oldPopulation = population;
            int oldPopulationMax = PopulationMax;
            Count();
            if (population != oldPopulation || PopulationMax != oldPopulationMax)
            {
                SendPopulationValueChanged();
            }
        }
    }

    public bool HasSpace(bool sendEvent)
    {
        if (!Context.Me.GameplayManager.GameModeObject.HasLimitedPopulationSpace())
        {
            return true;
        }

        Count();
        bool hasSpace = population < PopulationMax;
        if (!hasSpace && sendEvent && IsLocalTeam())
        {
            Context.Me.EventManager.SendEvent(EventId.PopulationLimitReached);
        }

        return hasSpace;
    }

    private void Count()
    {
        int space = 0;
        int capacity = 0;

        List<Entity> entityList = Context.Me.TeamManager.GetTeam(TeamId).EntityList;
        for (int i = 0; i < entityList.Count; ++i)
        {
            Entity entity = entityList[i];
            if (!EntityUtils.IsValidAndAlive(entity) || EntityUtils.IsDead(entity))
            {
                continue;
            }

            // VFX entities have no data row and take no part.
            EntityComponent entityComponent = entity.Get<EntityComponent>(ComponentType.EntityComponent);
            if (entityComponent == null)
            {
                continue;
            }

            if (EntityUtils.IsBuilding(entity))
            {
                capacity += entityComponent.VO.PopulationCapacity;
            }
            else
            {
                space += entityComponent.VO.PopulationSpace;
            }
        }

        population = space;
        PopulationMax = capacity;
    }

    private void SendPopulationValueChanged()
    {
        if (IsLocalTeam())
        {
            Context.Me.EventManager.SendEvent(EventId.PopulationValueChanged, population);
        }
    }

    private bool IsLocalTeam()
    {
        return TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
    }
}
