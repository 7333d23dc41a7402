/// <summary>
/// Registers three days-survived achievement identifiers with the iOS manager when initialized,
/// listens for the days-survived event, and passes that event's integer value to the days-survived
/// achievement handler.
/// </summary>
public class AchievementsManager : ManagerBase
{
	public override void Initialize()
	{
		Engine.Instance.ManageriOS.RegisterAchievement( "vikingvillage.achievement.survived.days.1" );
		Engine.Instance.ManageriOS.RegisterAchievement( "vikingvillage.achievement.survived.days.5" );
		Engine.Instance.ManageriOS.RegisterAchievement( "vikingvillage.achievement.survived.days.10" );
	}

	public override void RegisterEvents()
	{
		ObserveEvent( EventId.DaysSurvivedChanged );
	}

	public override void OnEvent( EventId eventId, GameEvent args )
	{
		if ( eventId == EventId.DaysSurvivedChanged )
		{
			HandleDaysSurvivedAchievements( args.IntValue );
		}
	}

	private void HandleDaysSurvivedAchievements( int daysSurvived )
	{
	}
}
