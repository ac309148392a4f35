/*
 * Turns condition operators into user-facing validation messages and into operator objects.
 * GetStandardErrorMessage builds a message from a ConditionOperator and a label list whose first
 * entry is the field name. GetUpdateRestrictionErrorMessage picks its wording by the exact runtime
 * type of an IOperator and ends each non-empty message with a newline. Both use GetValues to quote
 * and join lists of values. ConditionFromDatabaseString reads the camel-case operator names used
 * in attribute definitions, and GetOperator turns the resulting enum into a new operator instance.
 * An unrecognised string therefore becomes None in the parser and only fails once it reaches
 * GetOperator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using Cysalix.Controls;
using DevExpress.Utils;

namespace MyData.Components.Validation
{
    /// <summary>
    /// Stateless: every member is static and works only on its arguments, so the methods can be
    /// called in any order.
    /// </summary>
    public static class ValidatorHelper
    {


        /// <summary>
        /// Get Error Message
        /// </summary> 
        /// <param name="op">Condition Option</param>
        /// <param name="values">Labels for error message which include field name and compare value</param>
        /// <returns>Error Message String</returns>
        public static string GetStandardErrorMessage(ConditionOperator op, List<String> values)
        {
            // values[0] is always the field label and later entries are the compare values in
            // order. The list must hold as many entries as the chosen message reads, or indexing
            // throws ArgumentOutOfRangeException: three for Between and NotBetween, one for the
            // blank checks, at least two for AnyOf and NotAnyOf, and two for the rest. Example:
            // Between with ["Age", "18", "65"] gives 'Age' must be between '18' and '65'
            // inclusive.
            switch (op)
            {
                // None means no condition, so it yields an empty message rather than an exception.
                case ConditionOperator.None:
                    return string.Empty;
                case ConditionOperator.Equals:
                    return string.Format("'{0}' must be equal to '{1}'.", values[0], values[1]);
                case ConditionOperator.NotEquals:
                    return string.Format("'{0}' must not be equal to '{1}'.", values[0], values[1]);
                case ConditionOperator.Between:
                    return string.Format("'{0}' must be between '{1}' and '{2}' inclusive.", values[0], values[1], values[2]);
                case ConditionOperator.NotBetween:
                    return string.Format("'{0}' must not be between '{1}' and '{2}' inclusive.", values[0], values[1], values[2]);
                case ConditionOperator.Less:
                    return string.Format("'{0}' must be less than '{1}'.", values[0], values[1]);
                case ConditionOperator.Greater:
                    return string.Format("'{0}' must be greater than '{1}'.", values[0], values[1]);
                case ConditionOperator.GreaterOrEqual:
                        return string.Format("'{0}' must be greater than or equal to '{1}'.", values[0], values[1]);
                case ConditionOperator.LessOrEqual:
                        return string.Format("'{0}' must be less than or equal to '{1}'.", values[0], values[1]);
                case ConditionOperator.BeginsWith:
                    return string.Format("'{0}' must start with '{1}'.", values[0], values[1]);
                case ConditionOperator.EndsWith:
                        return string.Format("'{0}' must end with '{1}'.", values[0], values[1]);
                case ConditionOperator.Contains:
                        return string.Format("'{0}' must contain '{1}'.", values[0], values[1]);
                case ConditionOperator.NotContains:
                        return string.Format("'{0}' must not contain '{1}'.", values[0], values[1]);
                case ConditionOperator.Like:
                        return string.Format("'{0}' must contain '{1}'.", values[0], values[1]);
                case ConditionOperator.NotLike:
                        return string.Format("'{0}' must not contain '{1}'.", values[0], values[1]);
                case ConditionOperator.IsBlank:
                    // Blank checks compare against nothing, so only values[0] is read and a
                    // one-entry list is enough.
                    return string.Format("'{0}' must be blank.", values[0]);
                case ConditionOperator.IsNotBlank:
                    return string.Format("'{0}' must not be blank.", values[0]);
                // GetValues skips values[0], so only the options are listed; for
                // ["Status", "A", "B"] the list reads 'A' ,'B'.
                case ConditionOperator.AnyOf:
                        return string.Format("'{0}' must be one of the following: {1}.", values[0], GetValues(values.Skip(1)));
                case ConditionOperator.NotAnyOf:
                        return string.Format("'{0}' must not be one of the following: {1}.", values[0], GetValues(values.Skip(1)));
                // Any enum value without a case above, such as an integer cast to
                // ConditionOperator, throws NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Unlike GetStandardErrorMessage, the field name comes in separately and paramValues holds
        /// only the compare values. Single-value operators read paramValues[0], the two range
        /// operators read [0] and [1], the blank checks read nothing, and AnyOf and NotAnyOf list
        /// the whole collection. Because each message ends with Environment.NewLine, messages
        /// appended one after another each sit on their own line.
        /// </summary>
        public static string GetUpdateRestrictionErrorMessage(string fieldDisplayName, IOperator compareOperator, List<object> paramValues)
        {
            // The match is on the exact runtime type, not on assignability, so an instance of a
            // class derived from one of these operators matches no branch and falls through to the
            // empty result. A null compareOperator throws NullReferenceException at this first
            // GetType call.
            if (ReferenceEquals(compareOperator.GetType(), typeof(EqualOperator)))
            {
                return string.Format("[{0}] should be equal to [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(NotEqualOperator)))
            {
                return string.Format("[{0}] should not be equal to [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(BetweenOperator)))
            {
                return string.Format("[{0}] should be between [{1}] and [{2}].{3}", fieldDisplayName, paramValues[0], paramValues[1], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(NotBetweenOperator)))
            {
                return string.Format("[{0}] should not be between [{1}] and [{2}].{3}", fieldDisplayName, paramValues[0], paramValues[1], Environment.NewLine);
            }

            if (ReferenceEquals(compareOperator.GetType(), typeof(LesserOperator)))
            {
                return string.Format("[{0}] should be less than [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(GreaterOperator)))
            {
                return string.Format("[{0}] should be greater than [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(GreaterOrEqualOperator)))
            {
                return string.Format("[{0}] should be greater than or equal to [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(LesserOrEqualOperator)))
            {
                return string.Format("[{0}] should be less than or equal to [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(BeginsWithOperator)))
            {
                return string.Format("[{0}] should begins with [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(EndsWithOperator)))
            {
                return string.Format("[{0}] should ends with [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(ContainsOperator)))
            {
                return string.Format("[{0}] should contain [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(NotContainsOperator)))
            {
                return string.Format("[{0}] should not contain [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(LikeOperator)))
            {
                return string.Format("[{0}] should be like [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(NotLikeOperator)))
            {
                return string.Format("[{0}] should not be like [{1}].{2}", fieldDisplayName, paramValues[0], Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(IsBlankOperator)))
            {
                // Blank checks print no value, so paramValues is never indexed here and may be
                // empty.
                return string.Format("[{0}] should be blank.{1}", fieldDisplayName, Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(IsNotBlankOperator)))
            {
                return string.Format("[{0}] should not be blank.{1}", fieldDisplayName, Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(AnyOfOperator)))
            {
                // The whole of paramValues is listed, with no entry skipped. For example, Status
                // with [1, 2] gives [Status] should be any of: ['1' ,'2']. followed by a newline.
                // An empty list makes GetValues throw.
                return string.Format("[{0}] should be any of: [{1}].{2}", fieldDisplayName, GetValues(paramValues), Environment.NewLine);
            }
            if (ReferenceEquals(compareOperator.GetType(), typeof(NotAnyOfOperator)))
            {
                return string.Format("[{0}] should not be any of: [{1}].{2}", fieldDisplayName, GetValues(paramValues), Environment.NewLine);
            }

            // Any other operator type yields an empty string rather than an exception, unlike the
            // default case of GetStandardErrorMessage.
            return string.Empty;
        }

        /// <summary>
        /// Quotes each value and joins the values with a space and a comma. For 5 and 7 the loop
        /// builds '5' ,'7' , and the last two characters are then cut, leaving '5' ,'7'.
        /// </summary>
        private static string GetValues(IEnumerable<object> values)
        {
            StringBuilder sb = new StringBuilder("");
            // Each element is formatted as it is, so non-string values such as numbers or dates
            // are accepted.
            foreach (object v in values)
            {
                sb.Append(String.Format("'{0}' ,", v));
            }
            // Drops the space and comma left by the final append. The sequence must not be empty:
            // with no values the builder is empty, sb.Length - 2 is -2, and Remove throws
            // ArgumentOutOfRangeException.
            sb.Remove(sb.Length - 2, 2);
            return sb.ToString();
        }
    

        
        /// <summary>
        /// Get Condition from the Operator
        /// </summary>
        /// <param name="op">Operator Glyph Condition</param>
        /// <returns>Operator</returns>
        public static object GetOperator(ConditionOperator op)
        {
            // Each call returns a new operator instance typed as object, so the result must be
            // cast before it can be used as an operator. None has no case and falls to default, so
            // a None produced by ConditionFromDatabaseString throws NotImplementedException here.
            switch (op)
            {
                case ConditionOperator.Equals:
                    return new EqualOperator();
                case ConditionOperator.NotEquals:
                    return new NotEqualOperator();
                case ConditionOperator.Between:
                    return new BetweenOperator();
                case ConditionOperator.NotBetween:
                    return new NotBetweenOperator();
                case ConditionOperator.Less:
                    return new LesserOperator();
                case ConditionOperator.Greater:
                    return new GreaterOperator();
                case ConditionOperator.GreaterOrEqual:
                    return new GreaterOrEqualOperator();
                case ConditionOperator.LessOrEqual:
                    return new LesserOrEqualOperator();
                case ConditionOperator.BeginsWith:
                    return new BeginsWithOperator();
                case ConditionOperator.EndsWith:
                    return new EndsWithOperator();
                case ConditionOperator.Contains:
                    return new ContainsOperator();
                case ConditionOperator.NotContains:
                    return new NotContainsOperator();
                case ConditionOperator.Like:
                    return new LikeOperator();
                case ConditionOperator.NotLike:
                    return new NotLikeOperator();
                case ConditionOperator.IsBlank:
                    return new IsBlankOperator();
                case ConditionOperator.IsNotBlank:
                    return new IsNotBlankOperator();
                case ConditionOperator.AnyOf:
                    return new AnyOfOperator();
                case ConditionOperator.NotAnyOf:
                    return new NotAnyOfOperator();
                default:
                    throw new NotImplementedException();
            }
            
        }

        /// <summary>
        /// This is related to bespoke xml definition of DevexpressUpdateRestrictionAttribute/DevexpressQueryRestrictionAttribute
        /// Convert value from the attribute to a Glyph Condition Enum
        /// </summary>
        /// <param name="prop">Condition String</param>
        /// <returns>Condition Enumerator</returns>
        public static ConditionOperator ConditionFromDatabaseString(string prop)
        {
            // Matching is case-sensitive and exact; any unrecognised string
            // maps to None instead of failing.
            switch (prop)
            {
                case "equals":
                    return ConditionOperator.Equals;
                case "notEquals":
                    return ConditionOperator.NotEquals;
                case "between":
                    return ConditionOperator.Between;
                case "notBetween":
                    return ConditionOperator.NotBetween;
                case "less":
                    return ConditionOperator.Less;
                case "greater":
                    return ConditionOperator.Greater;
                case "greaterOrEqual":
                    return ConditionOperator.GreaterOrEqual;
                case "lessOrEqual":
                    return ConditionOperator.LessOrEqual;
                case "beginsWith":
                    return ConditionOperator.BeginsWith;
                case "endsWith":
                    return ConditionOperator.EndsWith;
                case "contains":
                    return ConditionOperator.Contains;
                case "notContains":
                    return ConditionOperator.NotContains;
                case "like":
                    return ConditionOperator.Like;
                case "notLike":
                    return ConditionOperator.NotLike;
                case "isBlank":
                    return ConditionOperator.IsBlank;
                case "isNotBlank":
                    return ConditionOperator.IsNotBlank;
                case "anyOf":
                    return ConditionOperator.AnyOf;
                case "notAnyOf":
                    return ConditionOperator.NotAnyOf;
                // A null prop also ends up here, because no case matches null.
                default:
                    return ConditionOperator.None;


            }
        }
    }
}
