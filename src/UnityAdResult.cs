/// <summary>
/// How a rewarded ad ended: it failed to show, the player skipped it, or the player watched it to
/// the end. Only Finished earns the reward.
/// </summary>
public enum UnityAdResult
{
    Failed,
    Skipped,
    Finished,
}
