// Stand-in for DevExpress.Data.Filtering.CriteriaToWhereClauseHelper (DevExpress.Data): a criteria
// tree written as a DataView row filter / DataColumn expression.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Turns a criteria tree into DataView.RowFilter text by a recursive walk. GetDataSetWhere
    /// gives an empty string for a null criteria; otherwise write dispatches on the node's operator
    /// class, recursing into its operands and appending to one shared StringBuilder. Binary, group,
    /// unary, In and Between nodes come out fully parenthesised, with Between written as two
    /// comparisons and an empty group as (1 = 1). A few functions map to IsNull, Len, Trim, Iif or
    /// Like, and for Like the match text must be a string value whose wildcards are bracketed.
    /// Bitwise operators, other functions and other node classes throw NotSupportedException.
    /// </summary>
    public static class CriteriaToWhereClauseHelper
    {
        /// <summary>
        /// The criteria as DataView.RowFilter text: properties in brackets, strings quoted, dates
        /// between '#', "Is Null" tests, In, Like; an empty criteria gives an empty filter.
        /// </summary>
        public static string GetDataSetWhere(CriteriaOperator criteria)
        {
            if (ReferenceEquals(criteria, null))
                return string.Empty;
            var sb = new StringBuilder();
            write(sb, criteria);
            return sb.ToString();
        }

        private static void write(StringBuilder sb, CriteriaOperator criteria)
        {
            if (ReferenceEquals(criteria, null))
            {
                sb.Append("NULL");
                return;
            }

            var property = criteria as OperandProperty;
            if (!ReferenceEquals(property, null))
            {
                sb.Append('[').Append(property.PropertyName.Replace("\\", "\\\\").Replace("]", "\\]")).Append(']');
                return;
            }

            var value = criteria as OperandValue;
            if (!ReferenceEquals(value, null))
            {
                writeValue(sb, value.Value);
                return;
            }

            var binary = criteria as BinaryOperator;
            if (!ReferenceEquals(binary, null))
            {
                if (binary.OperatorType == BinaryOperatorType.BitwiseAnd || binary.OperatorType == BinaryOperatorType.BitwiseOr || binary.OperatorType == BinaryOperatorType.BitwiseXor)
                    throw new NotSupportedException("A row filter has no bitwise operators.");
                sb.Append('(');
                write(sb, binary.LeftOperand);
                sb.Append(' ').Append(BinaryOperator.Symbol(binary.OperatorType)).Append(' ');
                write(sb, binary.RightOperand);
                sb.Append(')');
                return;
            }

            var group = criteria as GroupOperator;
            if (!ReferenceEquals(group, null))
            {
                var operands = group.Operands.Where(o => !ReferenceEquals(o, null)).ToList();
                if (operands.Count == 0)
                {
                    sb.Append("(1 = 1)");
                    return;
                }
                sb.Append('(');
                for (int i = 0; i < operands.Count; i++)
                {
                    if (i > 0) sb.Append(group.OperatorType == GroupOperatorType.And ? " And " : " Or ");
                    write(sb, operands[i]);
                }
                sb.Append(')');
                return;
            }

            var unary = criteria as UnaryOperator;
            if (!ReferenceEquals(unary, null))
            {
                switch (unary.OperatorType)
                {
                    case UnaryOperatorType.IsNull:
                        sb.Append('(');
                        write(sb, unary.Operand);
                        sb.Append(" Is Null)");
                        return;
                    case UnaryOperatorType.Not:
                        sb.Append("(Not ");
                        write(sb, unary.Operand);
                        sb.Append(')');
                        return;
                    case UnaryOperatorType.Minus:
                        sb.Append("(-");
                        write(sb, unary.Operand);
                        sb.Append(')');
                        return;
                    case UnaryOperatorType.Plus:
                        write(sb, unary.Operand);
                        return;
                    default:
                        throw new NotSupportedException("A row filter has no bitwise operators.");
                }
            }

            var inOperator = criteria as InOperator;
            if (!ReferenceEquals(inOperator, null))
            {
                sb.Append('(');
                write(sb, inOperator.LeftOperand);
                sb.Append(" In (");
                for (int i = 0; i < inOperator.Operands.Count; i++)
                {
                    if (i > 0) sb.Append(", ");
                    write(sb, inOperator.Operands[i]);
                }
                sb.Append("))");
                return;
            }

            var between = criteria as BetweenOperator;
            if (!ReferenceEquals(between, null))
            {
                sb.Append('(');
                write(sb, between.TestExpression);
                sb.Append(" >= ");
                write(sb, between.BeginExpression);
                sb.Append(" And ");
                write(sb, between.TestExpression);
                sb.Append(" <= ");
                write(sb, between.EndExpression);
                sb.Append(')');
                return;
            }

            var function = criteria as FunctionOperator;
            if (!ReferenceEquals(function, null))
            {
                writeFunction(sb, function);
                return;
            }

            throw new NotSupportedException(string.Format("'{0}' has no row filter form.", criteria));
        }

        private static void writeFunction(StringBuilder sb, FunctionOperator function)
        {
            var operands = function.Operands;
            switch (function.OperatorType)
            {
                case FunctionOperatorType.IsNull:
                    if (operands.Count == 1)
                    {
                        write(sb, new UnaryOperator(UnaryOperatorType.IsNull, operands[0]));
                        return;
                    }
                    call(sb, "IsNull", function);
                    return;
                case FunctionOperatorType.IsNullOrEmpty:
                    sb.Append('(');
                    write(sb, operands[0]);
                    sb.Append(" Is Null Or Len(");
                    write(sb, operands[0]);
                    sb.Append(") = 0)");
                    return;
                case FunctionOperatorType.Iif:
                    call(sb, "Iif", function);
                    return;
                case FunctionOperatorType.Len:
                    call(sb, "Len", function);
                    return;
                case FunctionOperatorType.Trim:
                    call(sb, "Trim", function);
                    return;
                case FunctionOperatorType.Contains:
                    like(sb, operands, "%", "%");
                    return;
                case FunctionOperatorType.StartsWith:
                    like(sb, operands, string.Empty, "%");
                    return;
                case FunctionOperatorType.EndsWith:
                    like(sb, operands, "%", string.Empty);
                    return;
                default:
                    throw new NotSupportedException(string.Format("A row filter has no function {0}.", function.OperatorType));
            }
        }

        private static void call(StringBuilder sb, string name, FunctionOperator function)
        {
            sb.Append(name).Append('(');
            for (int i = 0; i < function.Operands.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                write(sb, function.Operands[i]);
            }
            sb.Append(')');
        }

        /// <summary>Contains / StartsWith / EndsWith of a value, as Like with the value's wildcards bracketed.</summary>
        private static void like(StringBuilder sb, CriteriaOperatorCollection operands, string before, string after)
        {
            var value = operands[1] as OperandValue;
            if (ReferenceEquals(value, null) || !(value.Value is string))
                throw new NotSupportedException("A row filter matches text against a value only.");
            var text = ((string)value.Value).Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            sb.Append('(');
            write(sb, operands[0]);
            sb.Append(" Like ");
            writeValue(sb, before + text + after);
            sb.Append(')');
        }

        private static void writeValue(StringBuilder sb, object value)
        {
            if (value == null || value is DBNull)
            {
                sb.Append("NULL");
                return;
            }
            if (value is string || value is char || value is Guid)
            {
                sb.Append('\'').Append(value.ToString().Replace("'", "''")).Append('\'');
                return;
            }
            if (value is bool)
            {
                sb.Append((bool)value ? "True" : "False");
                return;
            }
            if (value is DateTime)
            {
                sb.Append('#').Append(((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)).Append('#');
                return;
            }
            if (value is Enum)
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
