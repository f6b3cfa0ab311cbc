// Stand-in: part of a small SQL Server replacement that hands the work to MariaDB (see Program.cs).
// Splits T-SQL batches into statements and turns the T-SQL the program sends into MariaDB SQL.
using System.Text;

namespace NorvoVik.SqlServerStandIn;

enum K { Space, Str, NStr, QId, Word, Num, Sym }

// Text: the content of strings and quoted names, otherwise the source text. Raw: the source text.
readonly record struct Tok(K K, string Text, string Raw)
{
    public bool Is(string w) => K == K.Word && Text.Equals(w, StringComparison.OrdinalIgnoreCase);
    public bool Sym(char c) => K == K.Sym && Text[0] == c;
    public bool Sig => K != K.Space;
    public bool IsVar => K == K.Word && Text.StartsWith('@');
}

sealed record Piece(List<Tok> Toks, bool Raw)
{
    public string RawText => string.Concat(Toks.Select(t => t.Raw));
}

static class TSql
{
    static readonly Dictionary<string, string> Funcs = new(StringComparer.OrdinalIgnoreCase)
    {
        ["GETDATE"] = "NOW", ["GETUTCDATE"] = "UTC_TIMESTAMP", ["LEN"] = "CHAR_LENGTH", ["ISNULL"] = "IFNULL",
        ["SCOPE_IDENTITY"] = "LAST_INSERT_ID", ["NEWID"] = "UUID",
    };
    static readonly Dictionary<string, string> Globals = new(StringComparer.OrdinalIgnoreCase)
    {
        ["@@ROWCOUNT"] = "ROW_COUNT()", ["@@IDENTITY"] = "LAST_INSERT_ID()", ["@@TRANCOUNT"] = "@@in_transaction",
    };
    public static readonly HashSet<string> StatementWords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "BEGIN", "SET", "RETURN", "IF", "PRINT", "DECLARE",
        "COMMIT", "ROLLBACK", "SAVE", "RAISERROR", "THROW", "TRUNCATE", "USE", "CREATE", "DROP", "ALTER", "WHILE", "MERGE", "CALL",
    };

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            int st = i;
            char c = s[i];
            K k;
            string text = null;
            if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; k = K.Space; }
            else if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; r.Add(new Tok(K.Space, " ", " ")); continue; }
            else if (c == '/' && At(s, i + 1) == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && At(s, i + 1) == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && At(s, i + 1) == '/') { depth--; i += 2; }
                    else i++;
                } while (depth > 0 && i < s.Length);
                r.Add(new Tok(K.Space, " ", " "));
                continue;
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
            {
                k = c == '\'' ? K.Str : K.NStr;
                text = Quoted(s, ref i, k == K.Str ? i : i + 1, '\'');
            }
            else if (c is '[' or '"' or '`') { k = K.QId; text = Quoted(s, ref i, i, c == '[' ? ']' : c); }
            else if (char.IsLetter(c) || c is '_' or '@' or '#' or '$')
            {
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++;
                k = K.Word;
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
            {
                if (c == '0' && At(s, i + 1) is 'x' or 'X') { i += 2; while (i < s.Length && Uri.IsHexDigit(s[i])) i++; }
                else
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (At(s, i) is 'e' or 'E' && (char.IsDigit(At(s, i + 1)) || At(s, i + 1) is '+' or '-')) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                }
                k = K.Num;
            }
            else { i++; k = K.Sym; }
            var raw = s[st..i];
            r.Add(new Tok(k, text ?? raw, raw));
        }
        return r;
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';

    // Reads a quoted string or name starting at the quote at q; a doubled closing quote stands for itself.
    static string Quoted(string s, ref int i, int q, char close)
    {
        var sb = new StringBuilder();
        for (i = q + 1; i < s.Length; i++)
        {
            if (s[i] == close)
            {
                if (At(s, i + 1) == close) { sb.Append(close); i++; continue; }
                i++;
                break;
            }
            sb.Append(s[i]);
        }
        return sb.ToString();
    }

    public static int NextSig(IList<Tok> t, int i)
    {
        while (i < t.Count && !t[i].Sig) i++;
        return i;
    }

    public static bool IsTranWord(IList<Tok> t, int i)
    {
        i = NextSig(t, i);
        return i < t.Count && (t[i].Is("TRAN") || t[i].Is("TRANSACTION") || t[i].Is("DISTRIBUTED"));
    }

    public static bool Mentions(IList<Tok> t, string word) => t.Any(x => x.Is(word));

    static bool StartsRoutine(IList<Tok> t, int i)
    {
        if (!t[i].Is("CREATE")) return false;
        for (int n = 0; n < 6 && (i = NextSig(t, i + 1)) < t.Count; n++)
        {
            if (t[i].Is("PROCEDURE") || t[i].Is("FUNCTION") || t[i].Is("TRIGGER") || t[i].Is("EVENT")) return true;
            if (t[i].Is("TABLE") || t[i].Is("VIEW") || t[i].Is("INDEX") || t[i].Is("DATABASE") || t[i].Sym('(')) return false;
        }
        return false;
    }

    // Statements of a batch: split at top-level ';', before transaction statements and before a second EXEC. A CREATE
    // PROCEDURE / FUNCTION / TRIGGER (MariaDB dialect, with ';' in its body) takes the rest of the batch, untranslated.
    public static List<Piece> Split(IList<Tok> t)
    {
        var res = new List<Piece>();
        var cur = new List<Tok>();
        int par = 0, blk = 0;
        void Flush()
        {
            if (!cur.Any(x => x.Sig)) { cur = new List<Tok>(); return; }
            if (res.Count > 0 && cur.First(x => x.Sig).Is("ELSE")) res[^1].Toks.AddRange(cur.Prepend(new Tok(K.Space, " ", " ")));
            else res.Add(new Piece(cur, false));
            cur = new List<Tok>();
        }
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            bool empty = !cur.Any(x => x.Sig);
            if (empty && StartsRoutine(t, i)) { res.Add(new Piece(t.Skip(i).ToList(), true)); return res; }
            if (par == 0 && blk == 0)
            {
                if (k.Sym(';')) { Flush(); continue; }
                bool tran = k.Is("COMMIT") || k.Is("ROLLBACK") || ((k.Is("BEGIN") || k.Is("SAVE")) && IsTranWord(t, i + 1));
                if (tran && !empty && !cur.First(x => x.Sig).Is("IF")) Flush();
                // EXEC a … EXEC b without ';': the second EXEC starts a statement (so IF … EXEC a governs only a).
                else if ((k.Is("EXEC") || k.Is("EXECUTE")) && !empty && cur.Any(x => x.Is("EXEC") || x.Is("EXECUTE")) && !cur.Last(x => x.Sig).Is("ELSE")) Flush();
            }
            if (k.Sym('(')) par++;
            else if (k.Sym(')')) par--;
            else if (k.Is("CASE") || (k.Is("BEGIN") && !IsTranWord(t, i + 1))) blk++;
            else if (k.Is("END")) blk--;
            cur.Add(k);
        }
        Flush();
        return res;
    }

    // Index of the matching ')' for the '(' at i.
    public static int Close(IList<Tok> t, int i)
    {
        for (int d = 0; i < t.Count; i++)
            if (t[i].Sym('(')) d++;
            else if (t[i].Sym(')') && --d == 0) return i;
        return t.Count - 1;
    }

    public static string Emit(Tok k) => k.K switch
    {
        K.Str or K.NStr => "'" + k.Text.Replace("\\", "\\\\").Replace("'", "''") + "'",
        K.QId => "`" + k.Text.Replace("`", "``") + "`",
        _ => k.Raw
    };

    // T-SQL → MariaDB: TOP n → LIMIT n (at the end of that SELECT/UPDATE/DELETE), GETDATE() → NOW(), LEN → CHAR_LENGTH,
    // ISNULL → IFNULL, [names]/"names" → `names`, dbo. and db.dbo. → db., N'…' → '…'.
    public static string Translate(IList<Tok> t)
    {
        var sb = new StringBuilder();
        var limits = new Stack<(int Depth, string N)>();
        int depth = 0;
        Tok prev = default;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.Is("TOP") && (prev.Is("SELECT") || prev.Is("DISTINCT") || prev.Is("ALL") || prev.Is("UPDATE") || prev.Is("DELETE")))
            {
                int j = NextSig(t, i + 1);
                string n;
                if (j < t.Count && t[j].Sym('(')) { int e = Close(t, j); n = Translate(t.Skip(j + 1).Take(e - j - 1).ToList()); j = e; }
                else n = j < t.Count ? t[j].Raw : "1";
                i = j;
                // PERCENT is skipped and n is kept as a row count, so TOP 10 PERCENT returns at
                // most 10 rows here, not a tenth of them as in SQL Server.
                if ((j = NextSig(t, i + 1)) < t.Count && t[j].Is("PERCENT")) i = j;
                limits.Push((depth, n));
                continue;
            }
            if (k.Sym('(')) depth++;
            else if (k.Sym(')'))
            {
                while (limits.Count > 0 && limits.Peek().Depth == depth) sb.Append(" LIMIT ").Append(limits.Pop().N).Append(' ');
                depth--;
            }
            if ((k.K == K.QId || (k.K == K.Word && !k.IsVar)) && i + 1 < t.Count && t[i + 1].Sym('.'))
            {
                var parts = new List<Tok> { k };
                int j = i + 1;
                while (j < t.Count && t[j].Sym('.'))
                {
                    j++;
                    if (j < t.Count && (t[j].K is K.QId or K.Word || t[j].Sym('*'))) parts.Add(t[j++]);
                    else parts.Add(new Tok(K.Word, "", ""));
                }
                var keep = parts.Where((p, n) => n == parts.Count - 1 || !(p.Text == "" || p.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)));
                sb.Append(string.Join(".", keep.Select(Emit)));
                prev = parts[^1];
                i = j - 1;
                continue;
            }
            if (k.K == K.Word && Funcs.TryGetValue(k.Text, out var f) && NextSig(t, i + 1) is var p && p < t.Count && t[p].Sym('('))
            {
                sb.Append(f);
                prev = k;
                i = p - 1;
                continue;
            }
            sb.Append(k.K == K.Word && Globals.TryGetValue(k.Text, out var g) ? g : Emit(k));
            if (k.Sig) prev = k;
        }
        while (limits.Count > 0) sb.Append(" LIMIT ").Append(limits.Pop().N);
        return sb.ToString();
    }
}
