using System;
using System.Collections.Generic;
using Cysalix.Data.Database;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model
{
    /// <summary>
    /// A summary field: a named function over category data with its parameters and display format.
    /// </summary>
    public interface ISummaryFieldConfiguration
    {
        /// <summary>
        /// Gets or sets the database service.
        /// </summary>
        /// <value>
        /// The database service.
        /// </value>
        IDatabaseService DatabaseService { get; set; }

        /// <summary>
        /// Gets or sets the field unique identifier.
        /// </summary>
        /// <value>
        /// The field unique identifier.
        /// </value>
        Guid FieldUniqueID { get; set; }

        /// <summary>
        /// Gets or sets the category identifier.
        /// </summary>
        /// <value>
        /// The category identifier.
        /// </value>
        string CategoryIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        /// <value>
        /// The name of the field.
        /// </value>
        string FieldName { get; set; }

        /// <summary>
        /// Gets or sets the name of the field function.
        /// </summary>
        /// <value>
        /// The name of the field function.
        /// </value>
        string FieldFunctionName { get; set; }

        /// <summary>
        /// Gets or sets the field format string.
        /// </summary>
        /// <value>
        /// The field format string.
        /// </value>
        string FieldFormatString { get; set; }

        /// <summary>
        /// Gets the function params.
        /// </summary>
        /// <value>
        /// The function params.
        /// </value>
        Dictionary<string, string> FunctionParams { get; }

        /// <summary>
        /// Executes the field function.
        /// </summary>
        /// <param name="functionParameters">The function parameters.</param>
        /// <returns></returns>
        string ExecuteFieldFunction(Dictionary<string, object> functionParameters);
    }
}
