using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Puts the villager's load down (the PutDownItem animation of AIActionDepositResource) into the
	/// storage it stands at, crediting its team.
	/// </summary>
	public class DepositResourceAction : ActionTask {

		protected override void OnExecute() {
			Entity entity = blackboard.GetEntity();
			Context.Me.EventManager.SendEvent( EventId.ResourceCollectionStateChanged, entity, "PutDownItem" );
			entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).DepositResource();
			Context.Me.EventManager.SendEvent( EventId.ResourceDeposited, entity );
			EndAction( true );
		}
	};
};
