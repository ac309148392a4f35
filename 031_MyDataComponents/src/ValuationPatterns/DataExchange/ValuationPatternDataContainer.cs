/*
 * Turns a set of valuation patterns into a DataSet of two flat tables, or gives empty tables to
 * receive imported rows. The public constructor makes the DataSet and replaces a null pattern list
 * with an empty one. fill runs as the base constructor's argument, so both tables exist and are
 * filled before the base receives the DataSet, and the private constructor then reads them back by
 * name. Patterns and states are linked only by the PatternCode text; no relation joins the tables.
 */
using System.Collections.Generic;
using System.Data;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.ValuationPatterns.DataExchange
{
    /// <summary>
    /// Valuation patterns as two tables for export and import: the patterns (code and description)
    /// and their states (the pattern's code, the condition score or SPI, the condition and the
    /// remaining useful life and written down value in percent). Built from the patterns to
    /// export, or empty (null) to receive an import.
    /// </summary>
    public class ValuationPatternDataContainer : Cysalix.DataExchange.Core.DataContainer
    {
        public ValuationPatternDataContainer(IEnumerable<IValuationPattern> patterns)
            : this(new DataSet("ValuationPatterns"), patterns ?? new IValuationPattern[0])
        {
        }

        private ValuationPatternDataContainer(DataSet dataSet, IEnumerable<IValuationPattern> patterns)
            : base(fill(dataSet, patterns), false, "ValuationPatterns")
        {
            // The casts hold because fill added these exact table types under these names.
            Pattern = (PatternDataTable)dataSet.Tables["Pattern"];
            PatternState = (PatternStateDataTable)dataSet.Tables["PatternState"];
        }

        public PatternDataTable Pattern { get; private set; }

        public PatternStateDataTable PatternState { get; private set; }

        private static DataSet fill(DataSet dataSet, IEnumerable<IValuationPattern> patterns)
        {
            var pattern = new PatternDataTable();
            var patternState = new PatternStateDataTable();
            dataSet.Tables.Add(pattern);
            dataSet.Tables.Add(patternState);
            foreach (var valuationPattern in patterns)
            {
                // Rows.Add takes values in column order. A pattern 'M1' with three states gives
                // one Pattern row and three PatternState rows that each carry 'M1', and that code
                // is the only link between them.
                pattern.Rows.Add(valuationPattern.PatternCode, valuationPattern.Description);
                // Each value is converted to its column type (int for SPI, double for the
                // percentages), and a value that cannot be converted throws ArgumentException.
                foreach (var state in valuationPattern.States)
                    patternState.Rows.Add(valuationPattern.PatternCode, state.ConditionScore, state.Condition, state.RULResult, state.WDVResult);
            }
            return dataSet;
        }

        public class PatternDataTable : DataTable
        {
            public PatternDataTable()
                : base("Pattern")
            {
                PatternCodeColumn = Columns.Add("PatternCode", typeof(string));
                DescriptionColumn = Columns.Add("Description", typeof(string));
            }

            public DataColumn PatternCodeColumn { get; private set; }

            public DataColumn DescriptionColumn { get; private set; }
        }

        public class PatternStateDataTable : DataTable
        {
            public PatternStateDataTable()
                : base("PatternState")
            {
                PatternCodeColumn = Columns.Add("PatternCode", typeof(string));
                SPIColumn = Columns.Add("SPI", typeof(int));
                DescriptionColumn = Columns.Add("Description", typeof(string));
                RULPercentageColumn = Columns.Add("RULPercentage", typeof(double));
                WDVPercentageColumn = Columns.Add("WDVPercentage", typeof(double));
            }

            public DataColumn PatternCodeColumn { get; private set; }

            public DataColumn SPIColumn { get; private set; }

            public DataColumn DescriptionColumn { get; private set; }

            public DataColumn RULPercentageColumn { get; private set; }

            public DataColumn WDVPercentageColumn { get; private set; }
        }
    }
}
