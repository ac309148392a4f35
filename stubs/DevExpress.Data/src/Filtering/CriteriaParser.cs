// Stand-in for the criteria language parser behind DevExpress.Data.Filtering.CriteriaOperator.Parse
// (DevExpress.Data): reads the criteria strings the code writes ("A.B = ? AND C is not null",
// "Items[X = ?].Count() > 0", "Sum(Qty)", "iif(a, b, c)", [Name], 'text', #date#, {guid}) into
// operator trees; each '?' becomes an OperandValue filled from the parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Reads criteria text by recursive descent, with one method for each precedence level. Control
    /// runs from ParseOr through ParseAnd, ParseNot, ParseComparison, ParseAdditive,
    /// ParseMultiplicative and ParseUnary down to ParsePrimary, and every level advances the shared
    /// position pos over text. Each '?' yields a new OperandValue that is appended to Placeholders
    /// in reading order, so the caller can fill them after ParseAll returns. ParseAll returns null
    /// for blank text, and it throws CriteriaParserException when any text is left over after the
    /// whole expression.
    /// </summary>
    internal class CriteriaParser
    {
        private static readonly string[] AggregateNames = Enum.GetNames(typeof(Aggregate));
        private readonly string text;
        private int pos;

        public CriteriaParser(string text)
        {
            this.text = text ?? string.Empty;
        }

        public List<OperandValue> Placeholders { get; } = new List<OperandValue>();

        public CriteriaOperator ParseAll()
        {
            SkipWs();
            if (pos >= text.Length) return null;
            CriteriaOperator result = ParseOr();
            SkipWs();
            if (pos < text.Length) throw Error("unexpected '" + text.Substring(pos) + "'");
            return result;
        }

        private CriteriaParserException Error(string message)
        {
            return new CriteriaParserException("Criteria parse error at " + pos + " in \"" + text + "\": " + message);
        }

        private void SkipWs()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private char Peek(int offset = 0)
        {
            int p = pos + offset;
            return p < text.Length ? text[p] : '\0';
        }

        private static bool IsIdentStart(char c) { return char.IsLetter(c) || c == '_'; }
        private static bool IsIdentPart(char c) { return char.IsLetterOrDigit(c) || c == '_'; }

        private bool TryKeyword(string word)
        {
            SkipWs();
            if (pos + word.Length > text.Length) return false;
            if (string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (pos + word.Length < text.Length && IsIdentPart(text[pos + word.Length])) return false;
            pos += word.Length;
            return true;
        }

        private bool TrySymbol(string symbol)
        {
            SkipWs();
            if (string.CompareOrdinal(text, pos, symbol, 0, symbol.Length) != 0) return false;
            pos += symbol.Length;
            return true;
        }

        private void Expect(string symbol)
        {
            if (!TrySymbol(symbol)) throw Error("'" + symbol + "' expected");
        }

        private CriteriaOperator ParseOr()
        {
            CriteriaOperator first = ParseAnd();
            List<CriteriaOperator> operands = null;
            while (TryKeyword("or") || TrySymbol("||"))
                (operands ?? (operands = new List<CriteriaOperator> { first })).Add(ParseAnd());
            return operands == null ? first : new GroupOperator(GroupOperatorType.Or, operands);
        }

        private CriteriaOperator ParseAnd()
        {
            CriteriaOperator first = ParseNot();
            List<CriteriaOperator> operands = null;
            while (TryKeyword("and") || TrySymbol("&&"))
                (operands ?? (operands = new List<CriteriaOperator> { first })).Add(ParseNot());
            return operands == null ? first : new GroupOperator(GroupOperatorType.And, operands);
        }

        private CriteriaOperator ParseNot()
        {
            SkipWs();
            if (TryKeyword("not")) return new NotOperator(ParseNot());
            if (Peek() == '!' && Peek(1) != '=')
            {
                pos++;
                return new NotOperator(ParseNot());
            }
            return ParseComparison();
        }

        private CriteriaOperator ParseComparison()
        {
            CriteriaOperator left = ParseAdditive();
            int save = pos;
            if (TryKeyword("is"))
            {
                bool negated = TryKeyword("not");
                if (!TryKeyword("null")) throw Error("'null' expected after 'is'");
                var isNull = new NullOperator(left);
                return negated ? (CriteriaOperator)new NotOperator(isNull) : isNull;
            }
            bool not = TryKeyword("not");
            if (TryKeyword("in"))
            {
                Expect("(");
                var items = new List<CriteriaOperator>();
                if (!TrySymbol(")"))
                {
                    do items.Add(ParseAdditive()); while (TrySymbol(","));
                    Expect(")");
                }
                return Negate(new InOperator(left, items.ToArray()), not);
            }
            if (TryKeyword("between"))
            {
                Expect("(");
                CriteriaOperator begin = ParseAdditive();
                Expect(",");
                CriteriaOperator end = ParseAdditive();
                Expect(")");
                return Negate(new BetweenOperator(left, begin, end), not);
            }
            if (TryKeyword("like"))
                return Negate(new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like), not);
            if (not)
            {
                pos = save;
                return left;
            }
            BinaryOperatorType? type = null;
            if (TrySymbol("==") || TrySymbol("=")) type = BinaryOperatorType.Equal;
            else if (TrySymbol("<>") || TrySymbol("!=")) type = BinaryOperatorType.NotEqual;
            else if (TrySymbol("<=")) type = BinaryOperatorType.LessOrEqual;
            else if (TrySymbol(">=")) type = BinaryOperatorType.GreaterOrEqual;
            else if (TrySymbol("<")) type = BinaryOperatorType.Less;
            else if (TrySymbol(">")) type = BinaryOperatorType.Greater;
            if (type == null) return left;
            return new BinaryOperator(left, ParseAdditive(), type.Value);
        }

        private static CriteriaOperator Negate(CriteriaOperator op, bool not)
        {
            return not ? new NotOperator(op) : op;
        }

        /// <summary>
        /// Unlike the DevExpress parser, which also reads the bitwise operators &amp;, | and ^
        /// between operands, this stub has no level for them. Text such as "Flags &amp; 4"
        /// therefore stops here at the '&amp;', and ParseAll throws on the leftover "&amp; 4".
        /// </summary>
        private CriteriaOperator ParseAdditive()
        {
            CriteriaOperator left = ParseMultiplicative();
            while (true)
            {
                SkipWs();
                if (Peek() == '+') { pos++; left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus); }
                else if (Peek() == '-') { pos++; left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus); }
                else return left;
            }
        }

        private CriteriaOperator ParseMultiplicative()
        {
            CriteriaOperator left = ParseUnary();
            while (true)
            {
                SkipWs();
                char c = Peek();
                if (c == '*') { pos++; left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply); }
                else if (c == '/') { pos++; left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide); }
                else if (c == '%') { pos++; left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo); }
                else return left;
            }
        }

        private CriteriaOperator ParseUnary()
        {
            SkipWs();
            char c = Peek();
            if (c == '-')
            {
                pos++;
                SkipWs();
                if (char.IsDigit(Peek()))
                {
                    var literal = (OperandValue)ParseNumber();
                    literal.Value = NegateNumber(literal.Value);
                    return literal;
                }
                return new UnaryOperator(UnaryOperatorType.Minus, ParseUnary());
            }
            if (c == '+') { pos++; return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary()); }
            if (c == '~') { pos++; return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary()); }
            return ParsePrimary();
        }

        private static object NegateNumber(object value)
        {
            if (value is int) return -(int)value;
            if (value is long) return -(long)value;
            if (value is decimal) return -(decimal)value;
            if (value is float) return -(float)value;
            return -(double)value;
        }

        private CriteriaOperator ParsePrimary()
        {
            SkipWs();
            if (pos >= text.Length) throw Error("operand expected");
            char c = Peek();
            if (c == '(')
            {
                pos++;
                CriteriaOperator inner = ParseOr();
                Expect(")");
                return inner;
            }
            if (c == '?')
            {
                pos++;
                while (IsIdentPart(Peek())) pos++;
                var placeholder = new OperandValue();
                Placeholders.Add(placeholder);
                return placeholder;
            }
            if (c == '\'') return new OperandValue(ParseString());
            if (c == '#') return new OperandValue(ParseDate());
            if (c == '{') return new OperandValue(ParseGuid());
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(Peek(1)))) return ParseNumber();
            if (c == '[')
            {
                if (Peek(1) == '<') return ParseJoin();
                pos++;
                int end = text.IndexOf(']', pos);
                if (end < 0) throw Error("']' expected");
                string name = text.Substring(pos, end - pos).Trim();
                pos = end + 1;
                return ParsePropertyTail(name);
            }
            if (c == '^')
            {
                pos++;
                if (Peek() != '.') throw Error("'.' expected after '^'");
                pos++;
                return ParsePath("^.");
            }
            if (IsIdentStart(c))
            {
                int save = pos;
                string ident = ReadIdent();
                string lower = ident.ToLowerInvariant();
                SkipWs();
                if (Peek() == '(')
                {
                    pos++;
                    return ParseCall(ident);
                }
                if (lower == "true") return new OperandValue(true);
                if (lower == "false") return new OperandValue(false);
                if (lower == "null") return new OperandValue(null);
                pos = save;
                return ParsePath(string.Empty);
            }
            throw Error("unexpected '" + c + "'");
        }

        private string ReadIdent()
        {
            int start = pos;
            while (IsIdentPart(Peek())) pos++;
            return text.Substring(start, pos - start);
        }

        private static string AggregateName(string ident)
        {
            return AggregateNames.FirstOrDefault(n => string.Equals(n, ident, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Reads "A.B.C"; a ".Count()"-style suffix makes it an aggregate over the path before it.</summary>
        private CriteriaOperator ParsePath(string prefix)
        {
            var name = new StringBuilder(prefix);
            name.Append(ReadIdent());
            while (Peek() == '.' && IsIdentStart(Peek(1)))
            {
                int save = pos;
                pos++;
                string part = ReadIdent();
                int afterPart = pos;
                SkipWs();
                if (Peek() == '(' && AggregateName(part) != null)
                {
                    pos = save;
                    break;
                }
                pos = afterPart;
                name.Append('.').Append(part);
            }
            return ParsePropertyTail(name.ToString());
        }

        private CriteriaOperator ParsePropertyTail(string name)
        {
            SkipWs();
            CriteriaOperator condition = null;
            bool hasCondition = false;
            if (Peek() == '[')
            {
                pos++;
                hasCondition = true;
                SkipWs();
                if (Peek() != ']') condition = ParseOr();
                Expect("]");
            }
            Aggregate type;
            CriteriaOperator expression;
            if (TryAggregateSuffix(out type, out expression))
                return new AggregateOperand(new OperandProperty(name), expression, type, condition);
            if (hasCondition)
                return new AggregateOperand(new OperandProperty(name), null, Aggregate.Exists, condition);
            return new OperandProperty(name);
        }

        private bool TryAggregateSuffix(out Aggregate type, out CriteriaOperator expression)
        {
            type = Aggregate.Exists;
            expression = null;
            int save = pos;
            SkipWs();
            if (Peek() != '.' || !IsIdentStart(Peek(1))) { pos = save; return false; }
            pos++;
            string aggregate = AggregateName(ReadIdent());
            SkipWs();
            if (aggregate == null || Peek() != '(') { pos = save; return false; }
            pos++;
            type = (Aggregate)Enum.Parse(typeof(Aggregate), aggregate);
            SkipWs();
            if (Peek() != ')') expression = ParseOr();
            Expect(")");
            return true;
        }

        private CriteriaOperator ParseJoin()
        {
            pos += 2;
            int end = text.IndexOf('>', pos);
            if (end < 0) throw Error("'>' expected");
            string typeName = text.Substring(pos, end - pos).Trim();
            pos = end + 1;
            Expect("]");
            CriteriaOperator condition = null;
            SkipWs();
            if (Peek() == '[')
            {
                pos++;
                SkipWs();
                if (Peek() != ']') condition = ParseOr();
                Expect("]");
            }
            Aggregate type;
            CriteriaOperator expression;
            if (!TryAggregateSuffix(out type, out expression)) type = Aggregate.Exists;
            return new JoinOperand(typeName, condition, type, expression);
        }

        private CriteriaOperator ParseCall(string name)
        {
            var args = new List<CriteriaOperator>();
            SkipWs();
            if (Peek() != ')')
            {
                do args.Add(ParseOr()); while (TrySymbol(","));
            }
            Expect(")");
            string aggregate = AggregateName(name);
            if (aggregate != null && args.Count <= 1)
                return new AggregateOperand(null, args.FirstOrDefault(), (Aggregate)Enum.Parse(typeof(Aggregate), aggregate), null);
            FunctionOperatorType type;
            if (Enum.TryParse(name, true, out type) && type != FunctionOperatorType.None && type != FunctionOperatorType.Custom)
                return new FunctionOperator(type, args);
            args.Insert(0, new OperandValue(name));
            return new FunctionOperator(FunctionOperatorType.Custom, args);
        }

        private string ParseString()
        {
            pos++;
            var sb = new StringBuilder();
            while (true)
            {
                if (pos >= text.Length) throw Error("unterminated string");
                char c = text[pos++];
                if (c == '\'')
                {
                    if (Peek() == '\'') { sb.Append('\''); pos++; continue; }
                    return sb.ToString();
                }
                sb.Append(c);
            }
        }

        private DateTime ParseDate()
        {
            pos++;
            int end = text.IndexOf('#', pos);
            if (end < 0) throw Error("'#' expected");
            string value = text.Substring(pos, end - pos);
            pos = end + 1;
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        private Guid ParseGuid()
        {
            int end = text.IndexOf('}', pos);
            if (end < 0) throw Error("'}' expected");
            string value = text.Substring(pos, end - pos + 1);
            pos = end + 1;
            return new Guid(value);
        }

        private CriteriaOperator ParseNumber()
        {
            int start = pos;
            while (char.IsDigit(Peek())) pos++;
            bool real = false;
            if (Peek() == '.' && char.IsDigit(Peek(1)))
            {
                real = true;
                pos++;
                while (char.IsDigit(Peek())) pos++;
            }
            if ((Peek() == 'e' || Peek() == 'E') && (char.IsDigit(Peek(1)) || ((Peek(1) == '-' || Peek(1) == '+') && char.IsDigit(Peek(2)))))
            {
                real = true;
                pos += 2;
                while (char.IsDigit(Peek())) pos++;
            }
            string number = text.Substring(start, pos - start);
            var inv = CultureInfo.InvariantCulture;
            char suffix = char.ToLowerInvariant(Peek());
            if (!IsIdentPart(Peek(1)))
            {
                switch (suffix)
                {
                    case 'm': pos++; return new OperandValue(decimal.Parse(number, NumberStyles.Float, inv));
                    case 'f': pos++; return new OperandValue(float.Parse(number, inv));
                    case 'd': pos++; return new OperandValue(double.Parse(number, inv));
                    case 'l': if (!real) { pos++; return new OperandValue(long.Parse(number, inv)); } break;
                }
            }
            if (real) return new OperandValue(double.Parse(number, inv));
            int i;
            if (int.TryParse(number, NumberStyles.None, inv, out i)) return new OperandValue(i);
            long l;
            if (long.TryParse(number, NumberStyles.None, inv, out l)) return new OperandValue(l);
            return new OperandValue(decimal.Parse(number, inv));
        }
    }
}
