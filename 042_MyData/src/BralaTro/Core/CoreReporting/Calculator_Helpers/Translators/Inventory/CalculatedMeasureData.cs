/*
 * Works out one asset row's quantity, area or length, depending on the measure type. Usually it
 * copies a single column. For some column and category table pairs it derives the value from
 * several columns. Only the property that matches the measure type is set, and the other two stay
 * at 0. An unknown measure type leaves all three at 0.
 */
using System.Data;
using Cysalix.Common.Util;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.Inventory
{
    public class CalculatedMeasureData
    {
        public double Quantity { get; private set; }
        public double Area { get; private set; }
        public double Length { get; private set; }

        public CalculatedMeasureData(DataRow assetRow, string measureCloumn, string measureType, string categoryTable)
        {
            switch (measureType)
            {
                case "Quantity":
                    Quantity = DataSetHelper.GetPropertyValue<double>(assetRow, measureCloumn);
                    break;
                case "Area":
                    // A "CalculatedArea" column is summed from other columns only for
                    // HousingLandscaping. For any other category table, Area stays 0 and the named
                    // column is not read.
                    if (measureCloumn == "CalculatedArea")
                    {
                        switch (categoryTable)
                        {
                            case "HousingLandscaping":
                                var mowed = DataSetHelper.GetPropertyValue<double>(assetRow, "mowedArea");
                                var formal = DataSetHelper.GetPropertyValue<double>(assetRow, "formalArea");
                                var hard = DataSetHelper.GetPropertyValue<double>(assetRow, "hardArea");
                                var active = DataSetHelper.GetPropertyValue<double>(assetRow, "activeArea");
                                var passive = DataSetHelper.GetPropertyValue<double>(assetRow, "passiveArea");
                                var additional = DataSetHelper.GetPropertyValue<double>(assetRow, "additionalArea");
                                // For example, mowed 100, formal 20, hard 30, and 0 for the rest
                                // gives an Area of 150.
                                Area = mowed + formal + hard + active + passive + additional;
                                return;
                        }
                    }
                    else
                        Area = DataSetHelper.GetPropertyValue<double>(assetRow, measureCloumn);
                    break;
                case "Length":
                    // A "segmentLength" column is always derived, never read directly. The
                    // category table decides which pair of columns is used.
                    if (measureCloumn == "segmentLength")
                    {
                        switch (categoryTable)
                        {
                            case "Footpaths":
                                var left = DataSetHelper.GetPropertyValue<double>(assetRow, "leftLength");
                                var right = DataSetHelper.GetPropertyValue<double>(assetRow, "rightLength");
                                // Both sides of a footpath are added together, so a 10 left and 12
                                // right footpath segment gives a Length of 22.
                                Length = left + right;
                                break;
                            case "KerbsAndPits":
                                var leftKerb = DataSetHelper.GetPropertyValue<double>(assetRow, "leftKerbLength");
                                var rightKerb = DataSetHelper.GetPropertyValue<double>(assetRow, "rightKerbLength");
                                Length = leftKerb + rightKerb;
                                break;
                            default:
                                var sChainage = DataSetHelper.GetPropertyValue<double>(assetRow, "startChainage");
                                var eChainage = DataSetHelper.GetPropertyValue<double>(assetRow, "endChainage");
                                // The default case uses the chainage span, so start 250 and end
                                // 400 gives 150. If end is less than start, the result is
                                // negative.
                                Length = eChainage - sChainage;
                                break;
                        }
                    }
                    else
                        Length = DataSetHelper.GetPropertyValue<double>(assetRow, measureCloumn);
                    break;
            }
        }
    }
}
