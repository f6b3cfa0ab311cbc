// Stand-in: part of a small SQL Server replacement that hands the work to MariaDB (see Program.cs).
// One TDS client connection: login, batches, RPC (sp_executesql and procedures), transactions, attention.
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;
using Args = System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>;

namespace NorvoVik.SqlServerStandIn;

sealed class ProcArg
{
    public string Name = "", Sql;     // Sql: an expression (text EXEC); otherwise Value is bound as a parameter
    public object Value = DBNull.Value;
    public TypeInfo Type;
    public bool Output, Default;
    public int Ordinal;
}

sealed class SqlError(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}

sealed class Session(TcpClient tcp, Settings cfg)
{
    const int More = 0x01, Error = 0x02, Count = 0x10, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF, SelectCmd = 0xC1;
    static readonly ConcurrentDictionary<string, List<(string Name, string Mode)>> ProcParams = new();
    static long nextTran;

    readonly NetworkStream ns = tcp.GetStream();
    readonly BlockingCollection<Msg> inbox = new();
    readonly object runLock = new();
    MySqlCommand running;
    volatile bool attention;
    MySqlConnection db;
    string loginDb, curDb;
    int packetSize = 4096, tranCount;
    long tranId;
    readonly HashSet<string> savepoints = new(StringComparer.OrdinalIgnoreCase);
    Wr o;

    public void Run()
    {
        try
        {
            new Thread(ReadLoop) { IsBackground = true }.Start();
            foreach (var m in inbox.GetConsumingEnumerable())
            {
                o = new Wr();
                if (m.Type == 6) { attention = false; o.Done(Done, 0x20); Packets.Send(ns, o.ToArray(), packetSize); continue; }
                if (attention || (m.Status & 0x02) != 0) continue; // cancelled before it ran, or marked "ignore this event"
                bool keep = Handle(m);
                if (!attention) Packets.Send(ns, o.ToArray(), m.Type == 0x10 ? 4096 : packetSize);
                if (!keep) break;
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.WriteLine($"session error: {e}"); }
        finally
        {
            db?.Dispose();
            tcp.Close();
        }
    }

    void ReadLoop()
    {
        try
        {
            for (Msg m; (m = Packets.Read(ns)) != null;)
            {
                if (m.Type == 6)
                {
                    attention = true;
                    lock (runLock) running?.Cancel();
                }
                inbox.Add(m);
            }
        }
        catch (Exception) { }
        finally { inbox.CompleteAdding(); }
    }

    bool Handle(Msg m)
    {
        switch (m.Type)
        {
            case 0x12: PreLogin(); return true;
            case 0x10: return Login(m.Data);
            case 1: case 3: case 14:
                if (db == null) { o.Message(true, 18456, "Login required.", 14); o.Done(Done, Error); return false; }
                if ((m.Status & 0x18) != 0) Reset(skipTran: (m.Status & 0x10) != 0);
                var r = new Rd(m.Data);
                r.P = r.I32(); // skip ALL_HEADERS
                if (m.Type == 1) Batch(Encoding.Unicode.GetString(r.Rest()), new Args(), Done);
                else if (m.Type == 3) Rpc(r);
                else TransactionRequest(r);
                o.Finish();
                return true;
            default:
                // SQL Server also takes other packet types, such as bulk load, but here every type
                // besides pre-login, login, batch, RPC, attention and transaction manager requests
                // is answered with error 50000.
                o.Message(true, 50000, $"TDS packet type {m.Type} is not supported by this stand-in.", 16);
                o.Done(Done, Error);
                return true;
        }
    }

    // Answer: version 11.0, encryption not supported (so the login comes in clear), no instance, no MARS.
    void PreLogin()
    {
        byte[][] opts = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, null, new byte[] { 0 } };
        int[] ids = { 0, 1, 2, 4 };
        int off = ids.Length * 5 + 1;
        var head = new Wr();
        var body = new Wr();
        foreach (int id in ids)
        {
            var v = opts[id];
            head.U8(id); head.U8(off >> 8); head.U8(off); head.U8(0); head.U8(v.Length);
            body.Raw(v);
            off += v.Length;
        }
        head.U8(0xFF);
        o.Raw(head.ToArray());
        o.Raw(body.ToArray());
    }

