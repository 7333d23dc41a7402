/*
 * Two players share one device and a static camera: each side has a village fire at a fixed spot
 * 20 units from the centre along z, and input is split into viewport bands by team. Losing the
 * local town center ends the game as a loss and destroying the enemy's ends it as a win, with no
 * revive offered. Days, minimap, mob and night spawns are off.
 */
using UnityEngine;

public class GameModeSameDevice1v1 : GameModeObject
{
	public GameModeSameDevice1v1 () : base(global::GameMode.SameDevice1v1)
	{
	}

	public override void HandleEntityDeath(Entity entity)
	{
		if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerTeamId))
		{
			EndGame(false);
		}
		else if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, TeamID.Enemy))
		{
			EndGame(true);
		}
	}

	public override bool IsGameModeClassicGameplay ()
	{
		return false;
	}

	public override bool ShouldSpawnEnemiesAtNight ()
	{
		return false;
	}

	public override bool CanReviveFailedGame()
	{
		return false;
	}

	public override int GetMaxBuildingSiteRowColSize(TeamID teamId)
	{
		return 2;
	}

	public override bool HasInputViewportBounds()
	{
		return true;
	}

	/// <summary>
	/// The local team takes the band from 0 to 0.4 of the viewport and every other team the band
	/// from 0.6 to 1, so the middle fifth belongs to neither.
	/// </summary>
	public override Vector3 GetInputViewPortXBounds(TeamID teamId)
	{
		if (teamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
		{
			return new Vector3(0f, 0.4f, 0f);
		}
		else
		{
			return new Vector3(0.6f, 1f, 0f);
		}
	}

	public override bool ShouldSpawnMob ()
	{
		return false;
	}

	public override bool ShouldShowDays ()
	{
		return false;
	}

	public override bool IsWinnableGameMode ()
	{
		return false;
	}

	public override bool ShouldCenterCameraOnPlayer()
	{
		return false;
	}

	public override bool IsCameraStatic()
	{
		return true;
	}

	public override Vector3 GetCameraInitialRotation()
	{
		return new Vector3(40f, -270f, 0f);
	}

	public override float GetCameraInitialZoom()
	{
		return 23f;
	}

	public override void HandleNewGameStarted()
	{
		CreateVillage(Context.Me.PlayerContextManager.LocalPlayerTeamId, true);
		CreateVillage(TeamID.Enemy, false);
	}
		
	/// <summary>
	/// Creates the team's village fire and then moves it onto the team's base position.
	/// </summary>
	private void CreateVillage(TeamID teamId, bool showSites)
	{
		Entity fireEntity = Context.Me.PlayerContextManager.GetPlayer(teamId).BuildingManager.CreateVillageFire();

		Vector3 pos = GetVillageBasePos(teamId);
		fireEntity.transform.position = pos;
	}

	public override bool HasMultipleVillages ()
	{
		return true;
	}

	public override bool ShouldShowMinimap()
	{
		return false;
	}

	/// <summary>
	/// Friendly sits at z 20 and Enemy at z -20; any other team gets the origin.
	/// </summary>
	public override Vector3 GetVillageBasePos(TeamID teamId)
	{
		Vector3 pos = Vector3.zero;
		float radiusFromCenter = 20f;
		switch (teamId)
		{
			case TeamID.Friendly:
			pos = new Vector3(0, 0, radiusFromCenter);
			break;
			case TeamID.Enemy:
			pos = new Vector3(0, 0, -radiusFromCenter);
			break;
		}

		return pos;
	}
}
