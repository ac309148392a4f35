/*
 * Turns combinations into a DataSet of four all-text tables for data exchange, or, given null, an
 * empty set of the same shape. Each combination adds one row to Combination, one per parameter to
 * Parameter, one per state to CombinationState and one per parameter of each state to
 * ParameterState. Child rows name their parents by text, the combination's description, the
 * state's result and the parameter's name, rather than by parent ID.
 */
using System.Collections.Generic;
using System.Data;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.Combinations.DataExchange
{
    /// <summary>
    /// Combinations as four tables, whose columns are the fields the import shows: the
    /// combinations, their parameters, their states with the result, and the value of each
    /// parameter in each state, each row with the ID of its object and the description of its
    /// combination. Built from the combinations to export, or empty to receive an import.
    /// </summary>
    public class CombinationDataContainer : Cysalix.DataExchange.Core.DataContainer
    {
        public const string COMBINATION = "Combination";
        public const string PARAMETER = "Parameter";
        public const string COMBINATION_STATE = "CombinationState";
        public const string PARAMETER_STATE = "ParameterState";
        public const string ID = "UniqueId";
        public const string DESCRIPTION = "Description";
        /// <summary>
        /// Dotted names give the path from a row's object to the parent value it carries;
        /// STATE_COMBINATION_DESCRIPTION, for example, is a parameter state's state's combination's
        /// description.
        /// </summary>
        public const string COMBINATION_DESCRIPTION = "Combination.Description";
        public const string NAME = "Name";
        public const string RESULT = "Result";
        public const string STATE_COMBINATION_DESCRIPTION = "CombinationState.Combination.Description";
        public const string STATE_RESULT = "CombinationState.Result";
        public const string PARAMETER_NAME = "Parameter.Name";
        public const string VALUE = "Value";

        /// <summary>
        /// Null is read as no combinations, giving the four tables with columns and no rows.
        /// </summary>
        public CombinationDataContainer(IEnumerable<ICombination> combinations)
            : base(createDataSet(combinations ?? new ICombination[0]), false, "Combinations")
        {
        }

        private static DataSet createDataSet(IEnumerable<ICombination> combinations)
        {
            var dataSet = new DataSet("Combinations");
            var combinationTable = table(dataSet, COMBINATION, ID, DESCRIPTION);
            var parameterTable = table(dataSet, PARAMETER, ID, COMBINATION_DESCRIPTION, NAME);
            var stateTable = table(dataSet, COMBINATION_STATE, ID, COMBINATION_DESCRIPTION, RESULT);
            var parameterStateTable = table(dataSet, PARAMETER_STATE, ID, STATE_COMBINATION_DESCRIPTION, STATE_RESULT, PARAMETER_NAME, VALUE);

            // Example: combination Roads, parameter Width, state High with Width = Wide gives rows
            // (id, Roads), (id, Roads, Width), (id, Roads, High) and (id, Roads, High, Width,
            // Wide).
            foreach (var combination in combinations)
            {
                combinationTable.Rows.Add(id(combination), combination.Description);
                foreach (var parameter in combination.Parameters)
                    parameterTable.Rows.Add(id(parameter), combination.Description, parameter.Name);
                foreach (var state in combination.CombinationStates)
                {
                    stateTable.Rows.Add(id(state), combination.Description, state.Result);
                    foreach (var parameterState in state.ParameterStates)
                        parameterStateTable.Rows.Add(id(parameterState), combination.Description, state.Result, parameterState.Parameter.Name, parameterState.Value);
                }
            }
            return dataSet;
        }

        private static string id(Cysalix.Data.Entity.IPersistenceObject item)
        {
            // An object without UniqueId gives a null cell, not an empty string.
            return item.UniqueId == null ? null : item.UniqueId.ToString();
        }

        private static DataTable table(DataSet dataSet, string name, params string[] columns)
        {
            var table = dataSet.Tables.Add(name);
            // Every column is typed string, whatever the property's type.
            foreach (var column in columns) table.Columns.Add(column, typeof(string));
            return table;
        }
    }
}
