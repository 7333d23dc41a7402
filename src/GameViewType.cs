/// <summary>
/// The two camera views; TopDownView, at 0, is the view a game starts in.
/// </summary>
public enum GameViewType
{
    TopDownView,
    FirstPersonView,
}