    bool Login(byte[] d)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        // The password comes obfuscated: each byte had its nibbles swapped, then XOR 0xA5.
        var pw = d.AsSpan(BitConverter.ToUInt16(d, 44), BitConverter.ToUInt16(d, 46) * 2).ToArray();
        for (int i = 0; i < pw.Length; i++) { int b = pw[i] ^ 0xA5; pw[i] = (byte)(b << 4 | b >> 4); }
        string user = Field(40);
        if (!string.Equals(user, cfg.Login, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != cfg.Password)
        {
            o.Message(true, 18456, $"Login failed for user '{user}'.", 14);
            o.Done(Done, Error);
            return false;
        }
        loginDb = curDb = Field(68) is { Length: > 0 } n ? n : cfg.DefaultDatabase;
        try
        {
            var csb = new MySqlConnectionStringBuilder(cfg.MariaDbConnectionString()) { Database = loginDb };
            db = new MySqlConnection(csb.ConnectionString);
            db.Open();
        }
        catch (Exception e)
        {
            db = null;
            o.Message(true, 4060, $"Cannot open database \"{loginDb}\" requested by the login. The login failed. ({e.Message})", 11);
            o.Done(Done, Error);
            return false;
        }
        o.EnvChange(1, loginDb, "master");
        o.EnvChange(7, TypeInfo.Latin1CiAs, Array.Empty<byte>());
        o.EnvChange(2, "us_english", "");
        o.LoginAck();
        o.EnvChange(4, packetSize.ToString(), "4096");
        o.Done(Done, 0);
        return true;
    }

    // RESETCONNECTION from a pooled SqlConnection: back to the state right after login.
    void Reset(bool skipTran)
    {
        if (!skipTran && tranCount > 0) { Exec("ROLLBACK", new Args()); tranCount = 0; savepoints.Clear(); }
        if (!string.Equals(curDb, loginDb, StringComparison.OrdinalIgnoreCase)) { db.ChangeDatabase(loginDb); curDb = loginDb; }
        o.EnvChange(18, Array.Empty<byte>(), Array.Empty<byte>());
    }

    // ---- transactions (TM requests and BEGIN TRAN / COMMIT / ROLLBACK / SAVE TRAN in batches) ----

    void TransactionRequest(Rd r)
    {
        int kind = r.U16();
        string Name() => Encoding.Unicode.GetString(r.Bytes(r.U8())); // here the length counts bytes
        try
        {
            switch (kind)
            {
                case 5: Begin(r.U8()); break;
                case 7: Commit(); break;
                case 8: Rollback(Name()); break;
                case 9: Save(Name()); break;
                // SQL Server supports the distributed transaction requests. Here every transaction
                // manager request other than begin, commit, rollback and save fails with error
                // 50000.
                default: throw new SqlError(50000, "Distributed transactions are not supported by this stand-in.");
            }
            o.Done(Done, More);
        }
        catch (Exception e) { Fail(e, Done); }
    }

    void Begin(int isolation = 0)
    {
        if (tranCount++ > 0) return;
        // TDS level 5 is SNAPSHOT. MariaDB has no snapshot isolation, so that level runs as
        // REPEATABLE READ here.
        string[] levels = { null, "READ UNCOMMITTED", "READ COMMITTED", "REPEATABLE READ", "SERIALIZABLE", "REPEATABLE READ" };
        if (isolation is > 0 and < 6) Exec("SET TRANSACTION ISOLATION LEVEL " + levels[isolation], new Args());
        Exec("START TRANSACTION", new Args());
        tranId = Interlocked.Increment(ref nextTran);
        o.EnvChange(8, BitConverter.GetBytes(tranId), Array.Empty<byte>());
    }

