// Stand-in for DOTween's DG.Tweening.Ease, LoopType and TweenCallback: the ease curves, loop kinds and
// callback type the game names.
namespace DG.Tweening
{
    // The curve a tween follows from its start value to its end value. OutQuad is the default of a
    // tween, Linear the curve of a sequence's own timeline.
    public enum Ease
    {
        Linear,
        OutQuad,
        InBack,
        OutBack,
        InOutCubic,
        OutCubic,
        InOutSine,
        OutCirc,
        OutElastic
    }

    // Restart jumps back to the start value at each loop; Yoyo plays every other loop backwards.
    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public delegate void TweenCallback();
}
