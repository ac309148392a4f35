/*
 * Turns DevExpress validation rules into an error message, an error type and an array of
 * parameters. Each public method tests the rule's concrete type, condition rules first and then
 * compare-against-control rules, and forwards to a private overload. Compare rules first go
 * through ValidationHelper.ParseCompareOperator, which yields a ConditionOperator, so both kinds
 * share one operator switch per result. The message and error-type lookups throw
 * NotImplementedException for any other rule type or any unlisted operator. The parameter lookup
 * instead treats any other rule as an ICustomRule.
 */
using System;
using System.Collections;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;


namespace Cysalix.Controls.Validation.ValidationProvider
{
    /// <summary>
    /// Every member is static, so the class holds no state between calls.
    /// </summary>
    public class ValidationUtilities
    {
        /// <summary>
        /// Builds a standard error message used by the rule.
        /// </summary>
        public static string GetStandardErrorMessage(ValidationRuleBase rule,string compareControlDescription)
        {
            // A null rule fails both type tests and reaches the throw, as does any other rule
            // type, including a custom rule. compareControlDescription is read only on the
            // compare-against-control branch.
            if (rule is ConditionValidationRule)
                return getStandardErrorMessage(rule as ConditionValidationRule);
            if (rule is CompareAgainstControlValidationRule)
                return getStandardErrorMessage(rule as CompareAgainstControlValidationRule,compareControlDescription);
            throw new NotImplementedException();
        }

