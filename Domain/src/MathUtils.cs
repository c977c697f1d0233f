/*
 * Static numeric helpers: range clamps, random values within a range, square roots that return
 * zero for negative input, thin wrappers over Math, and a smooth 0-to-1 curve between two radii
 * that is built on the float Clamp.
 */
using System;

namespace Domain
{
    public class MathUtils
    {
        /// <summary>
        /// The argument order is (min, value, max); min is tested first, so min wins when min &gt;
        /// max, e.g. Clamp(0, -3, 10) returns 0 and Clamp(0, 12, 10) returns 10.
        /// </summary>
        public static int Clamp(int min, int mid, int max)
        {
            if (mid < min)
                return min;

            if (mid > max)
                return max;

            return mid;
        }

        public static float Clamp(float min, float mid, float max)
        {
            if (mid < min)
                return min;

            if (mid > max)
                return max;

            return mid;
        }

        public static double Clamp(double min, double mid, double max)
        {
            if (mid < min)
                return min;

            if (mid > max)
                return max;

            return mid;
        }

        public static float FloatRange(double minVal, double maxVal, MyRandom rand)
        {
            // With no random source this returns the midpoint; otherwise it scales NextDouble
            // linearly, e.g. min 1, max 3 and NextDouble 0.25 give 1.5.
            if (rand == null)
                return (float)((minVal + maxVal) / 2.0);
            return (float)(minVal + rand.NextDouble() * (maxVal - minVal));
        }

        public static int IntRange(int minVal, int maxVal, MyRandom rand)
        {
            // With no random source, or an empty or reversed range, the midpoint is returned using
            // integer division, e.g. (2 + 5) / 2 = 3.
            if (rand == null || minVal >= maxVal)
                return (minVal + maxVal) / 2;

            // The span counts both ends; with min 2 and max 5 it is 4, so Next() returning 13
            // gives 2 + 13 % 4 = 3.
            return minVal + (rand.Next() % (maxVal - minVal + 1));
        }

        public static float Sqrt(float val)
        {
            // Math.Sqrt returns NaN for negative input; this overload returns 0 for it instead.
            if (val < 0f)
                return 0f;
            return (float)Math.Sqrt(val);
        }

        public static double Sqrt(double val)
        {
            if (val < 0.0)
                return 0.0;
            return Math.Sqrt(val);
        }

        public static float Abs(float val)
        {
            return (float)(Math.Abs(val));
        }

        public static double Abs(double val)
        {
            return (Math.Abs(val));
        }

        public static float Max(float val1, float val2)
        {
            return (float)(Math.Max(val1, val2));
        }

        public static double Max(double val1, double val2)
        {
            return (Math.Max(val1, val2));
        }

        public static float Min(float val1, float val2)
        {
            return (float)(Math.Min(val1, val2));
        }

        public static double Min(double val1, double val2)
        {
            return (Math.Min(val1, val2));
        }

        //Scales based on smooth clamping in both inner and outer radii, providing curvature of scale percent around a circle
        public static float GetSmoothScalePercent(float innerRadius, float maxRadius, float currentDistance)
        {
            // A negative inner radius, or an inner radius not below the outer one, yields 0 for
            // every distance.
            if (innerRadius < 0 || innerRadius >= maxRadius)
                return 0.0f;

            currentDistance = Clamp(0.0f, currentDistance, maxRadius);

            if (currentDistance <= innerRadius)
                return 0.0f;

            // Below the midpoint the curve rises quadratically, and above it the curve mirrors
            // that rise, so both halves meet at 0.5. For inner 2 and max 10 (mid 6), distance 4
            // gives 0.125, 8 gives 0.875, and 10 or more, clamped to 10, gives 1.
            float mid = (innerRadius + maxRadius) / 2.0f;
            if (currentDistance <= mid)
            {
                float prcnt = (float)((currentDistance - innerRadius) / (mid - innerRadius));
                return 0.5f * prcnt * prcnt;
            }
            else
            {
                float prcnt = (float)((maxRadius - currentDistance) / (maxRadius - mid));
                return 1.0f - 0.5f * prcnt * prcnt;
            }
        }
    }
}
