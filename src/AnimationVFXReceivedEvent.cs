/// <summary>
/// Carries the visual effect id and the locator id taken from an animation event.
/// </summary>
public class AnimationVFXReceivedEvent : GameEvent
{
  public string VFXId { get; set; }
  public string LocatorId { get; set; }
}