        /// <summary>
        /// The message names the other control. It uses the caller's description when it is
        /// non-empty and falls back to the compared control's Name. Value2 and the values list are
        /// passed as null.
        /// </summary>
        static string getStandardErrorMessage(CompareAgainstControlValidationRule rule, string compareControlDescription)
        {
            ConditionOperator op = ValidationHelper.ParseCompareOperator(rule.CompareControlOperator);
            // Example: if the parsed operator is Greater and the description is "Start date", the
            // result is "Value must be greater than 'Start date'.".
            if (!String.IsNullOrEmpty(compareControlDescription))
                return getStandardErrorMessage(op, compareControlDescription, null, null);
            return getStandardErrorMessage(op, rule.Control.Name, null, null);
        }
        /// <summary>
        /// Condition rules supply their own operands: Value1, Value2, and the Values list used by
        /// AnyOf and NotAnyOf.
        /// </summary>
        static string getStandardErrorMessage(ConditionValidationRule rule)
        {
            return getStandardErrorMessage(rule.ConditionOperator, rule.Value1, rule.Value2, rule.Values);
        }
        /// <summary>
        /// Picks one English sentence per operator and inserts the operands with string.Format. A
        /// null operand formats as empty, so Equals with a null value1 gives "Value must be equal
        /// to ''.".
        /// </summary>
        static string getStandardErrorMessage(ConditionOperator op, object value1, object value2, ArrayList values)
        {
            switch (op)
            {
                // None returns an empty message rather than throwing, which matches ErrorType.None
                // in the error-type switch.
                case ConditionOperator.None:
                    return string.Empty;
                case ConditionOperator.Equals:
                    return string.Format("Value must be equal to '{0}'.", value1);
                case ConditionOperator.NotEquals:
                    return string.Format("Value must not be equal to '{0}'.", value1);
                case ConditionOperator.Between:
                    return string.Format("Value must be between '{0}' and '{1}' inclusive.", value1, value2);
                case ConditionOperator.NotBetween:
                    return string.Format("Value must not be between '{0}' and '{1}' inclusive.", value1, value2);
                case ConditionOperator.Less:
                    return string.Format("Value must be less than '{0}'.", value1);
                case ConditionOperator.Greater:
                    return string.Format("Value must be greater than '{0}'.", value1);
                case ConditionOperator.GreaterOrEqual:
                    return string.Format("Value must be greater than or equal to '{0}'.", value1);
                case ConditionOperator.LessOrEqual:
                    return string.Format("Value must be less than or equal to '{0}'.", value1);
                case ConditionOperator.BeginsWith:
                    return string.Format("Value must start with '{0}'.", value1);
                case ConditionOperator.EndsWith:
                    return string.Format("Value must end with '{0}'.", value1);
                case ConditionOperator.Contains:
                    return string.Format("Value must contain '{0}'.", value1);
                case ConditionOperator.NotContains:
                    return string.Format("Value must not contain '{0}'.", value1);
                // Like and NotLike reuse the Contains and NotContains wording, so the pattern text
                // is shown as given.
                case ConditionOperator.Like:
                    return string.Format("Value must contain '{0}'.", value1);
                case ConditionOperator.NotLike:
                    return string.Format("Value must not contain '{0}'.", value1);
                // The blank checks ignore every operand.
                case ConditionOperator.IsBlank:
                    return string.Format("Value must be blank.");
                case ConditionOperator.IsNotBlank:
                    return string.Format("Value must not be blank.");
                // Example: values 1 and 2 produce "Value must be one of the following: '1' ,'2'.".
                case ConditionOperator.AnyOf:
                    return string.Format("Value must be one of the following: {0}.", getValues(values));
                case ConditionOperator.NotAnyOf:
                    return string.Format("Value must not be one of the following: {0}.", getValues(values));
            }
            // Reached by any operator value that has no case above.
            throw new NotImplementedException();
        }
        /// <summary>
        /// Quotes each value, appends " ," after it, then trims the last separator. An empty list
        /// returns "", and a null list throws when the foreach starts.
        /// </summary>
        private static string getValues(ArrayList values)
        {
            StringBuilder sb = new StringBuilder("");
            foreach (object value in values)
                sb.Append(string.Format("'{0}' ,", value));
            // Every appended item ends with the two-character separator " ,", so any non-empty
            // result has it to trim. An empty list skips the trim.
            if (sb.Length >= 2)
                sb.Remove(sb.Length - 2, 2);
            return sb.ToString();
        }
        /// <summary>
        /// Gets the standard
        ///  
        /// 
        /// error type used by the rule.
        /// </summary>
        public static ErrorType GetStandardErrorType(ValidationRuleBase rule)
        {
            // Same dispatch as GetStandardErrorMessage: any other rule type, or a null rule, ends
            // in NotImplementedException.
            if (rule is ConditionValidationRule)
                return getStandardErrorType(rule as ConditionValidationRule);
            if (rule is CompareAgainstControlValidationRule)
                return getStandardErrorType(rule as CompareAgainstControlValidationRule);
            throw new NotImplementedException();
        }
        /// <summary>
        /// Converting the compare operator lets both rule kinds share the operator table below.
        /// </summary>
        static ErrorType getStandardErrorType(CompareAgainstControlValidationRule rule)
        {
            return getStandardErrorType(ValidationHelper.ParseCompareOperator(rule.CompareControlOperator));
        }
        static ErrorType getStandardErrorType(ConditionValidationRule rule)
        {
            return getStandardErrorType(rule.ConditionOperator);
        }
        /// <summary>
        /// None means no error. Every other listed operator is Critical.
        /// </summary>
        static ErrorType getStandardErrorType(ConditionOperator op)
        {
            switch (op)
            {
                case ConditionOperator.None:
                    return ErrorType.None;
                case ConditionOperator.Equals:
                case ConditionOperator.NotEquals:
                case ConditionOperator.Between:
                case ConditionOperator.NotBetween:
                case ConditionOperator.Less:
                case ConditionOperator.Greater:
                case ConditionOperator.GreaterOrEqual:
                case ConditionOperator.LessOrEqual:
                case ConditionOperator.BeginsWith:
                case ConditionOperator.EndsWith:
                case ConditionOperator.Contains:
                case ConditionOperator.NotContains:
                case ConditionOperator.Like:
                case ConditionOperator.NotLike:
                case ConditionOperator.IsBlank:
                case ConditionOperator.IsNotBlank:
                case ConditionOperator.AnyOf:
                case ConditionOperator.NotAnyOf:
                    return ErrorType.Critical;
            }
            // An operator added to ConditionOperator needs a case here, in the message switch and
            // in getRuleParameters, or those calls throw.
            throw new NotImplementedException();
        }
        /// <summary>
        /// Gets the parameters of the specified validation rule.
        /// </summary>
        public static object[] GetRuleParameters(ValidationRuleBase rule)
        {
            // Unlike the other two entry points, this one does not throw for unknown types; it
            // casts any rule of another kind to ICustomRule.
            if (rule is ConditionValidationRule)
                return getRuleParameters(rule as ConditionValidationRule);
            if (rule is CompareAgainstControlValidationRule)
                return getRuleParameters(rule as CompareAgainstControlValidationRule);
            // The explicit cast throws InvalidCastException when the rule lacks ICustomRule. A
            // null rule casts to null and then fails when GetParameters is read.
            return getRuleParameters((ICustomRule)rule);
        }
        static object[] getRuleParameters(CompareAgainstControlValidationRule rule)
        {
            // Returns a one-element array holding the current EditValue of the control in
            // rule.Control. The cast throws InvalidCastException if that control is not a
            // BaseEdit.
            return new ArrayList() { ((BaseEdit)rule.Control).EditValue }.ToArray();
        }
        /// <summary>
        /// Collects operands in the order the message uses them: Value1, then Value2 for the range
        /// operators, or every entry of Values for the list operators. Example: Between 1 and 10
        /// gives {1, 10}.
        /// </summary>
        static object[] getRuleParameters(ConditionValidationRule rule)
        {
            ArrayList parameters = new ArrayList();
            switch (rule.ConditionOperator)
            {
                // Operators without operands return an empty array directly instead of building
                // the list.
                case ConditionOperator.None:
                    return new object[] { };
                case ConditionOperator.Equals:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.NotEquals:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.Between:
                    parameters.Add(rule.Value1);
                    parameters.Add(rule.Value2);
                    break;
                case ConditionOperator.NotBetween:
                    parameters.Add(rule.Value1);
                    parameters.Add(rule.Value2);
                    break;
                case ConditionOperator.Less:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.Greater:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.GreaterOrEqual:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.LessOrEqual:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.BeginsWith:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.EndsWith:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.Contains:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.NotContains:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.Like:
                    parameters.Add(rule.Value1);
                    break;
                case ConditionOperator.NotLike:
                    parameters.Add(rule.Value1);
                    break;
                // The blank checks take no operand, so like None they return empty arrays.
                case ConditionOperator.IsBlank:
                    return new object[] { };
                case ConditionOperator.IsNotBlank:
                    return new object[] { };
                // AddRange spreads the list into the result, so AnyOf over 'a', 'b', 'c' yields
                // three elements. A null Values list makes AddRange throw ArgumentNullException.
                case ConditionOperator.AnyOf:
                    parameters.AddRange(rule.Values);
                    break;
                case ConditionOperator.NotAnyOf:
                    parameters.AddRange(rule.Values);
                    break;
                // Any operator without a case above throws here.
                default:
                    throw new NotImplementedException();
            }
            return parameters.ToArray();
        }
        /// <summary>
        /// Returns the custom rule's own GetParameters value unchanged.
        /// </summary>
        static object[] getRuleParameters(ICustomRule rule)
        {
            return rule.GetParameters ;
        }
    }
}
