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
    public PlayerContext PlayerContext { get; private set; }

    private int Population { get; set; }
    public int PopulationMax { get; private set; }

    private bool isCountDirty;

    public void Setup(TeamID teamId, PlayerContext playerContext)
    {
        TeamId = teamId;
        PlayerContext = playerContext;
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
        Population = 0;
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
            int oldPopulation = Population;
            int oldPopulationMax = PopulationMax;
            Count();
            if (Population != oldPopulation || PopulationMax != oldPopulationMax)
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
        bool hasSpace = Population < PopulationMax;
        if (!hasSpace && sendEvent && IsLocalTeam())
        {
            Context.Me.EventManager.SendEvent(EventId.PopulationLimitReached);
        }

        return hasSpace;
    }

    private void Count()
    {
        int population = 0;
        int populationMax = 0;

        List<Entity> entityList = Context.Me.TeamManager.GetTeam(TeamId).EntityList;
        for (int i = 0; i < entityList.Count; ++i)
        {
            Entity entity = entityList[i];
            if (!EntityUtils.IsValidAndAlive(entity) || EntityUtils.IsDead(entity))
            {
                continue;
            }

            EntityComponent entityComponent = entity.Get<EntityComponent>(ComponentType.EntityComponent);
            if (entityComponent == null || entityComponent.VO == null)
            {
                continue;
            }

            if (EntityUtils.IsBuilding(entity))
            {
                populationMax += entityComponent.VO.PopulationCapacity;
            }
            else
            {
                population += entityComponent.VO.PopulationSpace;
            }
        }

        Population = population;
        PopulationMax = populationMax;
    }

    private void SendPopulationValueChanged()
    {
        if (IsLocalTeam())
        {
            Context.Me.EventManager.SendEvent(EventId.PopulationValueChanged, Population);
        }
    }

    private bool IsLocalTeam()
    {
        return TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
    }
}
