using UnityEngine;

/// <summary>
/// Stores a building's type, data row, level and grid cell. It resets the level on Initialize and,
/// for the local player's team, rebuilds full health when building hit-point research completes.
/// </summary>
public class BuildingComponent : EntityComponentBase
{
	public const int MAX_LEVEL = 2;

	public BuildingType BuildingType { get; private set; }
	public EntityVO DataVO { get; set; }
	public bool IsTargetable { get; set; }
	public int Row { get; private set; }
	public int Col { get; private set; }
	public int LevelNumber { get; private set; }

	public BuildingComponent()
	{
		// int.MaxValue in both Row and Col marks a building with no grid cell until
		// SetGridPosition is called. Initialize does not clear this, so a reused building keeps
		// its last cell.
		Row = int.MaxValue;
		Col = int.MaxValue;
    LevelNumber = 0;
	}

	public override void Initialize()
	{
		base.Initialize();

		LevelNumber = 0;

	}

	public void SetLevelNumber(int levelNumber)
	{
		LevelNumber = levelNumber;
	}

	public void SetBuildingType(BuildingType buildingType)
	{
		BuildingType = buildingType;
	}

  public override void RegisterEvents()
  {
	ObserveEvent( EventId.ResearchBuildingHitPointsCompleted );
  }

  public override void OnEvent(EventId eventId, GameEvent args)
  {
	if ( eventId == EventId.ResearchBuildingHitPointsCompleted && EntityUtils.IsValid( Entity ) )
	{
	    if ( Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId )
	    {
		  // Full health becomes base Health plus the research bonus. For example, 500 + 100 sets
		  // both current and maximum health to 600. Buildings on other teams keep their values.
		  Entity.Get<HealthComponent>( ComponentType.HealthComponent ).SetAllHealth( ( Entity.Get<BuildingComponent>( ComponentType.BuildingComponent ).DataVO.Health + Context.Me.ResearchManager.GetGlobalResearchValue( ResearchType.IncreaseBuildingHitPoints, Entity ) ) );
	    }
	}
  }

  public void SetGridPosition( int row, int col )
  {
	Row = row;
	Col = col;
  }

  public bool IsNonGridBuilding()
  {
	return Row == int.MaxValue && Col == int.MaxValue;
  }
}
