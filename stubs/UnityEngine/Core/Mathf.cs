// Stand-in for Unity's UnityEngine.Mathf: float math helpers (trigonometry, clamping, interpolation, rounding,
// smoothing and 2D Perlin noise), computed with System.Math.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// Unity's Mathf has many more members (Pow, Atan2, MoveTowards, Approximately and others);
        /// only these exist here.
        /// </summary>
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 180f / PI;
        public const float Epsilon = float.Epsilon;

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static int Abs(int value)
        {
            return Math.Abs(value);
        }

        public static float Min(float a, float b)
        {
            return a < b ? a : b;
        }

        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }

        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }

        // 1 for zero and positive values, -1 for negative ones.
        public static float Sign(float f)
        {
            return f >= 0f ? 1f : -1f;
        }

        public static float Clamp(float value, float min, float max)
        {
            if (value < min)
            {
                return min;
            }
            return value > max ? max : value;
        }

        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }
            return value > max ? max : value;
        }

        public static float Clamp01(float value)
        {
            return Clamp(value, 0f, 1f);
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        public static float LerpUnclamped(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        // A critically damped spring towards target over Time.deltaTime (the usual closed-form approximation), never
        // overshooting the target.
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // Unity also has overloads that take maxSpeed and deltaTime; this stub has only this
            // one, which leaves the change unlimited, as Unity's does when no maxSpeed is given.
            float deltaTime = Time.deltaTime;
            smoothTime = Max(0.0001f, smoothTime);
            float omega = 2f / smoothTime;
            float x = omega * deltaTime;
            float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - target;
            float originalTarget = target;
            target = current - change;
            float temp = (currentVelocity + omega * change) * deltaTime;
            currentVelocity = (currentVelocity - omega * temp) * exp;
            float result = target + (change + temp) * exp;
            if (originalTarget - current > 0f == result > originalTarget)
            {
                result = originalTarget;
                currentVelocity = deltaTime > 0f ? (result - originalTarget) / deltaTime : 0f;
            }
            return result;
        }

        // 2D gradient noise in [0, 1], smooth and repeatable for the same inputs.
        public static float PerlinNoise(float x, float y)
        {
            // The noise comes from this stub's own hash and gradients, so its values do not match
            // Unity's for the same inputs; Unity's result may also fall slightly outside [0, 1],
            // while this one is clamped into it.
            int xi = (int)Math.Floor(x);
            int yi = (int)Math.Floor(y);
            float xf = x - xi;
            float yf = y - yi;
            float u = Fade(xf);
            float v = Fade(yf);
            float n00 = Gradient(Hash(xi, yi), xf, yf);
            float n10 = Gradient(Hash(xi + 1, yi), xf - 1f, yf);
            float n01 = Gradient(Hash(xi, yi + 1), xf, yf - 1f);
            float n11 = Gradient(Hash(xi + 1, yi + 1), xf - 1f, yf - 1f);
            float nx0 = LerpUnclamped(n00, n10, u);
            float nx1 = LerpUnclamped(n01, n11, u);
            float n = LerpUnclamped(nx0, nx1, v);
            return Clamp01(n * 0.7071f + 0.5f);
        }

        private static float Fade(float t)
        {
            return t * t * t * (t * (t * 6f - 15f) + 10f);
        }

        private static int Hash(int x, int y)
        {
            unchecked
            {
                uint h = (uint)x * 374761393u + (uint)y * 668265263u;
                h = (h ^ (h >> 13)) * 1274126177u;
                return (int)((h ^ (h >> 16)) & 7);
            }
        }

        private static float Gradient(int hash, float x, float y)
        {
            switch (hash)
            {
                case 0: return x + y;
                case 1: return -x + y;
                case 2: return x - y;
                case 3: return -x - y;
                case 4: return x;
                case 5: return -x;
                case 6: return y;
                default: return -y;
            }
        }
    }
}
