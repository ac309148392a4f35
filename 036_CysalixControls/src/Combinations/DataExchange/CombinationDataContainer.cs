using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.Combinations.DataExchange
{
    /// <summary>
    /// Combinations as four tables: the combinations by description, their parameters by name,
    /// their states by number with the result, and the value of each parameter in each state.
    /// Built from the combinations to export, or empty to receive an import.
    /// </summary>
    public class CombinationDataContainer : Cysalix.DataExchange.Core.DataContainer
    {
        public const string COMBINATION = "Combination";
        public const string PARAMETER = "Parameter";
        public const string COMBINATION_STATE = "CombinationState";
        public const string PARAMETER_STATE = "ParameterState";
        public const string DESCRIPTION = "Description";
        public const string NAME = "Name";
        public const string STATE = "State";
        public const string RESULT = "Result";
        public const string VALUE = "Value";

        public CombinationDataContainer(IEnumerable<ICombination> combinations)
            : base(createDataSet(combinations ?? new ICombination[0]), false, "Combinations")
        {
        }

        private static DataSet createDataSet(IEnumerable<ICombination> combinations)
        {
            var dataSet = new DataSet("Combinations");
            var combinationTable = table(dataSet, COMBINATION, DESCRIPTION);
            var parameterTable = table(dataSet, PARAMETER, COMBINATION, NAME);
            var stateTable = table(dataSet, COMBINATION_STATE, COMBINATION, STATE, RESULT);
            var parameterStateTable = table(dataSet, PARAMETER_STATE, COMBINATION, STATE, PARAMETER, VALUE);

            foreach (var combination in combinations)
            {
                combinationTable.Rows.Add(combination.Description);
                foreach (var parameter in combination.Parameters)
                    parameterTable.Rows.Add(combination.Description, parameter.Name);
                int number = 0;
                foreach (var state in combination.CombinationStates)
                {
                    number++;
                    stateTable.Rows.Add(combination.Description, number.ToString(), state.Result);
                    foreach (var parameterState in state.ParameterStates)
                        parameterStateTable.Rows.Add(combination.Description, number.ToString(), parameterState.Parameter.Name, parameterState.Value);
                }
            }
            return dataSet;
        }

        private static DataTable table(DataSet dataSet, string name, params string[] columns)
        {
            var table = dataSet.Tables.Add(name);
            foreach (var column in columns) table.Columns.Add(column, typeof(string));
            return table;
        }
    }
}
