// Stand-in for the criteria operator classes of DevExpress.Data.Filtering (DevExpress.Data):
// operands, binary, group, unary, in, between, function, aggregate and join operators, with
// their enums, as the code builds them and as CriteriaOperator.Parse produces them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType
    {
        Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like,
        BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus
    }

    public enum GroupOperatorType { And, Or }

    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }

    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single }

    /// <summary>
    /// This stub declares only some of the functions of the DevExpress enum, which also has members
    /// such as Log, Power and Sqr. The numeric values after the first few members therefore differ
    /// from the library's, so any code that stores or compares these numbers gets different results
    /// here than with the real library.
    /// </summary>
    public enum FunctionOperatorType
    {
        None, Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, ToStr,
        Replace, CharIndex, Abs, Round, Floor, Ceiling, Now, Today, UtcNow, StartsWith, EndsWith, Contains,
        ToInt, ToLong, ToDouble, ToDecimal, GetDate, GetYear, GetMonth, GetDay, GetHour, GetMinute, GetSecond,
        AddDays, AddHours, AddMinutes, AddMonths, AddYears, DateDiffDay, DateDiffHour, DateDiffMinute,
        LocalDateTimeToday, LocalDateTimeNow, PadLeft, PadRight
    }

    /// <summary>A property of the evaluated object, a path through references ("A.B.C") or, after "^.", of the outer object.</summary>
    [Serializable]
    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }

        public string PropertyName { get; set; }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('[').Append(PropertyName).Append(']');
        }
    }

    /// <summary>A value: a literal, a parameter given to Parse, or a value the code sets.</summary>
    [Serializable]
    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }

        public virtual object Value { get; set; }

        internal override void Write(StringBuilder sb)
        {
            WriteValue(sb, Value);
        }

        internal static void WriteValue(StringBuilder sb, object value)
        {
            if (value == null || value is DBNull) { sb.Append("null"); return; }
            if (value is string || value is char)
            {
                sb.Append('\'').Append(value.ToString().Replace("'", "''")).Append('\'');
                return;
            }
            if (value is bool) { sb.Append((bool)value ? "True" : "False"); return; }
            if (value is DateTime)
            {
                var d = (DateTime)value;
                sb.Append('#').Append(d.TimeOfDay == TimeSpan.Zero
                    ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                    : d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture)).Append('#');
                return;
            }
            if (value is Guid) { sb.Append('{').Append(value).Append('}'); return; }
            if (value is Enum) value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            var inv = CultureInfo.InvariantCulture;
            if (value is decimal) { sb.Append(((decimal)value).ToString(inv)).Append('m'); return; }
            if (value is double)
            {
                string text = ((double)value).ToString("R", inv);
                sb.Append(text);
                if (text.IndexOfAny(new[] { '.', 'E', 'N', 'I' }) < 0) sb.Append(".0");
                return;
            }
            if (value is float) { sb.Append(((float)value).ToString("R", inv)).Append('f'); return; }
            if (value is long) { sb.Append(((long)value).ToString(inv)).Append('L'); return; }
            if (value.GetType().IsPrimitive) { sb.Append(Convert.ToString(value, inv)); return; }
            // Objects (persistent objects and the like) have no literal form.
            sb.Append('?');
        }
    }

    [Serializable]
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }

        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = type;
        }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), new OperandValue(value), type) { }

        public BinaryOperator(string propertyName, object value)
            : this(propertyName, value, BinaryOperatorType.Equal) { }

        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }

        internal static string Symbol(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "Like";
                case BinaryOperatorType.BitwiseAnd: return "&";
                case BinaryOperatorType.BitwiseOr: return "|";
                case BinaryOperatorType.BitwiseXor: return "^";
                case BinaryOperatorType.Divide: return "/";
                case BinaryOperatorType.Modulo: return "%";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Plus: return "+";
                default: return "-";
            }
        }

        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, LeftOperand);
            sb.Append(' ').Append(Symbol(OperatorType)).Append(' ');
            WriteOperand(sb, RightOperand);
        }
    }

    [Serializable]
    public class GroupOperator : CriteriaOperator
    {
        private CriteriaOperatorCollection operands = new CriteriaOperatorCollection();

        public GroupOperator() { }

        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }

        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
            : this(type, (IEnumerable<CriteriaOperator>)operands) { }

        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            if (operands != null) this.operands.AddRange(operands);
        }

        public GroupOperatorType OperatorType { get; set; }

        public CriteriaOperatorCollection Operands { get { return operands; } }

        /// <summary>Joins the operands that are not null; one operand is returned as it is, none gives null.</summary>
        public static CriteriaOperator Combine(GroupOperatorType opType, params CriteriaOperator[] operands)
        {
            var present = (operands ?? new CriteriaOperator[0]).Where(o => !ReferenceEquals(o, null)).ToList();
            if (present.Count == 0) return null;
            if (present.Count == 1) return present[0];
            var result = new GroupOperator(opType);
            foreach (CriteriaOperator o in present)
            {
                var g = o as GroupOperator;
                if (g != null && g.OperatorType == opType) result.Operands.AddRange(g.Operands);
                else result.Operands.Add(o);
            }
            return result;
        }

        public static CriteriaOperator Combine(GroupOperatorType opType, CriteriaOperator left, CriteriaOperator right)
        {
            return Combine(opType, new[] { left, right });
        }

        internal override void Write(StringBuilder sb)
        {
            var present = Operands.Where(o => !ReferenceEquals(o, null)).ToList();
            if (present.Count == 0) { sb.Append(OperatorType == GroupOperatorType.And ? "True" : "False"); return; }
            for (int i = 0; i < present.Count; i++)
            {
                if (i > 0) sb.Append(OperatorType == GroupOperatorType.And ? " And " : " Or ");
                WriteOperand(sb, present[i]);
            }
        }
    }

    [Serializable]
    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }

        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand)
        {
            OperatorType = operatorType;
            Operand = operand;
        }

        public UnaryOperator(UnaryOperatorType operatorType, string propertyName)
            : this(operatorType, new OperandProperty(propertyName)) { }

        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }

        internal override void Write(StringBuilder sb)
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.IsNull:
                    WriteOperand(sb, Operand);
                    sb.Append(" Is Null");
                    return;
                case UnaryOperatorType.Not: sb.Append("Not "); break;
                case UnaryOperatorType.Minus: sb.Append('-'); break;
                case UnaryOperatorType.Plus: sb.Append('+'); break;
                default: sb.Append('~'); break;
            }
            WriteOperand(sb, Operand);
        }
    }

    [Serializable]
    public class NotOperator : UnaryOperator
    {
        public NotOperator() : base(UnaryOperatorType.Not, (CriteriaOperator)null) { }
        public NotOperator(CriteriaOperator operand) : base(UnaryOperatorType.Not, operand) { }
    }

    [Serializable]
    public class NullOperator : UnaryOperator
    {
        public NullOperator() : base(UnaryOperatorType.IsNull, (CriteriaOperator)null) { }
        public NullOperator(string propertyName) : base(UnaryOperatorType.IsNull, propertyName) { }
        public NullOperator(CriteriaOperator operand) : base(UnaryOperatorType.IsNull, operand) { }
    }

    [Serializable]
    public class InOperator : CriteriaOperator
    {
        private CriteriaOperatorCollection operands = new CriteriaOperatorCollection();

        public InOperator() { }

        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands)
        {
            LeftOperand = leftOperand;
            this.operands.AddRange(operands);
        }

        public InOperator(string propertyName, IEnumerable values)
        {
            LeftOperand = new OperandProperty(propertyName);
            foreach (object v in values) operands.Add(v as CriteriaOperator ?? new OperandValue(v));
        }

        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get { return operands; } }

        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, LeftOperand);
            sb.Append(" In (");
            for (int i = 0; i < operands.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                WriteOperand(sb, operands[i]);
            }
            sb.Append(')');
        }
    }

    [Serializable]
    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }

        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
        {
            TestExpression = testExpression;
            BeginExpression = beginExpression;
            EndExpression = endExpression;
        }

        public BetweenOperator(string testPropertyName, object beginValue, object endValue)
            : this(new OperandProperty(testPropertyName), new OperandValue(beginValue), new OperandValue(endValue)) { }

        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }

        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, TestExpression);
            sb.Append(" Between(");
            WriteOperand(sb, BeginExpression);
            sb.Append(", ");
            WriteOperand(sb, EndExpression);
            sb.Append(')');
        }
    }

    [Serializable]
    public class FunctionOperator : CriteriaOperator
    {
        private CriteriaOperatorCollection operands = new CriteriaOperatorCollection();

        public FunctionOperator() { }

        public FunctionOperator(FunctionOperatorType operatorType, params CriteriaOperator[] operands)
            : this(operatorType, (IEnumerable<CriteriaOperator>)operands) { }

        public FunctionOperator(FunctionOperatorType operatorType, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = operatorType;
            if (operands != null) this.operands.AddRange(operands);
        }

        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get { return operands; } }

        internal override void Write(StringBuilder sb)
        {
            sb.Append(OperatorType).Append('(');
            for (int i = 0; i < operands.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                if (ReferenceEquals(operands[i], null)) sb.Append("null"); else operands[i].Write(sb);
            }
            sb.Append(')');
        }
    }

    /// <summary>
    /// An aggregate over a collection property, with an optional condition on its elements
    /// ("Items[Price > 1].Sum(Price)"); with no collection property it aggregates the evaluated
    /// set of objects itself ("Sum(Price)").
    /// </summary>
    [Serializable]
    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }

        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        {
            CollectionProperty = collectionProperty;
            AggregatedExpression = aggregatedExpression;
            AggregateType = type;
            Condition = condition;
        }

        public AggregateOperand(string collectionProperty, string aggregatedExpression, Aggregate type, CriteriaOperator condition)
            : this(new OperandProperty(collectionProperty), aggregatedExpression == null ? null : new OperandProperty(aggregatedExpression), type, condition) { }

        public AggregateOperand(string collectionProperty, Aggregate type)
            : this(new OperandProperty(collectionProperty), null, type, null) { }

        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }

        public bool IsTopLevel { get { return ReferenceEquals(CollectionProperty, null); } }

        internal override void Write(StringBuilder sb)
        {
            if (!IsTopLevel)
            {
                CollectionProperty.Write(sb);
                if (!ReferenceEquals(Condition, null))
                {
                    sb.Append('[');
                    Condition.Write(sb);
                    sb.Append(']');
                }
                if (AggregateType == Aggregate.Exists && !ReferenceEquals(Condition, null)) return;
                sb.Append('.');
            }
            WriteAggregate(sb, AggregateType, AggregatedExpression);
        }

        internal static void WriteAggregate(StringBuilder sb, Aggregate type, CriteriaOperator expression)
        {
            sb.Append(type).Append('(');
            if (!ReferenceEquals(expression, null)) expression.Write(sb);
            sb.Append(')');
        }
    }

    /// <summary>An Exists aggregate: true when an element of the collection fits the condition.</summary>
    [Serializable]
    public class ContainsOperator : AggregateOperand
    {
        public ContainsOperator() { AggregateType = Aggregate.Exists; }

        public ContainsOperator(OperandProperty collectionProperty, CriteriaOperator condition)
            : base(collectionProperty, null, Aggregate.Exists, condition) { }

        public ContainsOperator(string collectionProperty, CriteriaOperator condition)
            : this(new OperandProperty(collectionProperty), condition) { }
    }

    /// <summary>An aggregate over the objects of another class ("[&lt;Order&gt;][Customer = ^.Oid].Count()").</summary>
    [Serializable]
    public class JoinOperand : CriteriaOperator
    {
        public JoinOperand() { }

        public JoinOperand(string joinTypeName, CriteriaOperator condition, Aggregate type, CriteriaOperator aggregatedExpression)
        {
            JoinTypeName = joinTypeName;
            Condition = condition;
            AggregateType = type;
            AggregatedExpression = aggregatedExpression;
        }

        public JoinOperand(string joinTypeName, CriteriaOperator condition)
            : this(joinTypeName, condition, Aggregate.Exists, null) { }

        public string JoinTypeName { get; set; }
        public CriteriaOperator Condition { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }

        internal override void Write(StringBuilder sb)
        {
            sb.Append("[<").Append(JoinTypeName).Append(">][");
            if (!ReferenceEquals(Condition, null)) Condition.Write(sb);
            sb.Append(']');
            if (AggregateType == Aggregate.Exists) return;
            sb.Append('.');
            AggregateOperand.WriteAggregate(sb, AggregateType, AggregatedExpression);
        }
    }
}
