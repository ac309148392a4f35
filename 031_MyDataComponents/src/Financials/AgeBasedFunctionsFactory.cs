/*
 * Turns a text name of an age-based depreciation method into a calculator. The name has its spaces
 * removed and is parsed case-insensitively into AgeBasedType, and PrimeCost or DiminishingValue
 * yields a new calculator on each call. Null, empty or unrecognised names give null instead.
 */
using System;

namespace MyData.Components.Financials
{
    /// <summary>
    /// Represents a Factory for creating Age Base Calculators
    /// </summary>
    public class AgeBasedFunctionsFactory
    {
        /// <summary>
        /// Gets the calc.
        /// </summary>
        /// <param name="ageBaseType">Type of the age base.</param>
        /// <returns></returns>
        public virtual IAgeBaseCalculator GetCalc(string ageBaseType)
        {
            if (string.IsNullOrEmpty(ageBaseType))
                return null;

            // Removing spaces lets a display name such as "Prime Cost" or "diminishing value"
            // match an enum member, since the parse below ignores case.
            string ageBaseCalc = ageBaseType.Replace(" ", String.Empty);

            AgeBasedType divaluetype;
            bool hasCalc = Enum.TryParse(ageBaseCalc, true, out divaluetype);

            // A name that matches no member returns null, the same result as null or empty input,
            // so callers must check for null.
            if(!hasCalc)
                return null;
            
            switch (divaluetype)
            {
                case AgeBasedType.PrimeCost:
                    return new PrimeCostCalculator();
                case AgeBasedType.DiminishingValue:
                    return new DiminishingValueCalculator();
                default:
                    // Reached by any parsed AgeBasedType member other than the two handled above.
                    throw new NotImplementedException(String.Format("The '{0}' case is not handled.", divaluetype)); 
            }
        }
    }
    
}