    void Commit()
    {
        if (tranCount > 1) { tranCount--; return; }
        // With no open transaction, COMMIT still goes to MariaDB, which accepts it, and EndTran
        // then does nothing. SQL Server instead raises error 3902 for a COMMIT that has no BEGIN
        // TRANSACTION.
        Exec("COMMIT", new Args());
        EndTran(9);
    }

    void Rollback(string savepoint)
    {
        if (tranCount > 0 && !string.IsNullOrEmpty(savepoint) && savepoints.Contains(savepoint))
        {
            Exec("ROLLBACK TO SAVEPOINT `" + savepoint + "`", new Args());
            return;
        }
        // A name that is not a known savepoint rolls back the whole transaction, and a ROLLBACK
        // with no open transaction raises nothing. SQL Server raises an error in both cases.
        Exec("ROLLBACK", new Args());
        EndTran(10);
    }

    void Save(string name)
    {
        Exec("SAVEPOINT `" + name + "`", new Args());
        savepoints.Add(name);
    }

    void EndTran(int type)
    {
        if (tranCount == 0) return;
        tranCount = 0;
        savepoints.Clear();
        o.EnvChange(type, Array.Empty<byte>(), BitConverter.GetBytes(tranId));
    }

    // ---- batches and statements ----

    bool Batch(string text, Args ps, int doneTok)
    {
        var toks = TSql.Lex(text);
        if (TSql.Mentions(toks, "PROCEDURE")) ProcParams.Clear();
        foreach (var st in TSql.Split(toks))
            if (!Statement(st, ps, doneTok)) return false;
        return true;
    }

    bool Statement(Piece st, Args ps, int doneTok)
    {
        var t = st.Toks;
        try
        {
            if (st.Raw) { Run(st.RawText, ps, doneTok); return true; }
            int i = TSql.NextSig(t, 0);
            var w = t[i];
            int i2 = TSql.NextSig(t, i + 1);
            if (w.Is("BEGIN") && TSql.IsTranWord(t, i + 1)) Begin();
            else if (w.Is("BEGIN"))
            {
                int end = t.FindLastIndex(x => x.Is("END"));
                foreach (var inner in TSql.Split(t.GetRange(i + 1, Math.Max(0, end - i - 1))))
                    if (!Statement(inner, ps, doneTok)) return false;
            }
            else if (w.Is("COMMIT")) Commit();
            else if (w.Is("ROLLBACK"))
            {
                int n = i2 < t.Count && (t[i2].Is("TRAN") || t[i2].Is("TRANSACTION")) ? TSql.NextSig(t, i2 + 1) : t.Count;
                Rollback(n < t.Count ? t[n].Text : null);
            }
            else if (w.Is("SAVE")) Save(t[TSql.NextSig(t, i2 + 1)].Text);
            else if (w.Is("IF")) return If(t, i, ps, doneTok);
            else if (w.Is("EXEC") || w.Is("EXECUTE")) ExecText(t, i2, ps, doneTok);
            else if (w.Is("USE"))
            {
                string name = t[i2].Text, old = curDb;
                db.ChangeDatabase(name);
                curDb = name;
                o.EnvChange(1, name, old);
            }
            else if (w.Is("PRINT") || (w.Is("SET") && IsTSqlOption(t, i2))) { }
            else Run(TSql.Translate(t), ps, doneTok);
            return true;
        }
        catch (Exception e)
        {
            var sql = (st.Raw ? st.RawText : TSql.Translate(t)).Trim();
            Console.WriteLine($"error in: {(sql.Length > 300 ? sql[..300] + "…" : sql)}\n  {e.Message}");
            Fail(e, doneTok);
            return false;
        }
    }

