// Stand-in for DevExpress.Data.Filtering.CriteriaOperator (DevExpress.Data): the base of the
// criteria trees, their text form, Parse and the And/Or helpers the code calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    [Serializable]
    public abstract class CriteriaOperator
    {
        /// <summary>Parses a criteria string; each '?' takes the next of the parameters in turn.</summary>
        public static CriteriaOperator Parse(string stringCriteria, params object[] parameters)
        {
            OperandValue[] placeholders;
            CriteriaOperator result = Parse(stringCriteria, out placeholders);
            for (int i = 0; i < placeholders.Length; i++)
                placeholders[i].Value = parameters != null && i < parameters.Length ? parameters[i] : null;
            return result;
        }

        /// <summary>Parses a criteria string and hands back the operand of each '?' so the caller can fill it.</summary>
        public static CriteriaOperator Parse(string stringCriteria, out OperandValue[] criteriaParametersList)
        {
            var parser = new CriteriaParser(stringCriteria);
            CriteriaOperator result = parser.ParseAll();
            criteriaParametersList = parser.Placeholders.ToArray();
            return result;
        }

        public static CriteriaOperator And(params CriteriaOperator[] operands)
        {
            return GroupOperator.Combine(GroupOperatorType.And, operands);
        }

        public static CriteriaOperator And(IEnumerable<CriteriaOperator> operands)
        {
            return GroupOperator.Combine(GroupOperatorType.And, operands.ToArray());
        }

        public static CriteriaOperator Or(params CriteriaOperator[] operands)
        {
            return GroupOperator.Combine(GroupOperatorType.Or, operands);
        }

        public static CriteriaOperator Or(IEnumerable<CriteriaOperator> operands)
        {
            return GroupOperator.Combine(GroupOperatorType.Or, operands.ToArray());
        }

        public static string ToString(CriteriaOperator criteria)
        {
            return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
        }

        /// <summary>Writes the operator in the criteria language, so that Parse reads it back.</summary>
        internal abstract void Write(StringBuilder sb);

        /// <summary>Writes an operand, bracketed when it binds looser than an operand of an operator.</summary>
        internal static void WriteOperand(StringBuilder sb, CriteriaOperator operand)
        {
            if (ReferenceEquals(operand, null))
            {
                sb.Append("null");
                return;
            }
            bool simple = operand is OperandValue || operand is OperandProperty || operand is FunctionOperator
                || operand is AggregateOperand || operand is JoinOperand;
            if (!simple) sb.Append('(');
            operand.Write(sb);
            if (!simple) sb.Append(')');
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            var other = obj as CriteriaOperator;
            return !ReferenceEquals(other, null) && other.GetType() == GetType() && other.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }
        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> operands) : base(operands) { }
    }

    public class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message) : base(message) { }
    }
}
