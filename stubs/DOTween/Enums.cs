// Stand-in for DOTween's DG.Tweening.Ease, LoopType and TweenCallback: the ease curves, loop kind and
// callback type the game names.
namespace DG.Tweening
{
    // The curve a tween follows from its start value to its end value. OutQuad is the default of a
    // tween.
    public enum Ease
    {
        OutQuad,
        InBack,
        OutBack,
        InOutCubic,
        OutCubic,
        InOutSine,
        OutCirc,
        OutElastic
    }

    // Yoyo plays every other loop backwards.
    public enum LoopType
    {
        Yoyo
    }

    public delegate void TweenCallback();
}
