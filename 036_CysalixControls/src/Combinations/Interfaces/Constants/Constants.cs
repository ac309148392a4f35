/*
 * Groups string constants named after properties of the combination entities, one class per
 * entity. `RESULT`, `NAME` and `VALUE` match the names passed to `SetPropertyValue` in the entity
 * classes. These classes share their names with the entity classes but live in a separate
 * namespace.
 */
namespace Cysalix.Controls.Combinations.Interfaces.Constants
{
    public class Combination
    {
        public const string COMBINATION_STATES  = "CombinationStates";
        public const string DESCRIPTION         = "Description";
        public const string PARAMETERS          = "Parameters";
        /// <summary>
        /// Null rather than a property name, so comparing a result with it is a null check.
        /// </summary>
        public const string RESULT_NOT_FOUND    = null;
    }

    public class CombinationState
    {
        public const string PARAMETER_STATES   = "ParameterStates";
        public const string RESULT             = "Result";
        public const string COMBINATION        = "Combination";
    }

    public class Parameter
    {
        public const string NAME        = "Name";
        public const string COMBINATION = "Combination";
    }

    public class ParameterState
    {
        public const string VALUE               = "Value";
        public const string COMBINATION_STATE   = "CombinationState";
        public const string PARAMETER           = "Parameter";
    }
}