    // SET NOCOUNT ON, SET ANSI_NULLS ON, SET DATEFORMAT …: session options that MariaDB does not have.
    static bool IsTSqlOption(List<Tok> t, int i)
    {
        if (i >= t.Count || t[i].K != K.Word || t[i].IsVar) return false;
        var last = t.Last(x => x.Sig);
        return last.Is("ON") || last.Is("OFF") || t[i].Is("TEXTSIZE") || t[i].Is("LOCK_TIMEOUT") || t[i].Is("DATEFORMAT")
            || t[i].Is("DATEFIRST") || t[i].Is("LANGUAGE") || t[i].Is("DEADLOCK_PRIORITY") || t[i].Is("ROWCOUNT");
    }

    // IF <condition> <statement> [ELSE <statement>]: the condition is asked of MariaDB, then one branch runs.
    bool If(List<Tok> t, int at, Args ps, int doneTok)
    {
        int start = at + 1, k = start, depth = 0;
        for (; k < t.Count; k++)
        {
            if (t[k].Sym('(')) depth++;
            else if (t[k].Sym(')')) depth--;
            else if (depth == 0 && k > TSql.NextSig(t, start) && t[k].K == K.Word && TSql.StatementWords.Contains(t[k].Text)) break;
        }
        int els = -1, blk = 0;
        depth = 0;
        for (int j = k; j < t.Count && els < 0; j++)
        {
            if (t[j].Sym('(')) depth++;
            else if (t[j].Sym(')')) depth--;
            else if (t[j].Is("CASE") || (t[j].Is("BEGIN") && !TSql.IsTranWord(t, j + 1))) blk++;
            else if (t[j].Is("END")) blk--;
            else if (t[j].Is("ELSE") && depth == 0 && blk == 0) els = j;
        }
        var cond = Scalar("SELECT " + TSql.Translate(t.GetRange(start, k - start)), ps);
        bool yes = cond is not (null or DBNull) && Conv.Bool(cond);
        var branch = yes ? t.GetRange(k, (els < 0 ? t.Count : els) - k) : els < 0 ? null : t.GetRange(els + 1, t.Count - els - 1);
        return branch == null || !branch.Any(x => x.Sig) || Statement(new Piece(branch, false), ps, doneTok);
    }

    // EXEC [@r =] name [@p =] value [OUTPUT], … → the same call as an RPC, with the values as SQL expressions.
    void ExecText(List<Tok> t, int i, Args ps, int doneTok)
    {
        if (i < t.Count && t[i].IsVar && TSql.NextSig(t, i + 1) is var eq && eq < t.Count && t[eq].Sym('=')) i = TSql.NextSig(t, eq + 1);
        int n = i;
        while (n < t.Count && (t[n].K is K.QId || (t[n].K == K.Word && !t[n].IsVar) || t[n].Sym('.'))) n++;
        string name = string.Concat(t.GetRange(i, n - i).Select(x => x.Raw));
        var args = new List<ProcArg>();
        var cur = new List<Tok>();
        int depth = 0;
        void Add()
        {
            var a = cur.Where(x => x.Sig).ToList();
            cur = new List<Tok>();
            if (a.Count == 0) return;
            var arg = new ProcArg { Ordinal = args.Count };
            if (a.Count > 2 && a[0].IsVar && a[1].Sym('=')) { arg.Name = a[0].Text; a = a.Skip(2).ToList(); }
            if (a.Count > 1 && (a[^1].Is("OUTPUT") || a[^1].Is("OUT"))) { arg.Output = true; a.RemoveAt(a.Count - 1); }
            arg.Default = a.Count == 1 && a[0].Is("DEFAULT");
            arg.Sql = TSql.Translate(a);
            args.Add(arg);
        }
        for (int j = n; j < t.Count; j++)
        {
            if (t[j].Sym('(')) depth++;
            else if (t[j].Sym(')')) depth--;
            if (depth == 0 && t[j].Sym(',')) Add(); else cur.Add(t[j]);
        }
        Add();
        Proc(name, args, ps, rpc: false, doneTok);
    }

