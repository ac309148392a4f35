/*
 * Holds one summary field whose value comes from a user-defined SQL Server function, and checks
 * and runs that function. ValidateFunctionMembers reads the function's metadata from
 * INFORMATION_SCHEMA into shared fields: the found flag, the parameter flag and the return type.
 * ExecuteFieldFunction, the FieldFunctionName self-validation and the format-string check all read
 * those fields afterwards, so the format string is tested against a type only after a lookup has
 * run. ExecuteFieldFunction calls the function with five parameters. It passes the scalar through
 * ValidateFormatToFunctionRetType, whose numeric and date helpers write the formatted text into
 * the shared result field. Most failures come back as text beginning with "Error:" rather than as
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using ISupportValidation = Cysalix.Data.Entity.Validation.ISupportValidation;
using ValidationUtility = Cysalix.Data.Entity.Validation.ValidationUtility;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model
{
    /// <summary>
    /// Enterprise Library runs the methods marked [SelfValidation] when this object is validated
    /// with the matching ruleset; FunctionNameValidator belongs to the FieldFunctionName ruleset.
    /// </summary>
    [HasSelfValidation]
    public class SummaryFieldConfiguration : ISummaryFieldConfiguration, ISupportValidation
    {
        /// <summary>
        /// Returned in place of a value when the function yields NULL or nothing, so callers still
        /// get text to show.
        /// </summary>
        private const string NoResultError = "Error: No Result returned or result is null; for specified function.Please check the function definition in Database.";

        /// <summary>
        /// SQL type name of the function's return value, taken from the OUT row of
        /// INFORMATION_SCHEMA.PARAMETERS; it stays empty until a lookup finds such a row, and it
        /// picks the branch in ValidateFormatToFunctionRetType.
        /// </summary>
        private string functionResultDataType = string.Empty;
        /// <summary>
        /// Output buffer shared by the formatting helpers: each writes its formatted text here and
        /// returns only a bool, and ApplyFormattingStyle reads the text back afterwards.
        /// </summary>
        private string result = string.Empty;
        /// <summary>
        /// Set by ValidateFunctionMembers; it is cleared only when the metadata query returns no
        /// rows, and it keeps its last value when DatabaseService is null.
        /// </summary>
        private bool isFunctionFound;
        /// <summary>
        /// True only when the function has exactly five distinct IN parameters and each one matches
        /// a name and type in the expected dictionary.
        /// </summary>
        private bool HasValidFunctionParams;
        private Dictionary<string, string> _lstFunctionParamsToValidate;


        /// <summary>
        /// Each instance gets a new FieldUniqueID and its own copy of the expected-parameter table.
        /// </summary>
        public SummaryFieldConfiguration(IDatabaseService databaseService)
        {
            DatabaseService = databaseService;
            FieldUniqueID = System.Guid.NewGuid();
            InitiateParamsDictionary();
        }

        /// <summary>
        /// Chains to the other constructor, then generates a second FieldUniqueID that replaces the
        /// one the chained constructor set.
        /// </summary>
        public SummaryFieldConfiguration(string categoryIdentifier, IDatabaseService databaseService)
            : this(databaseService)
        {
            FieldUniqueID = System.Guid.NewGuid();
            CategoryIdentifier = categoryIdentifier;
            DatabaseService = databaseService;
        }

        public IDatabaseService DatabaseService { get; set; }
        public Guid FieldUniqueID { get; set; }
        public string CategoryIdentifier { get; set; }
        public string FieldName
        {
            get;
            set;
        }

        public string FieldFunctionName
        {
            get;
            set;
        }

        public string FieldFormatString
        {
            get;
            set;
        }


        /// <summary>
        /// Hands out the live dictionary, so a caller that changes it changes what
        /// ValidateFunctionMembers accepts.
        /// </summary>
        public Dictionary<string, string> FunctionParams
        {
            get { return _lstFunctionParamsToValidate; }
        }

        /// <summary>
        /// Names must equal the function's parameter names exactly, including the @ prefix, and the
        /// values are INFORMATION_SCHEMA DATA_TYPE names; ExecuteFieldFunction binds the same five
        /// names.
        /// </summary>
        private void InitiateParamsDictionary()
        {
            _lstFunctionParamsToValidate = new Dictionary<string, string>();
            _lstFunctionParamsToValidate.Add("@CategoryIdentifier", "varchar");
            _lstFunctionParamsToValidate.Add("@CurrentTableName", "varchar");
            _lstFunctionParamsToValidate.Add("@ArchiveTableName", "varchar");
            _lstFunctionParamsToValidate.Add("@UniqueID", "int");
            _lstFunctionParamsToValidate.Add("@ArchiveTimestamp", "datetime");
        }

        public string ExecuteFieldFunction(Dictionary<string, object> functionParameters)
        {
            string executedfunctionResult = string.Empty;
            ValidateFunctionMembers(FieldFunctionName);
            // With no DatabaseService the lookup does nothing, so on a new instance this flag is
            // still false and the not-found message is returned.
            if (!isFunctionFound)
            {
                executedfunctionResult = "Error: Function Name specified doesn't exists in Database. Please Create one before using it.";
                return executedfunctionResult;
            }
            if (!HasValidFunctionParams)
            {
                executedfunctionResult = "Error: Function doesn't have one or more Parameters. It must have CategoryIdentifier,CurrentTableName,ArchiveTableName,UniqueID,ArchiveTimestamp parameters.";
                return executedfunctionResult;
            }
            // When the lookup found no OUT row, as happens for a function without a scalar return
            // row, this block is skipped and an empty string is returned.
            if (!String.IsNullOrEmpty(functionResultDataType) && isFunctionFound)
            {
                using (var connection = new SqlConnection(DatabaseService.ConnectionString))
                {
                    // Only the execution below sits inside the try, so a failure to open the
                    // connection propagates to the caller.
                    connection.Open();
                    // A function name can't be passed as a parameter, so it is bracket-quoted with
                    // any ] doubled; for example fnMYD_A]B becomes dbo.[fnMYD_A]]B].
                    string commandText = string.Format("Select dbo.[{0}](@CategoryIdentifier, @CurrentTableName,@ArchiveTableName, @UniqueID,@ArchiveTimestamp)", FieldFunctionName.Replace("]", "]]"));
                    using (var objCommand = new SqlCommand(commandText, connection))
                    {
                        foreach (KeyValuePair<string, object> singleParam in functionParameters)
                        {
                            if (singleParam.Key.Equals("@CategoryIdentifier", StringComparison.InvariantCultureIgnoreCase))
                            {
                                objCommand.Parameters.Add("@CategoryIdentifier", SqlDbType.VarChar).Value = singleParam.Value;
                            }
                            else if (singleParam.Key.Equals("@UniqueID", StringComparison.InvariantCultureIgnoreCase))
                            {
                                objCommand.Parameters.Add("@UniqueID", SqlDbType.VarChar).Value = singleParam.Value;
                            }
                            else if (singleParam.Key.Equals("@ArchiveTimestamp", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A null timestamp is sent as SQL NULL; the other values are
                                // assigned as given.
                                objCommand.Parameters.Add("@ArchiveTimestamp", SqlDbType.DateTime).Value = singleParam.Value ?? DBNull.Value;
                            }
                            else if (singleParam.Key.Equals("@CurrentTableName", StringComparison.InvariantCultureIgnoreCase))
                            {
                                objCommand.Parameters.Add("@CurrentTableName", SqlDbType.VarChar).Value = singleParam.Value;
                                // The archive table name is derived from the current one, so
                                // Orders gives Orders_archived. A parameter the caller leaves out
                                // is never added, and the resulting SQL error comes back through
                                // the catch below as an error message.
                                objCommand.Parameters.Add("@ArchiveTableName", SqlDbType.VarChar).Value = string.Format("{0}_archived",singleParam.Value);
                            }

                        }
                        try
                        {
                            // A NULL scalar result comes back as DBNull and is reported as an
                            // error rather than formatted.
                            var scalarValue = objCommand.ExecuteScalar();
                            executedfunctionResult = scalarValue == null || scalarValue == DBNull.Value
                                ? NoResultError
                                : ApplyFormattingStyle(scalarValue.ToString());
                        }
                        catch (Exception ex)
                        {
                            // An exception with an empty message still produces an error text that
                            // names the function.
                            executedfunctionResult = string.IsNullOrEmpty(ex.Message)
                                                        ? string.Format("Error Occurred while Executing specified {0} Function", FieldFunctionName)
                                                        : string.Format("Error: {0}", ex.Message);
                        }

                    }
                }
            }

            return executedfunctionResult;
        }

        /// <summary>
        /// Formats a non-null scalar by running the return-type check on the real value. On success
        /// the text comes from the shared result field written during that check; otherwise an
        /// error naming the return type is returned.
        /// </summary>
        private string ApplyFormattingStyle(string objectValue)
        {
            string formattedResult = string.Empty;
            if (objectValue != null)
            {
                bool formatToFunctionRetTypeResult = ValidateFormatToFunctionRetType(functionResultDataType, objectValue);
                formattedResult = formatToFunctionRetTypeResult
                                ? result
                                : string.Format("Error: Result returned from execution doesn't match with Function Result Type of {0}", functionResultDataType);
            }
            if (formattedResult == null)
            {
                formattedResult = NoResultError;
            }

            return formattedResult;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so at most one of the first four
        /// errors is reported. The database lookup runs only after the name passes all four, and it
        /// may add both of its errors.
        /// </summary>
        [SelfValidation(Ruleset = "FieldFunctionName")]
        private void FunctionNameValidator(ValidationResults results)
        {
            if (string.IsNullOrEmpty(FieldFunctionName))
            {
                results.AddResult(new ValidationResult("Error: Function Name can not be Empty.",
                                                       this, "FieldFunctionName", string.Empty, new NotNullValidator()));
                return;
            }

            // Names of 51 characters or more fail, so 50 is the longest allowed.
            if (!string.IsNullOrEmpty(FieldFunctionName) && FieldFunctionName.Length >= 51)
            {
                results.AddResult(new ValidationResult(string.Format("Error: Function Name can not be long than 50 characters.{0}", new string(FileHelper.InvalidWindowsFileChars)),
                                                        this, "FieldFunctionName", string.Empty, new NotNullValidator()));
                return;
            }

            if (FieldFunctionName.IndexOfAny(FileHelper.InvalidWindowsFileChars) != -1)
            {
                results.AddResult(new ValidationResult("Error: Function Name contains invalid characters " + new string(FileHelper.InvalidWindowsFileChars),
                                                       this, "FieldFunctionName", string.Empty, new NotNullValidator()));
                return;
            }

            // StartsWith(string) is case-sensitive, so fnmyd_Total fails this check.
            if (!FieldFunctionName.StartsWith("fnMYD_"))
            {
                results.AddResult(new ValidationResult("Error: Function Name must start with 'fnMYD_'.", this, "FieldFunctionName",
                                                       string.Empty, new NotNullValidator()));
                return;
            }
            if (DatabaseService != null)
            {
                // This lookup also loads the return type that ValidateFunctionFormatString needs
                // before it will test the format string.
                ValidateFunctionMembers(FieldFunctionName);
                if (!isFunctionFound)
                {
                    results.AddResult(new ValidationResult("Error: Function Name specified doesn't exists in Database. Please Create one before using it.",
                                                       this, "FieldFunctionName", string.Empty, new NotNullValidator()));
                }
                if (!HasValidFunctionParams)
                {
                    results.AddResult(new ValidationResult("Error: Function doesn't have one or more Parameters. It must have CategoryIdentifier,CurrentTableName,ArchiveTableName,UniqueID,ArchiveTimestamp parameters.",
                                                       this, "FieldFunctionName", string.Empty, new NotNullValidator()));
                }
            }
        }


        /// <summary>
        /// Queries INFORMATION_SCHEMA in the connection's initial catalog for the function's
        /// parameters. It records whether the function exists, its return type and whether its IN
        /// parameters match the expected set. Because of the inner join, a routine with no
        /// PARAMETERS rows yields no rows and is treated as not found.
        /// </summary>
        private void ValidateFunctionMembers(string functionNameToMatch)
        {
            var lstValidatedParams = new Dictionary<string, bool>();
            if (DatabaseService != null)
            {
                // The catalog name has to be spliced into the SQL text, so it is bracket-quoted
                // with ] doubled; the routine type and function name go in as bound parameters.
                var builder = new SqlConnectionStringBuilder(DatabaseService.ConnectionString);
                var commandText = string.Format("select para.DATA_TYPE,routine.SPECIFIC_NAME, para.PARAMETER_NAME, para.PARAMETER_MODE " +
                                      "from [{0}].information_schema.routines routine INNER JOIN" +
                                      "	[{0}].INFORMATION_SCHEMA.PARAMETERS para on para.SPECIFIC_NAME = routine.SPECIFIC_NAME " +
                                      "where routine.routine_type = @RoutineType and routine.SPECIFIC_NAME = @FunctionName ",
                                      builder.InitialCatalog.Replace("]", "]]"));

                using (var connection = new SqlConnection(DatabaseService.ConnectionString))
                {
                    connection.Open();
                    using (var objCommand = new SqlCommand(commandText, connection))
                    {
                        objCommand.Parameters.Add("@RoutineType", SqlDbType.NVarChar, 20).Value = "FUNCTION";
                        objCommand.Parameters.Add("@FunctionName", SqlDbType.NVarChar, 128).Value = (object)functionNameToMatch ?? DBNull.Value;
                        using (var objReader = objCommand.ExecuteReader())
                        {
                            if (objReader.HasRows)
                            {
                                while (objReader.Read())
                                {
                                    // SQL Server has already filtered on the name; this repeats
                                    // the comparison case-insensitively.
                                    if (functionNameToMatch.Equals(objReader["SPECIFIC_NAME"].ToString(), StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        isFunctionFound = true;
                                        // The row with mode OUT carries the function's return type
                                        // rather than a caller-supplied parameter.
                                        if (objReader["PARAMETER_MODE"].ToString().Equals("OUT", StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            functionResultDataType = objReader["DATA_TYPE"].ToString();
                                        }
                                        else if (objReader["PARAMETER_MODE"].ToString().Equals("IN", StringComparison.CurrentCultureIgnoreCase)
                                            && !lstValidatedParams.ContainsKey(objReader["PARAMETER_NAME"].ToString()))
                                        {
                                            // Each IN parameter name is recorded once. Its value
                                            // is true only when the same name and the same type
                                            // name appear in the expected dictionary, both
                                            // compared case-sensitively; for example, @UniqueID
                                            // declared as bigint is recorded as false.
                                            var paramName = objReader["PARAMETER_NAME"].ToString();
                                            var paramType = objReader["DATA_TYPE"].ToString();
                                            bool isParamMatch =
                                                _lstFunctionParamsToValidate.Any(
                                                    paramtoValidate =>
                                                    paramtoValidate.Key.Equals(paramName) &&
                                                    paramtoValidate.Value.Equals(paramType)
                                                    && !lstValidatedParams.ContainsKey(paramName));

                                            lstValidatedParams.Add(paramName, isParamMatch);
                                        }

                                    }
                                }
                            }
                            else
                            {
                                isFunctionFound = false;
                            }
                        }
                    }
                }
                // Passes only with exactly five recorded IN parameters, all true. A sixth or a
                // missing parameter makes the count differ from five and fails, and the first
                // false entry stops the loop.
                if (lstValidatedParams.Count > 0 && lstValidatedParams.Count == 5)
                {
                    foreach (KeyValuePair<string, bool> isParamValid in lstValidatedParams)
                    {
                        if (isParamValid.Value)
                        {
                            HasValidFunctionParams = true;
                        }
                        else
                        {
                            HasValidFunctionParams = false;
                            break;
                        }
                    }
                }
                else
                {
                    HasValidFunctionParams = false;
                }


            }
        }

        /// <summary>
        /// Rejects format strings longer than 20 characters; an empty format string passes. When an
        /// earlier lookup has set the return type, it also formats a sample value of that type with
        /// the format string.
        /// </summary>
        private void ValidateFunctionFormatString(ValidationResults results)
        {
            if (!string.IsNullOrEmpty(FieldFormatString))
            {
                // A length of 21 or more fails, so 20 is the longest allowed.
                if (FieldFormatString.Length >= 21)
                {
                    results.AddResult(new ValidationResult("Error: Format String cann't be longer than 20 Characters.",
                                                        this, "FieldFormatString", string.Empty, new NotNullValidator()));
                    return;
                }

                if (!string.IsNullOrEmpty(functionResultDataType) && isFunctionFound)
                {
                    bool isUserFormatValid = ValidateFormatToFunctionRetType(functionResultDataType);
                    if (!isUserFormatValid)
                        results.AddResult(new ValidationResult(string.Format("Error: Format string doen't support the Format specified for Function Return result '{0}' Type.", functionResultDataType),
                                                       this, "FieldFormatString", string.Empty, new NotNullValidator()));

                }
            }
        }

        /// <summary>
        /// Picks a test by SQL return type: with executionValue null it uses a sample value (1234,
        /// the current time or 1234.596), otherwise the real result. Numeric and date tests leave
        /// the formatted text in result. String types store the raw value unformatted, or a message
        /// when it is null, and always pass. Any other type name, such as bit or bigint, fails, and
        /// the switch is case-sensitive.
        /// </summary>
        private bool ValidateFormatToFunctionRetType(string returnDataType, string executionValue = null)
        {
            var isFormatValid = true;

            // Formatting uses the current culture, so N0 on 1234 gives 1,234 under en-US but 1.234
            // under de-DE.
            var applicationCulture = CultureInfo.CurrentCulture;

            var pattern = GetDateTimeCulturePatteren();

            switch (returnDataType)
            {
                case "int":
                    var executedEvaluatedValue = "1234";
                    if (!string.IsNullOrEmpty(executionValue))
                    {
                        executedEvaluatedValue = executionValue;
                    }
                    isFormatValid = IsNumbericFormatStringValid(applicationCulture, FieldFormatString, executedEvaluatedValue);
                    break;
                case "datetime":
                    var dateTimeValue = DateTime.Now.ToString();
                    if (!string.IsNullOrEmpty(executionValue))
                    {
                        dateTimeValue = executionValue;
                    }
                    isFormatValid = IsDateTimeFormatStringValid(applicationCulture, pattern, FieldFormatString, dateTimeValue);
                    break;
                case "money":
                case "float":
                case "decimal":
                    var evaluatedVal = "1234.596";
                    if (!string.IsNullOrEmpty(executionValue))
                    {
                        evaluatedVal = executionValue;
                    }
                    isFormatValid = IsNumbericFormatStringValid(applicationCulture, FieldFormatString, evaluatedVal);
                    break;
                case "varchar":
                case "nvarchar":
                case "varchar2":
                    result = executionValue ?? "Error: No Result returned for specified function.Please check the function defination in Database.";
                    isFormatValid = true;
                    break;
                default:
                    isFormatValid = false;
                    break;
            }
            return isFormatValid;
        }

        /// <summary>
        /// Builds a regex that matches three or four whitespace-separated tokens whose ending is
        /// not the culture's AM or PM designator or its first letter; under en-US that excludes the
        /// endings AM, A, PM and P. Text made of a date, a time and an offset matches, while a
        /// date-time ending in a designator does not.
        /// </summary>
        private string GetDateTimeCulturePatteren()
        {
            var amDesignator = DateTimeFormatInfo.CurrentInfo.AMDesignator;
            var amDesignatorAbbr = amDesignator.Length >= 1 ? amDesignator.Substring(0, 1) : string.Empty;
            var pmDesignator = DateTimeFormatInfo.CurrentInfo.PMDesignator;
            var pmDesignatorAbbr = pmDesignator.Length >= 1 ? pmDesignator.Substring(0, 1) : string.Empty;
            return @"^\s*\S+\s+\S+\s+\S+(\s+\S+)?(?<!" + amDesignator + "|" +
                   amDesignatorAbbr + "|" + pmDesignator + "|" + pmDesignatorAbbr + @")\s*$";
        }
        /// <summary>
        /// Parses dateTimeValue in this order: all digits are read as ticks, text matching the
        /// pattern as a DateTimeOffset (returning false if that parse fails), and anything else as
        /// a DateTime. Unlike the numeric helper it doesn't catch FormatException from a bad
        /// format; inside ExecuteFieldFunction that exception becomes an error message.
        /// </summary>
        private bool IsDateTimeFormatStringValid(CultureInfo applicationCulture, string pattern, string formatStringVal, string dateTimeValue)
        {
            var dateTimeResult = DateTime.MinValue;
            var dateTimeOffsetResult = DateTimeOffset.MinValue;

            long ticks;
            bool isoFormat = false;
            if (long.TryParse(dateTimeValue, out ticks))
            {
                // new DateTime(ticks) throws for negative or out-of-range tick counts.
                dateTimeResult = new DateTime(ticks);
            }
            else if (Regex.IsMatch(dateTimeValue, pattern, RegexOptions.IgnoreCase))
            {
                if (DateTimeOffset.TryParse(dateTimeValue, out dateTimeOffsetResult))
                {
                    isoFormat = true;
                }
                else
                {
                    return false;
                }
            }
            else if (DateTime.TryParse(dateTimeValue, out dateTimeResult))
            {
                isoFormat = false;
            }
            else
            {
                return false;
            }

            result = isoFormat
                         ? dateTimeOffsetResult.ToString(formatStringVal, applicationCulture)
                         : dateTimeResult.ToString(formatStringVal, applicationCulture);
            // The check passes only when formatting produced non-empty text.
            return !string.IsNullOrEmpty(result);
        }


        /// <summary>
        /// Chooses the numeric type by whether the text contains the current culture's decimal
        /// separator. With the separator the text is parsed as a double, held in noOfDecimalPlaces;
        /// without it the text is parsed as a BigInteger. Under en-US, 1234.596 with N2 gives
        /// 1,234.60 and 1234 with N0 gives 1,234. An unknown format specifier throws
        /// FormatException, which becomes false.
        /// </summary>
        private bool IsNumbericFormatStringValid(CultureInfo applicationCulture, string formatStringVal, string numericStringValue)
        {
            var decimalSeperator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            var tmpResult = BigInteger.Zero;
            double noOfDecimalPlaces;
            if (numericStringValue.Contains(decimalSeperator))
            {
                try
                {
                    if (!double.TryParse(numericStringValue, out noOfDecimalPlaces))
                    {
                        return false;
                    }

                    result = noOfDecimalPlaces.ToString(formatStringVal, applicationCulture);
                }
                catch (FormatException)
                {
                    return false;
                }
            }
            else
            {
                if (!BigInteger.TryParse(numericStringValue, out tmpResult))
                {

                    return false;
                }
                // Values within long range are formatted as long; larger magnitudes, such as a
                // 20-digit integer, are formatted as BigInteger.
                if (tmpResult >= long.MinValue && tmpResult <= long.MaxValue)
                {
                    var longResult = (long)tmpResult;
                    try
                    {
                        result = longResult.ToString(formatStringVal, applicationCulture);
                    }
                    catch (FormatException)
                    {
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        result = tmpResult.ToString(formatStringVal, applicationCulture);
                    }
                    catch (FormatException)
                    {
                        return false;
                    }

                }
            }

            return !string.IsNullOrEmpty(result);

        }

        /// <summary>
        /// Each read calls SupportValidationHelper again; this class caches no validation result.
        /// </summary>
        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        public IEnumerable<string> ErrorMessages
        {
            get
            {
                return SupportValidationHelper.GetErrorMessages(this);
            }
        }
    }
}
