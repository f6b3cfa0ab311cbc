// Stand-in for DevExpress (not served here): criteria text such as "Code = ?" or
// "OrderId = ? AND ParentOrderDetailId IS NULL AND RowType IN ('GL','CL')", with its parameters.
// XPO turns it into the WHERE clause of its SELECT: "?" become parameters and property names become
// their columns; the rest (=, <>, AND, OR, NOT, IS NULL, IN, LIKE, 'text', numbers) stays as written.
using System.Collections.Generic;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public class CriteriaOperator
    {
        CriteriaOperator(string text, object[] parameters)
        {
            Text = text;
            Parameters = parameters ?? new object[0];
        }

        internal string Text { get; }
        internal object[] Parameters { get; }

        /// <summary>The criteria for the text and the values of its "?" in order; null for empty text.</summary>
        public static CriteriaOperator TryParse(string criteria, params object[] parameters)
        {
            return string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaOperator(criteria, parameters);
        }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>The SQL condition: "?" become parameters (added to values), names become columns.</summary>
        internal string ToSql(System.Func<string, string> columnOf, List<object> values)
        {
            var sql = new StringBuilder();
            int next = 0;
            for (int i = 0; i < Text.Length;)
            {
                char c = Text[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    while (end < Text.Length && !(Text[end] == '\'' && (end + 1 == Text.Length || Text[end + 1] != '\'')))
                        end += Text[end] == '\'' ? 2 : 1;
                    sql.Append(Text, i, System.Math.Min(end + 1, Text.Length) - i);
                    i = end + 1;
                }
                else if (c == '?')
                {
                    sql.Append("@p").Append(values.Count);
                    values.Add(next < Parameters.Length ? Parameters[next] : null);
                    next++;
                    i++;
                }
                else if (c == '[' || char.IsLetter(c) || c == '_')
                {
                    int start = c == '[' ? i + 1 : i, end = start;
                    while (end < Text.Length && (char.IsLetterOrDigit(Text[end]) || Text[end] == '_'))
                        end++;
                    string name = Text.Substring(start, end - start);
                    string column = columnOf(name);
                    sql.Append(column != null ? "[" + column + "]" : name);
                    i = c == '[' && end < Text.Length && Text[end] == ']' ? end + 1 : end;
                }
                else
                {
                    sql.Append(c);
                    i++;
                }
            }
            return sql.ToString();
        }
    }
}
