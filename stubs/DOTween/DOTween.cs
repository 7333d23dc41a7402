// Stand-in for DOTween's DG.Tweening.DOTween: the static entry (Init, Sequence, Kill by target).
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class DOTween
    {
        // Makes the hidden frame-loop object ready. The stand-in keeps no pool of tweens, so the recycling flag
        // changes nothing.
        public static void Init(bool recycleAllByDefault)
        {
            TweenManager.EnsureRunner();
        }

        // A new empty sequence; it starts playing on the next frame.
        public static Sequence Sequence()
        {
            return new Sequence();
        }

        // Kills every running tween (not nested in a sequence) whose target is targetOrId.
        public static void Kill(object targetOrId)
        {
            TweenManager.Kill(targetOrId, false);
        }
    }
}
