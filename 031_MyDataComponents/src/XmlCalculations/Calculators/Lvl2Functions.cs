/*
 * Maps a profile name and a condition code to a fixed percentage from hard-coded tables. The other
 * two methods scale a useful life or a gross replacement value by that percentage. An unknown
 * profile or code gives 0.
 */
namespace MyData.Components.XmlCalculations.Calculators
{
    /// <summary>
    /// Summary description for Lvl2Functions:
    /// </summary>
    public static class Lvl2Functions
    {
        /// <summary>
        /// Calculate Condition RUL
        /// </summary>
        public static double GetCondRulPercentage(string remainingLifeProfile, string condition)
        {
            //-- depending on Remaining Life Profile
            switch (remainingLifeProfile)
            {
                // Profile names and condition codes must match exactly and case-sensitively; a
                // null value matches no case.
                case "Cysalix BM RUL profile - ME":
                    if (condition == "0") return 100.0;
                    if (condition == "1") return 55.0;
                    if (condition == "2") return 35.0;
                    if (condition == "3") return 20.0;
                    if (condition == "4") return 10.0;
                    if (condition == "5") return 5.0;
                    // Code "6" gives 0.01 instead of 0 in each profile; any code outside "0" to
                    // "6" falls through to 0.0.
                    if (condition == "6") return 0.01;
                    break;
                case "Cysalix BM RUL profile - FU":
                    if (condition == "0") return 100.0;
                    if (condition == "1") return 70.0;
                    if (condition == "2") return 45.0;
                    if (condition == "3") return 27.5;
                    if (condition == "4") return 15.0;
                    if (condition == "5") return 5.0;
                    if (condition == "6") return 0.01;
                    break;
                case "Cysalix BM RUL profile - SL":
                    if (condition == "0") return 100.0;
                    if (condition == "1") return 83.0;
                    if (condition == "2") return 66.0;
                    if (condition == "3") return 49.0;
                    if (condition == "4") return 32.0;
                    if (condition == "5") return 15.0;
                    if (condition == "6") return 0.01;
                    break;
                case "Cysalix BM RUL profile - FT":
                    if (condition == "0") return 100.0;
                    if (condition == "1") return 92.5;
                    if (condition == "2") return 80.0;
                    if (condition == "3") return 62.5;
                    if (condition == "4") return 40.0;
                    if (condition == "5") return 20.0;
                    if (condition == "6") return 0.01;
                    break;
                case "Cysalix BM RUL profile - LL":
                    if (condition == "0") return 100.0;
                    if (condition == "1") return 97.5;
                    if (condition == "2") return 90.0;
                    if (condition == "3") return 80.0;
                    if (condition == "4") return 57.5;
                    if (condition == "5") return 30.0;
                    if (condition == "6") return 0.01;
                    break;
            }

            // Default to 0%.
            return 0.0;
        }

        public static double CalcCondRul(double condPercentage, double condRulPercentage, double usefulLife)
        {
            // For example, a useful life of 40 with 35 percent gives 40 * 35 / 100 = 14. A
            // condition percentage of zero or below gives 0, whatever the other inputs are.
            if (condPercentage > 0.0)
                return usefulLife * condRulPercentage / 100.0;
            else return 0.0;
        }

        public static double CalcReplacementCost(double condRulPercentage, double grossReplacementValue)
        {
            // For example, a value of 200000 at 27.5 percent gives 55000; the percentage is not
            // range-checked.
            return grossReplacementValue * condRulPercentage / 100.0;
        }

        /// <summary>
        /// Calculate Condition RUL for the bridge elements
        /// </summary>
        public static double GetBridgeCondRulPercentage(string remainingLifeProfile, string condition)
        {
            //-- depending on Remaining Life Profile
            if (remainingLifeProfile == "Cysalix BM profile - Rails/Bearings" || remainingLifeProfile == "Cysalix BM profile - Surface/Joints")
            {
                // Both the Rails/Bearings and the Surface/Joints profiles share this table. Only
                // codes "1" to "5" are mapped, so "0" gives 0.0 here.
                if (condition == "1") return 92.0;
                if (condition == "2") return 80.0;
                if (condition == "3") return 55.0;
                if (condition == "4") return 20.0;
                if (condition == "5") return 10.0;
            }
            else if (remainingLifeProfile == "Cysalix BM profile - Structure")
            {
                // The Structure profile is higher than the other bridge table for codes "1" to
                // "4": 95 against 92 for code "1". Code "5" is 10 in both tables.
                if (condition == "1") return 95.0;
                if (condition == "2") return 85.0;
                if (condition == "3") return 60.0;
                if (condition == "4") return 25.0;
                if (condition == "5") return 10.0;
            }

            // Default to 0%.
            return 0.0;
        }

    }
}