    // ---- RPC ----

    void Rpc(Rd r)
    {
        while (!r.End)
        {
            string name = null;
            int nameLen = r.U16(), procId = 0;
            if (nameLen == 0xFFFF) procId = r.U16(); else name = r.Chars(nameLen);
            r.U16(); // option flags
            var args = new List<ProcArg>();
            try
            {
                while (!r.End)
                {
                    if (r.Peek() is 0xFF or 0xFE or 0x80) { r.U8(); break; } // next RPC of the batch
                    var a = new ProcArg { Name = r.BVarChar(), Ordinal = args.Count };
                    int status = r.U8();
                    a.Output = (status & 1) != 0;
                    a.Default = (status & 2) != 0;
                    a.Type = TypeInfo.Read(r);
                    a.Value = a.Type.ReadValue(r);
                    args.Add(a);
                }
            }
            catch (Exception e) { Fail(e, DoneProc); return; }
            if (procId == 10 || string.Equals(name, "sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecuteSql(args);
            else if (procId != 0) Fail(new SqlError(50000, $"System procedure id {procId} is not supported by this stand-in."), DoneProc);
            else
            {
                try { Proc(name, args, new Args(), rpc: true, DoneProc); }
                catch (Exception e) { Fail(e, DoneProc); }
            }
        }
    }

    // sp_executesql @stmt, @params, @p1 = …: the statement runs with the named values bound as MySqlConnector parameters.
    // Output parameters become MariaDB user variables of the same name (@out), read back after the batch.
    void ExecuteSql(List<ProcArg> args)
    {
        var named = args.Skip(2).Where(a => a.Name != "").ToList();
        var outs = named.Where(a => a.Output).ToList();
        var ps = new Args(named.Where(a => !a.Output).Select(a => new KeyValuePair<string, object>(a.Name, a.Value)));
        bool ok = false;
        object[] vals = null;
        try
        {
            if (outs.Count > 0)
                Exec("SET " + string.Join(", ", outs.Select((a, i) => $"{a.Name} = @__v{i}")),
                     new Args(outs.Select((a, i) => new KeyValuePair<string, object>("@__v" + i, a.Value))));
            ok = args.Count > 0 && Batch(Conv.Str(args[0].Value), ps, DoneInProc);
            if (outs.Count > 0) vals = Values("SELECT " + string.Join(", ", outs.Select(a => a.Name)), new Args());
        }
        catch (Exception e) { Fail(e, DoneInProc); ok = false; }
        o.ReturnStatus(ok ? 0 : 1);
        for (int i = 0; i < outs.Count; i++) o.ReturnValue(outs[i].Ordinal, outs[i].Name, outs[i].Type, vals?[i] ?? outs[i].Value);
        o.Done(DoneProc, More | (ok ? 0 : Error));
    }

    // A stored procedure by name → CALL db.proc(…) with the arguments in MariaDB's parameter order.
    void Proc(string fullName, List<ProcArg> args, Args outer, bool rpc, int doneTok)
    {
        var parts = new List<string> { "" };
        foreach (var k in TSql.Lex(fullName.Split(';')[0]))
            if (k.Sym('.')) parts.Add(""); else if (k.Sig) parts[^1] += k.Text;
        string proc = parts[^1], dbName = parts.Count >= 3 && parts[^3] != "" ? parts[^3]
            : proc.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) ? "master" : curDb; // as SQL Server finds sp_ procedures
        string key = (dbName + "." + proc).ToLowerInvariant();
        var pars = Params(dbName, proc, key);
        var slots = new ProcArg[pars.Count];
        int pos = 0;
        foreach (var a in args)
        {
            if (a.Name == "") { if (pos < slots.Length) slots[pos++] = a; continue; }
            string n = a.Name.TrimStart('@');
            int k = pars.FindIndex(p => p.Name.Equals(n, StringComparison.OrdinalIgnoreCase) || p.Name.Equals("p_" + n, StringComparison.OrdinalIgnoreCase));
            if (k < 0) throw new SqlError(8145, $"{a.Name} is not a parameter for procedure {proc}.");
            slots[k] = a;
        }
        var ps = new Args(outer);
        var set = new List<string> { "@RETURN_VALUE = NULL" };
        var call = new List<string>();
        var outs = new List<int>();
        for (int i = 0; i < pars.Count; i++)
        {
            var a = slots[i];
            // A parameter the call leaves out, or passes as DEFAULT, becomes NULL. SQL Server uses
            // the declared default instead, and raises error 201 when the parameter has none.
            string v = a == null || a.Default ? "NULL" : a.Sql ?? "@__p" + i;
            if (a != null && a.Sql == null && !a.Default) ps.Add(new("@__p" + i, a.Value));
            if (pars[i].Mode == "IN") { call.Add(v); continue; }
            set.Add($"@__o{i} = {v}");
            call.Add("@__o" + i);
            outs.Add(i);
        }
        try
        {
            Exec("SET " + string.Join(", ", set), ps);
            Run($"CALL `{dbName}`.`{proc}`({string.Join(", ", call)})", ps, DoneInProc);
        }
        catch (MySqlException) { ProcParams.TryRemove(key, out _); throw; }
        var vals = Values("SELECT @RETURN_VALUE" + string.Concat(outs.Select(i => ", @__o" + i)), ps);
        if (rpc) o.ReturnStatus(vals[0] is null or DBNull ? 0 : (int)Conv.Long(vals[0]));
        foreach (var a in args.Where(a => a.Output && a.Type != null))
        {
            int slot = Array.IndexOf(slots, a), at = outs.IndexOf(slot);
            o.ReturnValue(a.Ordinal, a.Name, a.Type, at >= 0 ? vals[at + 1] : a.Value);
        }
        o.Done(rpc ? DoneProc : doneTok, More);
    }

    // The procedure's parameters in order (name, IN/OUT/INOUT), from information_schema, cached.
    List<(string Name, string Mode)> Params(string dbName, string proc, string key)
    {
        if (ProcParams.TryGetValue(key, out var list)) return list;
        list = new List<(string, string)>();
        using (var cmd = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = @s " +
            "AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", db))
        {
            cmd.Parameters.AddWithValue("@s", dbName.ToLowerInvariant());
            cmd.Parameters.AddWithValue("@n", proc);
            using var r = cmd.ExecuteReader();
            while (r.Read()) list.Add((r.GetString(0), r.GetString(1).ToUpperInvariant()));
        }
        if (list.Count > 0) ProcParams[key] = list;
        return list;
    }

