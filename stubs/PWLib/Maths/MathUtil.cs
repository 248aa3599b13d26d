// Replaces PWLib's MathUtil for this project.
using System;

namespace PWLib.Maths
{
    public static class MathUtil
    {
        public static double Hypot(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }
    }
}
