using System;
namespace MyData.Components.Helpers
{
    /// <summary>
    /// Helper class for Floating-point number math
    /// </summary>
    public static class MathHelper
    {
        /// <summary>
        /// Decimal Precision of floating point numbers
        /// </summary>
        public static double EPSILON = 1e-8;

        /// <summary>
        /// Set to 0 if its absolute value is not greater than 1E-8
        /// </summary>
        /// <param name="val"></param>
        /// <returns>Rounded Value</returns>
        public static double BralaTroRound(double val)
        {
            // For example, 5e-9 and -1e-8 return 0, while 2e-8 is returned unchanged.
            if (Math.Abs(val - 0) > EPSILON)
            {
                return val;
            }
            return 0;
        }
    }
}