    // ---- MariaDB ----

    MySqlCommand Command(string sql, Args ps)
    {
        var cmd = new MySqlCommand(sql, db) { CommandTimeout = 0 };
        foreach (var p in ps) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
        return cmd;
    }

    void Exec(string sql, Args ps)
    {
        using var cmd = Command(sql, ps);
        cmd.ExecuteNonQuery();
    }

    object Scalar(string sql, Args ps)
    {
        using var cmd = Command(sql, ps);
        return cmd.ExecuteScalar();
    }

    object[] Values(string sql, Args ps)
    {
        using var cmd = Command(sql, ps);
        using var r = cmd.ExecuteReader();
        var v = new object[r.FieldCount];
        if (r.Read()) r.GetValues(v);
        return v;
    }

    // Runs one statement and writes every result set it returns (or its row count).
    void Run(string sql, Args ps, int doneTok)
    {
        using var cmd = Command(sql, ps);
        lock (runLock) running = cmd;
        try
        {
            using var r = cmd.ExecuteReader();
            bool any = false;
            do
            {
                if (r.FieldCount == 0) continue;
                any = true;
                var cols = r.GetColumnSchema();
                var rows = new List<object[]>();
                while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
                var types = cols.Select((c, i) => ColumnType((MySqlDbColumn)c, rows, i)).ToList();
                o.ColMetadata(cols.Select(c => c.ColumnName).ToList(), types);
                foreach (var row in rows) o.Row(types, row);
                o.Done(doneTok, More | Count, SelectCmd, rows.Count);
            } while (r.NextResult());
            if (!any) o.Done(doneTok, r.RecordsAffected >= 0 ? More | Count : More, 0, Math.Max(0, r.RecordsAffected));
        }
        finally { lock (runLock) running = null; }
    }

