// Stand-in for DOTween's DG.Tweening.Core.Easing: evaluates an Ease curve at a fraction of a tween's duration.
using System;

namespace DG.Tweening.Core
{
    internal static class EaseManager
    {
        const float BackOvershoot = 1.70158f;

        // f runs from 0 to 1 over the tween; the result is 0 at the start value and 1 at the end
        // value (Back and Elastic curves go past 1 on the way).
        internal static float Evaluate(Ease ease, float f)
        {
            if (f <= 0f)
            {
                return 0f;
            }
            if (f >= 1f)
            {
                return 1f;
            }
            switch (ease)
            {
                case Ease.InBack:
                    return f * f * ((BackOvershoot + 1f) * f - BackOvershoot);
                case Ease.OutBack:
                    {
                        float g = f - 1f;
                        return g * g * ((BackOvershoot + 1f) * g + BackOvershoot) + 1f;
                    }
                case Ease.InOutCubic:
                    if (f < 0.5f)
                    {
                        return 4f * f * f * f;
                    }
                    else
                    {
                        float g = -2f * f + 2f;
                        return 1f - g * g * g / 2f;
                    }
                case Ease.OutCubic:
                    {
                        float g = 1f - f;
                        return 1f - g * g * g;
                    }
                case Ease.InOutSine:
                    return (float)(-(Math.Cos(Math.PI * f) - 1.0) / 2.0);
                case Ease.OutCirc:
                    {
                        float g = f - 1f;
                        return (float)Math.Sqrt(1f - g * g);
                    }
                case Ease.OutElastic:
                    return (float)(Math.Pow(2.0, -10.0 * f) * Math.Sin((f * 10.0 - 0.75) * (2.0 * Math.PI / 3.0)) + 1.0);
                case Ease.OutQuad:
                default:
                    return -f * (f - 2f);
            }
        }
    }
}
