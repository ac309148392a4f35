// Stand-in for the in-memory criteria evaluation of DevExpress.Data.Filtering (DevExpress.Data):
// evaluates a criteria tree against an object (its properties, paths through references,
// aggregates over collections, functions), as XPO's in-memory filtering and the grids' filters do.
// XPO derives from it to read persistent members and to join other persistent classes.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    public class InvalidPropertyPathException : Exception
    {
        public InvalidPropertyPathException(string message) : base(message) { }
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    public class CriteriaEvaluator
    {
        private static readonly ConcurrentDictionary<Tuple<Type, string>, Func<object, object>> getters =
            new ConcurrentDictionary<Tuple<Type, string>, Func<object, object>>();

        /// <summary>The objects a condition is evaluated against: the current one and, for "^.", the outer ones.</summary>
        protected class Context
        {
            public Context(object current, Context parent, IEnumerable topLevelSet)
            {
                Current = current;
                Parent = parent;
                TopLevelSet = topLevelSet;
            }

            public object Current { get; private set; }
            public Context Parent { get; private set; }
            public IEnumerable TopLevelSet { get; private set; }
        }

        public CriteriaEvaluator() : this(true) { }

        public CriteriaEvaluator(bool caseSensitive)
        {
            CaseSensitive = caseSensitive;
        }

        /// <summary>Whether text comparisons tell upper from lower case.</summary>
        public bool CaseSensitive { get; set; }

        public object Evaluate(object target, CriteriaOperator criteria)
        {
            return Eval(criteria, new Context(target, null, null));
        }

        /// <summary>True when the object fits the criteria; a null criteria fits every object.</summary>
        public bool Fit(object target, CriteriaOperator criteria)
        {
            return ReferenceEquals(criteria, null) || IsTrue(Eval(criteria, new Context(target, null, null)));
        }

        /// <summary>Evaluates an expression whose top-level aggregates ("Sum(X)") run over the given objects.</summary>
        public object EvaluateOver(IEnumerable targets, CriteriaOperator expression)
        {
            return Eval(expression, new Context(null, null, targets));
        }

        /// <summary>Reads a member of an object; the default reads data rows, type descriptors and reflection.</summary>
        protected virtual object GetMemberValue(object target, string name)
        {
            var rowView = target as DataRowView;
            if (rowView != null) target = rowView.Row;
            var row = target as DataRow;
            if (row != null)
            {
                if (!row.Table.Columns.Contains(name)) throw new InvalidPropertyPathException("Column '" + name + "' not found.");
                object v = row[name];
                return v is DBNull ? null : v;
            }
            if (target is ICustomTypeDescriptor)
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(target).Find(name, !CaseSensitive);
                if (pd != null) return pd.GetValue(target);
            }
            return ReflectMember(target, name);
        }

        /// <summary>The objects of the class a JoinOperand names.</summary>
        protected virtual IEnumerable GetJoinObjects(string typeName, Context context)
        {
            throw new NotSupportedException("Joins over '" + typeName + "' need a data source.");
        }

        /// <summary>The form of a value in which it is compared; persistent objects compare by their identity.</summary>
        protected virtual object Normalize(object value)
        {
            return value;
        }

        protected static object ReflectMember(object target, string name)
        {
            Type type = target.GetType();
            Func<object, object> getter = getters.GetOrAdd(Tuple.Create(type, name), key => MakeGetter(key.Item1, key.Item2));
            if (getter == null) throw new InvalidPropertyPathException("Property '" + name + "' not found in '" + type.FullName + "'.");
            return getter(target);
        }

        private static Func<object, object> MakeGetter(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (StringComparison comparison in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                for (Type t = type; t != null; t = t.BaseType)
                {
                    PropertyInfo p = t.GetProperties(flags).FirstOrDefault(x => x.GetIndexParameters().Length == 0 && x.CanRead && string.Equals(x.Name, name, comparison));
                    if (p != null) return o => p.GetValue(o, null);
                    FieldInfo f = t.GetFields(flags).FirstOrDefault(x => string.Equals(x.Name, name, comparison));
                    if (f != null) return o => f.GetValue(o);
                }
            }
            return null;
        }

        protected object Eval(CriteriaOperator op, Context ctx)
        {
            if (ReferenceEquals(op, null)) return null;
            var value = op as OperandValue;
            if (value != null) return value.Value is DBNull ? null : value.Value;
            var property = op as OperandProperty;
            if (property != null) return EvalProperty(property.PropertyName, ctx);
            var binary = op as BinaryOperator;
            if (binary != null) return EvalBinary(binary, ctx);
            var group = op as GroupOperator;
            if (group != null)
            {
                if (group.OperatorType == GroupOperatorType.And)
                    return group.Operands.Where(o => !ReferenceEquals(o, null)).All(o => IsTrue(Eval(o, ctx)));
                var present = group.Operands.Where(o => !ReferenceEquals(o, null)).ToList();
                return present.Count == 0 || present.Any(o => IsTrue(Eval(o, ctx)));
            }
            var unary = op as UnaryOperator;
            if (unary != null) return EvalUnary(unary, ctx);
            var inOp = op as InOperator;
            if (inOp != null)
            {
                object left = Eval(inOp.LeftOperand, ctx);
                return inOp.Operands.Any(o => AreEqual(left, Eval(o, ctx)));
            }
            var between = op as BetweenOperator;
            if (between != null)
            {
                object test = Eval(between.TestExpression, ctx);
                int? low = Compare(test, Eval(between.BeginExpression, ctx));
                int? high = Compare(test, Eval(between.EndExpression, ctx));
                return low >= 0 && high <= 0;
            }
            var function = op as FunctionOperator;
            if (function != null) return EvalFunction(function, ctx);
            var aggregate = op as AggregateOperand;
            if (aggregate != null)
            {
                IEnumerable items = aggregate.IsTopLevel ? ctx.TopLevelSet : AsCollection(EvalProperty(aggregate.CollectionProperty.PropertyName, ctx));
                Context outer = aggregate.IsTopLevel ? ctx.Parent : ctx;
                return AggregateOver(items, aggregate.Condition, aggregate.AggregatedExpression, aggregate.AggregateType, outer);
            }
            var join = op as JoinOperand;
            if (join != null) return AggregateOver(GetJoinObjects(join.JoinTypeName, ctx), join.Condition, join.AggregatedExpression, join.AggregateType, ctx);
            throw new NotSupportedException("Criteria operator " + op.GetType().Name + " is not supported.");
        }

        private static IEnumerable AsCollection(object value)
        {
            if (value == null || value is string) return null;
            return value as IEnumerable;
        }

        private object EvalProperty(string path, Context ctx)
        {
            while (path.StartsWith("^.", StringComparison.Ordinal))
            {
                ctx = ctx.Parent;
                if (ctx == null) throw new InvalidPropertyPathException("'^.' has no outer object.");
                path = path.Substring(2);
            }
            object target = ctx.Current;
            foreach (string part in path.Split('.'))
            {
                if (target == null) return null;
                if (part == "This" || part.Length == 0) continue;
                target = GetMemberValue(target, part);
                if (target is DBNull) target = null;
            }
            return target;
        }

        private object AggregateOver(IEnumerable items, CriteriaOperator condition, CriteriaOperator expression, Aggregate type, Context outer)
        {
            var fitting = new List<object>();
            if (items != null)
            {
                foreach (object item in items)
                {
                    if (ReferenceEquals(condition, null) || IsTrue(Eval(condition, new Context(item, outer, null))))
                        fitting.Add(item);
                }
            }
            switch (type)
            {
                case Filtering.Aggregate.Exists: return fitting.Count > 0;
                case Filtering.Aggregate.Count: return fitting.Count;
                case Filtering.Aggregate.Single:
                    if (fitting.Count > 1) throw new InvalidOperationException("Single() found more than one object.");
                    if (fitting.Count == 0) return null;
                    return ReferenceEquals(expression, null) ? fitting[0] : Eval(expression, new Context(fitting[0], outer, null));
            }
            List<object> values = fitting.Select(item => Eval(expression, new Context(item, outer, null))).Where(v => v != null).ToList();
            if (values.Count == 0) return null;
            switch (type)
            {
                case Filtering.Aggregate.Min: return values.Aggregate((a, b) => Compare(b, a) < 0 ? b : a);
                case Filtering.Aggregate.Max: return values.Aggregate((a, b) => Compare(b, a) > 0 ? b : a);
                case Filtering.Aggregate.Sum: return ToTypeOf(values.Aggregate((a, b) => Arithmetic(a, b, BinaryOperatorType.Plus)), values[0]);
                default:
                    object sum = values.Aggregate((a, b) => Arithmetic(a, b, BinaryOperatorType.Plus));
                    return sum is decimal ? (object)((decimal)sum / values.Count) : Convert.ToDouble(sum, CultureInfo.InvariantCulture) / values.Count;
            }
        }

        private static object ToTypeOf(object value, object sample)
        {
            try
            {
                Type type = sample.GetType();
                if (type.IsEnum || !(value is IConvertible) || !(sample is IConvertible)) return value;
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                return value;
            }
        }

        private object EvalUnary(UnaryOperator unary, Context ctx)
        {
            object operand = Eval(unary.Operand, ctx);
            switch (unary.OperatorType)
            {
                case UnaryOperatorType.IsNull: return operand == null;
                case UnaryOperatorType.Not: return !IsTrue(operand);
                case UnaryOperatorType.Plus: return operand;
                case UnaryOperatorType.Minus: return operand == null ? null : Arithmetic(0, operand, BinaryOperatorType.Minus);
                default: return operand == null ? null : (object)~Convert.ToInt64(operand, CultureInfo.InvariantCulture);
            }
        }

        private object EvalBinary(BinaryOperator binary, Context ctx)
        {
            object left = Eval(binary.LeftOperand, ctx);
            object right = Eval(binary.RightOperand, ctx);
            switch (binary.OperatorType)
            {
                case BinaryOperatorType.Equal: return AreEqual(left, right);
                case BinaryOperatorType.NotEqual: return !AreEqual(left, right);
                case BinaryOperatorType.Greater: return Compare(left, right) > 0;
                case BinaryOperatorType.Less: return Compare(left, right) < 0;
                case BinaryOperatorType.GreaterOrEqual: return Compare(left, right) >= 0;
                case BinaryOperatorType.LessOrEqual: return Compare(left, right) <= 0;
                case BinaryOperatorType.Like: return left != null && right != null && IsLike(left.ToString(), right.ToString());
                default: return Arithmetic(left, right, binary.OperatorType);
            }
        }

        private bool IsLike(string value, string pattern)
        {
            var regex = new StringBuilder("^");
            foreach (char c in pattern)
            {
                if (c == '%') regex.Append(".*");
                else if (c == '_') regex.Append('.');
                else regex.Append(Regex.Escape(c.ToString()));
            }
            regex.Append('$');
            return Regex.IsMatch(value, regex.ToString(), (CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase) | RegexOptions.Singleline);
        }

        public static bool IsTrue(object value)
        {
            if (value is bool) return (bool)value;
            return false;
        }

        private static bool IsNumeric(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private static bool IsReal(object value)
        {
            return value is double || value is float;
        }

        private object Simplify(object value)
        {
            value = Normalize(value);
            if (value is DBNull) return null;
            if (value is Enum) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is char) return value.ToString();
            return value;
        }

        public bool AreEqual(object left, object right)
        {
            left = Simplify(left);
            right = Simplify(right);
            if (left == null || right == null) return left == null && right == null;
            return Compare(left, right) == 0;
        }

        /// <summary>Compares two values across numeric types, text, dates and keys; null when they cannot be compared.</summary>
        public int? Compare(object left, object right)
        {
            left = Simplify(left);
            right = Simplify(right);
            if (left == null || right == null) return null;
            if (left is bool && !(right is bool) && IsNumeric(right)) left = (bool)left ? 1 : 0;
            if (right is bool && !(left is bool) && IsNumeric(left)) right = (bool)right ? 1 : 0;
            if (IsNumeric(left) && IsNumeric(right))
            {
                if (IsReal(left) || IsReal(right))
                    return Convert.ToDouble(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(right, CultureInfo.InvariantCulture));
                return Convert.ToDecimal(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(right, CultureInfo.InvariantCulture));
            }
            var ls = left as string;
            var rs = right as string;
            if (ls != null && rs != null)
                return Math.Sign(string.Compare(ls, rs, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase));
            if (ls != null) left = ConvertText(ls, right.GetType());
            if (rs != null) right = ConvertText(rs, left.GetType());
            if (left == null || right == null) return null;
            if (Equals(left, right)) return 0;
            if (left.GetType() == right.GetType() && left is IComparable && !(left is ITuple))
                return Math.Sign(((IComparable)left).CompareTo(right));
            if (IsNumeric(left) && IsNumeric(right)) return Compare(left, right);
            return Equals(left, right) ? 0 : (int?)null;
        }

        private static object ConvertText(string text, Type type)
        {
            try
            {
                if (type == typeof(Guid)) return new Guid(text);
                if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture);
                if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
                if (type == typeof(bool)) return bool.Parse(text);
                if (type.IsPrimitive || type == typeof(decimal)) return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
            }
            return null;
        }

        private object Arithmetic(object left, object right, BinaryOperatorType type)
        {
            left = Simplify(left);
            right = Simplify(right);
            if (left == null || right == null) return null;
            if (type == BinaryOperatorType.Plus && (left is string || right is string)) return left.ToString() + right;
            if (left is DateTime && right is TimeSpan)
                return type == BinaryOperatorType.Minus ? (DateTime)left - (TimeSpan)right : (DateTime)left + (TimeSpan)right;
            if (left is DateTime && right is DateTime && type == BinaryOperatorType.Minus) return (DateTime)left - (DateTime)right;
            if (left is TimeSpan && right is TimeSpan)
                return type == BinaryOperatorType.Minus ? (TimeSpan)left - (TimeSpan)right : (TimeSpan)left + (TimeSpan)right;
            if (left is bool) left = (bool)left ? 1 : 0;
            if (right is bool) right = (bool)right ? 1 : 0;
            var inv = CultureInfo.InvariantCulture;
            if (IsReal(left) || IsReal(right))
            {
                double a = Convert.ToDouble(left, inv), b = Convert.ToDouble(right, inv);
                switch (type)
                {
                    case BinaryOperatorType.Plus: return a + b;
                    case BinaryOperatorType.Minus: return a - b;
                    case BinaryOperatorType.Multiply: return a * b;
                    case BinaryOperatorType.Divide: return a / b;
                    case BinaryOperatorType.Modulo: return a % b;
                }
            }
            else if (left is decimal || right is decimal)
            {
                decimal a = Convert.ToDecimal(left, inv), b = Convert.ToDecimal(right, inv);
                switch (type)
                {
                    case BinaryOperatorType.Plus: return a + b;
                    case BinaryOperatorType.Minus: return a - b;
                    case BinaryOperatorType.Multiply: return a * b;
                    case BinaryOperatorType.Divide: return a / b;
                    case BinaryOperatorType.Modulo: return a % b;
                }
            }
            else
            {
                long a = Convert.ToInt64(left, inv), b = Convert.ToInt64(right, inv);
                long r;
                switch (type)
                {
                    case BinaryOperatorType.Plus: r = a + b; break;
                    case BinaryOperatorType.Minus: r = a - b; break;
                    case BinaryOperatorType.Multiply: r = a * b; break;
                    case BinaryOperatorType.Divide: r = a / b; break;
                    case BinaryOperatorType.Modulo: r = a % b; break;
                    case BinaryOperatorType.BitwiseAnd: r = a & b; break;
                    case BinaryOperatorType.BitwiseOr: r = a | b; break;
                    default: r = a ^ b; break;
                }
                if (!(left is long) && !(right is long) && r >= int.MinValue && r <= int.MaxValue) return (int)r;
                return r;
            }
            throw new NotSupportedException("Operator " + type + " is not supported on " + left.GetType().Name + ".");
        }

        private object EvalFunction(FunctionOperator function, Context ctx)
        {
            var args = function.Operands.Select(o => Eval(o, ctx)).ToList();
            Func<int, object> arg = i => i < args.Count ? args[i] : null;
            Func<int, string> text = i => arg(i) == null ? null : Convert.ToString(arg(i), CultureInfo.InvariantCulture);
            var inv = CultureInfo.InvariantCulture;
            StringComparison comparison = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            switch (function.OperatorType)
            {
                case FunctionOperatorType.Iif:
                    for (int i = 0; i + 1 < args.Count; i += 2)
                        if (IsTrue(args[i])) return args[i + 1];
                    return args.Count % 2 == 1 ? args[args.Count - 1] : null;
                case FunctionOperatorType.IsNull:
                    return args.Count == 1 ? (object)(arg(0) == null) : arg(0) ?? arg(1);
                case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(text(0));
                case FunctionOperatorType.Trim: return text(0)?.Trim();
                case FunctionOperatorType.Len: return text(0)?.Length;
                case FunctionOperatorType.Substring:
                    if (text(0) == null) return null;
                    int start = Convert.ToInt32(arg(1), inv);
                    return args.Count > 2 ? text(0).Substring(start, Math.Min(Convert.ToInt32(arg(2), inv), text(0).Length - start)) : text(0).Substring(start);
                case FunctionOperatorType.Upper: return text(0)?.ToUpperInvariant();
                case FunctionOperatorType.Lower: return text(0)?.ToLowerInvariant();
                case FunctionOperatorType.Concat: return string.Concat(args.Select(a => a == null ? string.Empty : Convert.ToString(a, inv)));
                case FunctionOperatorType.ToStr: return text(0);
                case FunctionOperatorType.Replace: return text(0)?.Replace(text(1), text(2));
                case FunctionOperatorType.CharIndex: return text(1)?.IndexOf(text(0), comparison);
                case FunctionOperatorType.PadLeft: return text(0)?.PadLeft(Convert.ToInt32(arg(1), inv));
                case FunctionOperatorType.PadRight: return text(0)?.PadRight(Convert.ToInt32(arg(1), inv));
                case FunctionOperatorType.StartsWith: return text(0) != null && text(1) != null && text(0).StartsWith(text(1), comparison);
                case FunctionOperatorType.EndsWith: return text(0) != null && text(1) != null && text(0).EndsWith(text(1), comparison);
                case FunctionOperatorType.Contains: return text(0) != null && text(1) != null && text(0).IndexOf(text(1), comparison) >= 0;
                case FunctionOperatorType.Abs: return arg(0) == null ? null : Compare(arg(0), 0) < 0 ? Arithmetic(0, arg(0), BinaryOperatorType.Minus) : arg(0);
                case FunctionOperatorType.Round:
                    if (arg(0) == null) return null;
                    int digits = args.Count > 1 ? Convert.ToInt32(arg(1), inv) : 0;
                    return arg(0) is decimal ? (object)Math.Round((decimal)arg(0), digits, MidpointRounding.AwayFromZero)
                        : Math.Round(Convert.ToDouble(arg(0), inv), digits, MidpointRounding.AwayFromZero);
                case FunctionOperatorType.Floor: return arg(0) == null ? null : (object)Math.Floor(Convert.ToDouble(arg(0), inv));
                case FunctionOperatorType.Ceiling: return arg(0) == null ? null : (object)Math.Ceiling(Convert.ToDouble(arg(0), inv));
                case FunctionOperatorType.ToInt: return arg(0) == null ? null : (object)Convert.ToInt32(arg(0), inv);
                case FunctionOperatorType.ToLong: return arg(0) == null ? null : (object)Convert.ToInt64(arg(0), inv);
                case FunctionOperatorType.ToDouble: return arg(0) == null ? null : (object)Convert.ToDouble(arg(0), inv);
                case FunctionOperatorType.ToDecimal: return arg(0) == null ? null : (object)Convert.ToDecimal(arg(0), inv);
                case FunctionOperatorType.Now: case FunctionOperatorType.LocalDateTimeNow: return DateTime.Now;
                case FunctionOperatorType.UtcNow: return DateTime.UtcNow;
                case FunctionOperatorType.Today: case FunctionOperatorType.LocalDateTimeToday: return DateTime.Today;
            }
            // Function types with no case above, such as Sqrt, Power, AddSeconds, DateDiffYear or
            // Custom, are not computed in this stub. A null first argument gives null. Other
            // arguments either fail in the conversion to DateTime below or reach the
            // NotSupportedException at the end. DevExpress evaluates these functions, and it runs
            // Custom through registered custom functions.
            if (arg(0) == null) return null;
            DateTime date = Convert.ToDateTime(arg(0), inv);
            switch (function.OperatorType)
            {
                case FunctionOperatorType.GetDate: return date.Date;
                case FunctionOperatorType.GetYear: return date.Year;
                case FunctionOperatorType.GetMonth: return date.Month;
                case FunctionOperatorType.GetDay: return date.Day;
                case FunctionOperatorType.GetHour: return date.Hour;
                case FunctionOperatorType.GetMinute: return date.Minute;
                case FunctionOperatorType.GetSecond: return date.Second;
                case FunctionOperatorType.AddDays: return date.AddDays(Convert.ToDouble(arg(1), inv));
                case FunctionOperatorType.AddHours: return date.AddHours(Convert.ToDouble(arg(1), inv));
                case FunctionOperatorType.AddMinutes: return date.AddMinutes(Convert.ToDouble(arg(1), inv));
                case FunctionOperatorType.AddMonths: return date.AddMonths(Convert.ToInt32(arg(1), inv));
                case FunctionOperatorType.AddYears: return date.AddYears(Convert.ToInt32(arg(1), inv));
            }
            if (arg(1) == null) return null;
            DateTime end = Convert.ToDateTime(arg(1), inv);
            switch (function.OperatorType)
            {
                case FunctionOperatorType.DateDiffDay: return (int)(end.Date - date.Date).TotalDays;
                case FunctionOperatorType.DateDiffHour: return (int)(end - date).TotalHours;
                case FunctionOperatorType.DateDiffMinute: return (int)(end - date).TotalMinutes;
            }
            throw new NotSupportedException("Function " + function.OperatorType + " is not supported.");
        }
    }
}
