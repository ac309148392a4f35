/*
 * Holds a category, column name and measure type, the kinds of values CalculatedMeasureData takes
 * as its category table, column and type inputs.
 */
using System;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.Inventory
{
    public class MeasureData
    {
        public String Category { get; set; }
        public String ColumnName { get; set; }
        public String MeasureType { get; set; }
    }
}
