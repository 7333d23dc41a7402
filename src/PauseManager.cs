/// <summary>
/// Turns UI and game-flow events into one GamePaused broadcast. Opening the pause popup, clicking a
/// collectible item, or reaching a revivable game end pauses play. Closing the pause popup, the
/// collectible items popup or the revive UI resumes it. Nothing is counted, so a single close
/// resumes play even if another screen is still open.
/// </summary>
public class PauseManager : ManagerBase
{
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UIPauseClicked);
        ObserveEvent(EventId.UIPausePopupCloseClicked);
        ObserveEvent(EventId.UIInfoClicked);

        ObserveEvent(EventId.RevivableGameEnded);
        ObserveEvent(EventId.UIReviveGameUIClosed);

        ObserveEvent(EventId.UICollectibleItemClicked);
        ObserveEvent(EventId.UICollectibleItemsPopupCloseClicked);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        // Any other event id falls through and has no effect.
        switch (eventId)
        {
            case EventId.UIPauseClicked:
            case EventId.UICollectibleItemClicked:
            case EventId.RevivableGameEnded:
                PauseGame(true);
                break;
            case EventId.UIPausePopupCloseClicked:
            case EventId.UICollectibleItemsPopupCloseClicked:
            case EventId.UIReviveGameUIClosed:
                PauseGame(false);
                break;
        }
    }

    private void PauseGame(bool pause)
    {
        // The flag travels as the event payload: true to pause, false to resume.
        Context.Me.EventManager.SendEvent(EventId.GamePaused, pause);
    }


}
