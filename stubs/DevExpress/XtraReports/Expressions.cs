// Stand-in for DevExpress XtraReports (not served here): the expression language of calculated
// fields and formatting-rule conditions, as far as the program's reports need it. Supported:
// [Field], [Table.Field], [Parameters.Name], ?Name, numbers, 'text' ('' escapes a quote),
// True/False/Null, + (numbers add, text concatenates; null text counts as empty), - * / %,
// = == != <> < <= > >=, And/&&, Or/||, Not/!, unary -, parentheses, and the functions
// Iif(cond, a, [cond2, b, ...] else), ToStr, IsNull(x[, y]), IsNullOrEmpty, Concat, Round, Abs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraReports.UI
{
    internal sealed class ExpressionEvaluator
    {
        enum Kind { Field, Param, Text, Number, Ident, Op, End }

        struct Token
        {
            public Kind Kind;
            public string Value;
        }

        readonly string source;
        readonly List<Token> tokens;
        readonly Func<string, object> resolve;
        int pos;

        ExpressionEvaluator(string expression, Func<string, object> resolve)
        {
            source = expression;
            this.resolve = resolve;
            tokens = Tokenize(expression);
        }

        /// <summary>Evaluates <paramref name="expression"/>; field and parameter references go to <paramref name="resolve"/> ("Parameters.X" for ?X).</summary>
        public static object Evaluate(string expression, Func<string, object> resolve)
        {
            if (string.IsNullOrWhiteSpace(expression)) return null;
            var evaluator = new ExpressionEvaluator(expression, resolve);
            object value = evaluator.ParseOr();
            if (evaluator.Peek.Kind != Kind.End) throw evaluator.Error("unexpected '" + evaluator.Peek.Value + "'");
            return value;
        }

        public static bool IsTrue(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool b) return b;
            if (value is string s) return bool.TryParse(s, out bool parsed) && parsed;
            if (IsNumber(value)) return Convert.ToDecimal(value) != 0;
            return true;
        }

        Token Peek { get { return tokens[pos]; } }

        Exception Error(string message)
        {
            return new InvalidOperationException("Expression \"" + source + "\": " + message + ".");
        }

        bool Accept(params string[] ops)
        {
            Token t = Peek;
            if (t.Kind != Kind.Op && t.Kind != Kind.Ident) return false;
            foreach (string op in ops)
                if (string.Equals(t.Value, op, StringComparison.OrdinalIgnoreCase)) { pos++; return true; }
            return false;
        }

        void Expect(string op)
        {
            if (!Accept(op)) throw Error("'" + op + "' expected");
        }

        object ParseOr()
        {
            object left = ParseAnd();
            while (Accept("or", "||"))
            {
                object right = ParseAnd();
                left = IsTrue(left) || IsTrue(right);
            }
            return left;
        }

        object ParseAnd()
        {
            object left = ParseNot();
            while (Accept("and", "&&"))
            {
                object right = ParseNot();
                left = IsTrue(left) && IsTrue(right);
            }
            return left;
        }

        object ParseNot()
        {
            if (Accept("not", "!")) return !IsTrue(ParseNot());
            return ParseComparison();
        }

        object ParseComparison()
        {
            object left = ParseAdditive();
            while (true)
            {
                string op = Peek.Kind == Kind.Op ? Peek.Value : null;
                if (op != "=" && op != "==" && op != "!=" && op != "<>" && op != "<" && op != "<=" && op != ">" && op != ">=") return left;
                pos++;
                object right = ParseAdditive();
                switch (op)
                {
                    case "=": case "==": left = AreEqual(left, right); break;
                    case "!=": case "<>": left = !AreEqual(left, right); break;
                    default:
                        int? c = Compare(left, right);
                        left = c.HasValue && (op == "<" ? c < 0 : op == "<=" ? c <= 0 : op == ">" ? c > 0 : c >= 0);
                        break;
                }
            }
        }

        object ParseAdditive()
        {
            object left = ParseMultiplicative();
            while (true)
            {
                if (Accept("+")) left = Add(left, ParseMultiplicative());
                else if (Accept("-")) left = Arithmetic(left, ParseMultiplicative(), '-');
                else return left;
            }
        }

        object ParseMultiplicative()
        {
            object left = ParseUnary();
            while (true)
            {
                if (Accept("*")) left = Arithmetic(left, ParseUnary(), '*');
                else if (Accept("/")) left = Arithmetic(left, ParseUnary(), '/');
                else if (Accept("%")) left = Arithmetic(left, ParseUnary(), '%');
                else return left;
            }
        }

        object ParseUnary()
        {
            if (Accept("-")) return Arithmetic(0m, ParseUnary(), '-');
            if (Accept("+")) return ParseUnary();
            return ParsePrimary();
        }

        object ParsePrimary()
        {
            Token t = Peek;
            pos++;
            switch (t.Kind)
            {
                case Kind.Field: return Normalize(resolve(t.Value));
                case Kind.Param: return Normalize(resolve("Parameters." + t.Value));
                case Kind.Text: return t.Value;
                case Kind.Number: return decimal.Parse(t.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                case Kind.Op:
                    if (t.Value == "(")
                    {
                        object inner = ParseOr();
                        Expect(")");
                        return inner;
                    }
                    break;
                case Kind.Ident:
                    string name = t.Value.ToLowerInvariant();
                    if (name == "true") return true;
                    if (name == "false") return false;
                    if (name == "null") return null;
                    if (Accept("("))
                    {
                        var args = new List<object>();
                        if (!Accept(")"))
                        {
                            do args.Add(ParseOr()); while (Accept(","));
                            Expect(")");
                        }
                        return Call(name, args);
                    }
                    break;
            }
            throw Error(t.Kind == Kind.End ? "unexpected end" : "unexpected '" + t.Value + "'");
        }

        object Call(string name, List<object> args)
        {
            switch (name)
            {
                case "iif":
                    if (args.Count < 3 || args.Count % 2 == 0) throw Error("Iif needs an odd number (3 or more) of arguments");
                    for (int i = 0; i + 1 < args.Count; i += 2)
                        if (IsTrue(args[i])) return args[i + 1];
                    return args[args.Count - 1];
                case "tostr":
                    return ToText(args.Count > 0 ? args[0] : null);
                case "isnull":
                    if (args.Count == 1) return args[0] == null;
                    if (args.Count == 2) return args[0] ?? args[1];
                    break;
                case "isnullorempty":
                    if (args.Count == 1) return args[0] == null || ToText(args[0]).Length == 0;
                    break;
                case "concat":
                    var sb = new StringBuilder();
                    foreach (object a in args) sb.Append(ToText(a));
                    return sb.ToString();
                case "round":
                    if (args.Count >= 1 && args[0] != null)
                        return Math.Round(Convert.ToDecimal(args[0]), args.Count > 1 ? Convert.ToInt32(args[1]) : 0, MidpointRounding.AwayFromZero);
                    if (args.Count >= 1) return null;
                    break;
                case "abs":
                    if (args.Count == 1) return args[0] == null ? null : (object)Math.Abs(Convert.ToDecimal(args[0]));
                    break;
                default:
                    throw Error("unknown function " + name);
            }
            throw Error("wrong number of arguments for " + name);
        }

        static object Normalize(object value)
        {
            return value is DBNull ? null : value;
        }

        static bool IsNumber(object v)
        {
            return v is int || v is long || v is decimal || v is double || v is float || v is short || v is byte
                || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        static string ToText(object v)
        {
            return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        static object Add(object a, object b)
        {
            if (a is string || b is string) return ToText(a) + ToText(b);
            return Arithmetic(a, b, '+');
        }

        static object Arithmetic(object a, object b, char op)
        {
            if (a == null || b == null) return null;
            if (a is bool) a = (bool)a ? 1m : 0m;
            if (b is bool) b = (bool)b ? 1m : 0m;
            if (a is string sa) a = decimal.Parse(sa, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (b is string sb) b = decimal.Parse(sb, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (a is double || a is float || b is double || b is float)
            {
                double x = Convert.ToDouble(a), y = Convert.ToDouble(b);
                switch (op)
                {
                    case '+': return x + y;
                    case '-': return x - y;
                    case '*': return x * y;
                    case '/': return y == 0 ? (object)null : x / y;
                    default: return y == 0 ? (object)null : x % y;
                }
            }
            decimal m = Convert.ToDecimal(a), n = Convert.ToDecimal(b);
            switch (op)
            {
                case '+': return m + n;
                case '-': return m - n;
                case '*': return m * n;
                case '/': return n == 0 ? (object)null : m / n;
                default: return n == 0 ? (object)null : m % n;
            }
        }

        static bool AreEqual(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            if (a is string || b is string) return string.Equals(ToText(a), ToText(b), StringComparison.Ordinal);
            return a.Equals(b);
        }

        static int? Compare(object a, object b)
        {
            if (a == null || b == null) return null;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a is string || b is string) return string.CompareOrdinal(ToText(a), ToText(b));
            if (a is IComparable c && a.GetType() == b.GetType()) return c.CompareTo(b);
            return null;
        }

        List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '[')
                {
                    int end = s.IndexOf(']', i + 1);
                    if (end < 0) throw Error("']' expected");
                    list.Add(new Token { Kind = Kind.Field, Value = s.Substring(i + 1, end - i - 1).Trim() });
                    i = end + 1;
                }
                else if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= s.Length) throw Error("unterminated text");
                        if (s[i] == '\'')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Token { Kind = Kind.Text, Value = sb.ToString() });
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int start = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    list.Add(new Token { Kind = Kind.Number, Value = s.Substring(start, i - start) });
                    while (i < s.Length && char.IsLetter(s[i])) i++; // type suffixes such as 1m, 2.5d
                }
                else if (c == '?' || char.IsLetter(c) || c == '_')
                {
                    int start = c == '?' ? i + 1 : i;
                    i = start;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    list.Add(new Token { Kind = c == '?' ? Kind.Param : Kind.Ident, Value = s.Substring(start, i - start) });
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : null;
                    if (two == "==" || two == "!=" || two == "<>" || two == "<=" || two == ">=" || two == "&&" || two == "||")
                    {
                        list.Add(new Token { Kind = Kind.Op, Value = two });
                        i += 2;
                    }
                    else if ("=<>+-*/%(),!".IndexOf(c) >= 0)
                    {
                        list.Add(new Token { Kind = Kind.Op, Value = c.ToString() });
                        i++;
                    }
                    else throw Error("unexpected '" + c + "'");
                }
            }
            list.Add(new Token { Kind = Kind.End, Value = "" });
            return list;
        }
    }
}
