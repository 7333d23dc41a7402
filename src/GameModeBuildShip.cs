/*
 * Ends the game as a win when the final ship is built while the game is active, and asks for the
 * ship to be shown.
 */
using UnityEngine;

public class GameModeBuildShip : GameModeObject {

	public GameModeBuildShip() : base(GameMode.BuildShip) {
	}

	public override void RegisterEvents() {
		ObserveEvent(EventId.FinalShipBuilt);
	}

	public override void OnEvent(EventId eventId, GameEvent args) {
		if (eventId == EventId.FinalShipBuilt && Context.Me.IsGameActive) {
			EndGame(true);
		}
	}

	public override bool ShouldDisplayShip() {
		return true;
	}
}