    // MariaDB column → TDS type. A computed BIGINT (COUNT(*), 1+1) whose values fit becomes int, as in SQL Server.
    static TypeInfo ColumnType(MySqlDbColumn c, List<object[]> rows, int i)
    {
        switch (c.ProviderType)
        {
            case MySqlDbType.Bool: return TypeInfo.Of(T.BitN, 1);
            case MySqlDbType.Bit: return c.ColumnSize == 1 ? TypeInfo.Of(T.BitN, 1) : TypeInfo.Of(T.IntN, 8);
            case MySqlDbType.Byte: case MySqlDbType.UByte: return TypeInfo.Of(T.IntN, 1);
            case MySqlDbType.Int16: case MySqlDbType.Year: return TypeInfo.Of(T.IntN, 2);
            case MySqlDbType.UInt16: case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.Null:
                return TypeInfo.Of(T.IntN, 4);
            case MySqlDbType.UInt32: return TypeInfo.Of(T.IntN, 8);
            case MySqlDbType.Int64: case MySqlDbType.UInt64:
                bool fits = string.IsNullOrEmpty(c.BaseTableName) &&
                    rows.All(r => r[i] is DBNull || Conv.Long(r[i]) is >= int.MinValue and <= int.MaxValue);
                return TypeInfo.Of(T.IntN, fits ? 4 : 8);
            case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                byte prec = (byte)Math.Clamp(c.NumericPrecision ?? 38, 1, 38);
                return TypeInfo.Of(T.DecimalN, 17, prec, (byte)Math.Min(c.NumericScale ?? 0, prec));
            case MySqlDbType.Float: return TypeInfo.Of(T.FltN, 4);
            case MySqlDbType.Double: return TypeInfo.Of(T.FltN, 8);
            case MySqlDbType.DateTime: case MySqlDbType.Timestamp: return TypeInfo.Of(T.DateTimN, 8);
            case MySqlDbType.Date: case MySqlDbType.Newdate: return TypeInfo.Of(T.DateN);
            case MySqlDbType.Time: return TypeInfo.Of(T.TimeN, 0, 0, 7);
            case MySqlDbType.Guid: return TypeInfo.Of(T.Guid, 16);
            case MySqlDbType.TinyBlob: case MySqlDbType.Blob: case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob:
            case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.Geometry:
                return TypeInfo.VarBinary(c.ColumnSize ?? 0);
            default: return TypeInfo.NVarChar(c.ColumnSize ?? 0);
        }
    }

    // MariaDB (or own) error → ERROR token (class 16), so SqlClient throws a SqlException with the message.
    void Fail(Exception e, int doneTok)
    {
        int number = e switch
        {
            SqlError s => s.Number,
            MySqlException m => m.Number switch
            {
                1062 => 2627, 1213 => 1205, 1205 => 1222, 1451 or 1452 => 547, 1146 => 208, 1305 => 2812, _ => 50000
            },
            _ => 50000
        };
        // Every error is sent with class 16, and any MariaDB error number outside the short map
        // above becomes 50000. SQL Server sends each error with its own number and severity.
        o.Message(true, number, e.Message, 16);
        o.Done(doneTok, More | Error);
    }
}
