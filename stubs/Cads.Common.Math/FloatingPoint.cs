// Stand-in for Cads.Common.Math: compares doubles within a small tolerance.
namespace Cads.Common.Math.FloatingPoint
{
    public static class FloatingPointExtensions
    {
        /// <summary>Tolerance used by IsEqualTo.</summary>
        public const double Tolerance = 1e-9;

        /// <summary>True when the two values differ by no more than the tolerance.</summary>
        public static bool IsEqualTo(this double value, double other)
        {
            return System.Math.Abs(value - other) <= Tolerance;
        }
    }
}
