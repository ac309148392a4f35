/*
 * Builds an empty data set with two typed tables, one for combination states and one for their
 * parameter values, and passes it to the data-exchange base container. The tables are added before
 * the base constructor runs and are then picked back out by name into typed properties. Callers
 * therefore reach tables and columns through these properties rather than by string.
 */
using System.Data;

namespace MyData.Components.Combinations.DataExchange
{
    /// <summary>
    /// The states of combinations for import: each combination state (its ID, its combination's ID
    /// and its result) and each parameter's value in a state (its ID, the state's and the
    /// parameter's IDs and the value). Empty, to receive an import.
    /// </summary>
    public class MDCombinationDataContainer : Cysalix.DataExchange.Core.DataContainer
    {
        public MDCombinationDataContainer()
            : this(new DataSet("MDCombinations"))
        {
        }

        /// <summary>
        /// Calling addTables inside the base call is what makes the tables exist when the base
        /// receives the data set. The lookups below rely on the table names set in the nested
        /// constructors.
        /// </summary>
        private MDCombinationDataContainer(DataSet dataSet)
            : base(addTables(dataSet), false, "MDCombinations")
        {
            CombinationState = (CombinationStateDataTable)dataSet.Tables["CombinationState"];
            ParameterState = (ParameterStateDataTable)dataSet.Tables["ParameterState"];
        }

        public CombinationStateDataTable CombinationState { get; private set; }

        public ParameterStateDataTable ParameterState { get; private set; }

        private static DataSet addTables(DataSet dataSet)
        {
            dataSet.Tables.Add(new CombinationStateDataTable());
            dataSet.Tables.Add(new ParameterStateDataTable());
            return dataSet;
        }

        public class CombinationStateDataTable : DataTable
        {
            public CombinationStateDataTable()
                : base("CombinationState")
            {
                // Every column is typed as string, so IDs, results and values are all exchanged as
                // text.
                IDColumn = Columns.Add("ID", typeof(string));
                CombinationIDColumn = Columns.Add("CombinationID", typeof(string));
                ResultValueColumn = Columns.Add("ResultValue", typeof(string));
            }

            public DataColumn IDColumn { get; private set; }

            public DataColumn CombinationIDColumn { get; private set; }

            public DataColumn ResultValueColumn { get; private set; }
        }

        public class ParameterStateDataTable : DataTable
        {
            public ParameterStateDataTable()
                : base("ParameterState")
            {
                // This table uses the same text-only layout as the state table. Columns keep the
                // order they are added here, which matters to anything that adds rows by position.
                IDColumn = Columns.Add("ID", typeof(string));
                CombinationStateIDColumn = Columns.Add("CombinationStateID", typeof(string));
                ParameterIDColumn = Columns.Add("ParameterID", typeof(string));
                ValueColumn = Columns.Add("Value", typeof(string));
            }

            public DataColumn IDColumn { get; private set; }

            public DataColumn CombinationStateIDColumn { get; private set; }

            public DataColumn ParameterIDColumn { get; private set; }

            public DataColumn ValueColumn { get; private set; }
        }
    }
}
