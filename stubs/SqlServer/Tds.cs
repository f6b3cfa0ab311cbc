// Stand-in: part of a small SQL Server replacement that hands the work to MariaDB (see Program.cs).
// TDS packets, token writing and the typed values of columns and parameters (MS-TDS 7.4).
using System.Globalization;
using System.Numerics;
using System.Text;

namespace NorvoVik.SqlServerStandIn;

static class T // TDS data type ids
{
    public const byte Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B, Money = 0x3C,
        DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F, Guid = 0x24, IntN = 0x26, BitN = 0x68, Decimal = 0x37,
        Numeric = 0x3F, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E, DateTimN = 0x6F, DateN = 0x28,
        TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B, BigVarBin = 0xA5, BigVarChr = 0xA7, BigBinary = 0xAD,
        BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Text = 0x23, Image = 0x22, NText = 0x63;
}

sealed record Msg(byte Type, byte Status, byte[] Data);

static class Packets
{
    static byte[] ReadExact(Stream s, int n)
    {
        var b = new byte[n];
        for (int got = 0, r; got < n; got += r)
            if ((r = s.Read(b, got, n - got)) == 0) return null;
        return b;
    }

    // One whole message (all packets up to EOM); null when the client has gone.
    public static Msg Read(Stream s)
    {
        var body = new MemoryStream();
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            var h = ReadExact(s, 8);
            if (h == null) return null;
            var part = ReadExact(s, ((h[2] << 8) | h[3]) - 8);
            if (part == null) return null;
            if (first) { type = h[0]; status = h[1]; }
            body.Write(part);
            if ((h[1] & 1) != 0) return new Msg(type, status, body.ToArray());
        }
    }

    public static void Send(Stream s, byte[] data, int packetSize)
    {
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            // Every packet carries the same fixed session id in bytes 4 and 5, whereas SQL Server
            // puts the id of the client's own session there.
            p[0] = 4; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[5] = 51; p[6] = id++;
            Buffer.BlockCopy(data, off, p, 8, n);
            s.Write(p);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }
}

sealed class Rd
{
    readonly byte[] d;
    public int P;
    public Rd(byte[] data) => d = data;
    public bool End => P >= d.Length;
    public byte Peek() => d[P];
    public byte U8() => d[P++];
    public byte[] Bytes(int n) { var b = d.AsSpan(P, n).ToArray(); P += n; return b; }
    public ushort U16() { P += 2; return BitConverter.ToUInt16(d, P - 2); }
    public short I16() { P += 2; return BitConverter.ToInt16(d, P - 2); }
    public int I32() { P += 4; return BitConverter.ToInt32(d, P - 4); }
    public uint U32() { P += 4; return BitConverter.ToUInt32(d, P - 4); }
    public ulong U64() { P += 8; return BitConverter.ToUInt64(d, P - 8); }
    public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));
    public string BVarChar() => Chars(U8());
    public byte[] Rest() => Bytes(d.Length - P);
    public ulong ULe(int n) { ulong v = 0; for (int i = 0; i < n; i++) v |= (ulong)d[P + i] << (8 * i); P += n; return v; }

    public byte[] Plp()
    {
        if (U64() == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (uint n; (n = U32()) != 0;) m.Write(Bytes((int)n));
        return m.ToArray();
    }
}

sealed class Wr
{
    readonly MemoryStream m = new();
    int lastDone = -1;
    public byte[] ToArray() => m.ToArray();
    public void U8(int v) => m.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Raw(byte[] b) => m.Write(b);
    public void ULe(ulong v, int n) { for (int i = 0; i < n; i++) U8((int)(v >> (8 * i))); }
    public void BVarChar(string s) { U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    static int Len(string s) => s.Length * 2;

    // DONE (0xFD), DONEPROC (0xFE), DONEINPROC (0xFF). Status 1 = MORE, 2 = ERROR, 0x10 = COUNT, 0x20 = ATTN.
    public void Done(int token, int status, int curCmd = 0, long rows = 0)
    {
        U8(token); lastDone = (int)m.Position; U16(status); U16(curCmd); I64(rows);
    }

    // The response must end with a DONE that does not say MORE.
    public void Finish()
    {
        if (lastDone < 0 || m.Length > lastDone + 12) Done(0xFD, 0);
        else m.GetBuffer()[lastDone] &= 0xFE;
    }

    public void EnvChange(int type, string nv, string ov)
    {
        U8(0xE3); U16(3 + Len(nv) + Len(ov)); U8(type); BVarChar(nv); BVarChar(ov);
    }

    public void EnvChange(int type, byte[] nv, byte[] ov)
    {
        U8(0xE3); U16(3 + nv.Length + ov.Length); U8(type); U8(nv.Length); Raw(nv); U8(ov.Length); Raw(ov);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        // The acknowledgement always reports the program name and version bytes written here,
        // whereas SQL Server reports its own build.
        U8(0xAD); U16(1 + 4 + 1 + Len(prog) + 4); U8(1);
        Raw(new byte[] { 0x74, 0, 0, 4 }); BVarChar(prog); Raw(new byte[] { 11, 0, 0x0B, 0xB8 });
    }

    public void Message(bool error, int number, string text, int cls, string server = "NORVOVIK")
    {
        if (text.Length > 4000) text = text[..4000];
        U8(error ? 0xAA : 0xAB); U16(4 + 1 + 1 + 2 + Len(text) + 1 + Len(server) + 1 + 4);
        // State and line number are always 1, whereas SQL Server fills them from the failing
        // statement; text over 4000 characters is cut before it is sent.
        I32(number); U8(1); U8(cls); UsVarChar(text); BVarChar(server); BVarChar(""); I32(1);
    }

    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    public void ColMetadata(IList<string> names, IList<TypeInfo> types)
    {
        U8(0x81); U16(names.Count);
        // Every column goes out with user type 0 and flags 1 (nullable), whereas SQL Server sends
        // each column's own user type and flags.
        for (int i = 0; i < names.Count; i++) { I32(0); U16(1); types[i].Write(this); BVarChar(names[i]); }
    }

    public void Row(IList<TypeInfo> types, object[] values)
    {
        U8(0xD1);
        for (int i = 0; i < types.Count; i++) types[i].WriteValue(this, values[i]);
    }

    public void ReturnValue(int ordinal, string name, TypeInfo type, object value)
    {
        U8(0xAC); U16(ordinal); BVarChar(name); U8(1); I32(0); U16(1); type.Write(this); type.WriteValue(this, value);
    }
}

sealed class TypeInfo
{
    public byte Type, Prec, Scale;
    public int Len;
    public byte[] Coll;
    public static readonly byte[] Latin1CiAs = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static readonly Encoding Ansi = Encoding.GetEncoding(1252);
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public static TypeInfo Of(byte type, int len = 0, byte prec = 0, byte scale = 0) =>
        new() { Type = type, Len = len, Prec = prec, Scale = scale };
    public static TypeInfo NVarChar(long chars) =>
        new() { Type = T.NVarChar, Len = chars is > 0 and <= 4000 ? (int)chars * 2 : chars == 0 ? 2 : 0xFFFF, Coll = Latin1CiAs };
    public static TypeInfo VarBinary(long size) => Of(T.BigVarBin, size is > 0 and <= 8000 ? (int)size : 0xFFFF);

    bool IsUShort => Type is T.BigVarBin or T.BigVarChr or T.BigBinary or T.BigChar or T.NVarChar or T.NChar;
    bool IsLong => Type is T.Text or T.NText or T.Image;
    bool IsChar => Type is T.BigVarChr or T.BigChar or T.NVarChar or T.NChar or T.Text or T.NText;
    bool IsUnicode => Type is T.NVarChar or T.NChar or T.NText;
    bool IsPlp => IsUShort && Len == 0xFFFF;
    static int TimeLen(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

    public static TypeInfo Read(Rd r)
    {
        byte t = r.U8();
        switch (t)
        {
            case T.Int1: return Of(T.IntN, 1);
            case T.Int2: return Of(T.IntN, 2);
            case T.Int4: return Of(T.IntN, 4);
            case T.Int8: return Of(T.IntN, 8);
            case T.Bit: return Of(T.BitN, 1);
            case T.Flt4: return Of(T.FltN, 4);
            case T.Flt8: return Of(T.FltN, 8);
            case T.Money: return Of(T.MoneyN, 8);
            case T.Money4: return Of(T.MoneyN, 4);
            case T.DateTime: return Of(T.DateTimN, 8);
            case T.DateTim4: return Of(T.DateTimN, 4);
            case T.Guid: case T.IntN: case T.BitN: case T.FltN: case T.MoneyN: case T.DateTimN: return Of(t, r.U8());
            case T.DecimalN: case T.NumericN: case T.Decimal: case T.Numeric: return Of(T.DecimalN, r.U8(), r.U8(), r.U8());
            case T.DateN: return Of(t);
            case T.TimeN: case T.DateTime2N: case T.DateTimeOffsetN: return Of(t, 0, 0, r.U8());
        }
        var ti = Of(t);
        if (ti.IsUShort) ti.Len = r.U16();
        else if (ti.IsLong) ti.Len = r.I32();
        else throw new NotSupportedException($"TDS data type 0x{t:X2} is not supported by this stand-in.");
        if (ti.IsChar) ti.Coll = r.Bytes(5);
        return ti;
    }

    public void Write(Wr w)
    {
        w.U8(Type);
        switch (Type)
        {
            case T.DecimalN: case T.NumericN: w.U8(Len); w.U8(Prec); w.U8(Scale); break;
            case T.DateN: break;
            case T.TimeN: case T.DateTime2N: case T.DateTimeOffsetN: w.U8(Scale); break;
            default:
                if (IsUShort) w.U16(Len); else if (IsLong) w.I32(Len); else w.U8(Len);
                if (IsChar) w.Raw(Coll ?? Latin1CiAs);
                break;
        }
    }

    // A parameter value sent by the client (RPC), as a .NET value or DBNull.
    public object ReadValue(Rd r)
    {
        if (IsUShort || IsLong)
        {
            byte[] b;
            if (IsPlp) b = r.Plp();
            else if (IsLong) { int n = r.I32(); b = n < 0 ? null : r.Bytes(n); }
            else { int n = r.U16(); b = n == 0xFFFF ? null : r.Bytes(n); }
            if (b == null) return DBNull.Value;
            return IsUnicode ? Encoding.Unicode.GetString(b) : IsChar ? Ansi.GetString(b) : b;
        }
        int len = r.U8();
        if (len == 0) return DBNull.Value;
        switch (Type)
        {
            case T.IntN: return len switch { 1 => r.U8(), 2 => r.I16(), 4 => r.I32(), _ => (long)r.U64() };
            case T.BitN: return r.U8() != 0;
            case T.FltN: return len == 4 ? BitConverter.ToSingle(r.Bytes(4)) : BitConverter.ToDouble(r.Bytes(8));
            case T.MoneyN:
                if (len == 4) return r.I32() / 10000m;
                long hi = r.I32(); return ((hi << 32) | r.U32()) / 10000m;
            case T.DateTimN:
                if (len == 4) { int days = r.U16(); return Base1900.AddDays(days).AddMinutes(r.U16()); }
                int d = r.I32(); uint t300 = r.U32();
                return Base1900.AddDays(d).AddTicks((t300 * 100000L + 1) / 3);
            case T.DateN: return DateTime.MinValue.AddDays(r.ULe(3));
            case T.TimeN: return TimeSpan.FromTicks((long)r.ULe(len) * Pow10(7 - Scale));
            case T.DateTime2N:
            {
                long ticks = (long)r.ULe(len - 3) * Pow10(7 - Scale);
                return DateTime.MinValue.AddDays(r.ULe(3)).AddTicks(ticks);
            }
            case T.DateTimeOffsetN:
            {
                long ticks = (long)r.ULe(len - 5) * Pow10(7 - Scale);
                var utc = DateTime.MinValue.AddDays(r.ULe(3)).AddTicks(ticks);
                var off = TimeSpan.FromMinutes(r.I16());
                return new DateTimeOffset(utc + off, off);
            }
            case T.DecimalN:
            {
                bool neg = r.U8() == 0;
                var mag = new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                var s = mag.ToString().PadLeft(Scale + 1, '0');
                if (Scale > 0) s = s.Insert(s.Length - Scale, ".");
                return decimal.Parse((neg ? "-" : "") + s, CultureInfo.InvariantCulture);
            }
            case T.Guid: return new Guid(r.Bytes(16));
        }
        throw new NotSupportedException($"TDS data type 0x{Type:X2} is not supported by this stand-in.");
    }

    static long Pow10(int n) { long v = 1; while (n-- > 0) v *= 10; return v; }

    // A column or output value, converted to this type.
    public void WriteValue(Wr w, object v)
    {
        bool nul = v is null or DBNull;
        if (IsUShort)
        {
            byte[] b = nul ? null : IsUnicode ? Encoding.Unicode.GetBytes(Conv.Str(v)) : IsChar ? Ansi.GetBytes(Conv.Str(v)) : Conv.Bytes(v);
            if (IsPlp)
            {
                if (b == null) { w.ULe(ulong.MaxValue, 8); return; }
                w.ULe((ulong)b.Length, 8);
                if (b.Length > 0) { w.I32(b.Length); w.Raw(b); }
                w.I32(0);
                return;
            }
            if (b == null) { w.U16(0xFFFF); return; }
            if (b.Length > Len) b = b[..Len];
            w.U16(b.Length); w.Raw(b);
            return;
        }
        if (nul) { w.U8(0); return; }
        switch (Type)
        {
            case T.IntN: w.U8(Len); w.ULe((ulong)Conv.Long(v), Len); return;
            case T.BitN: w.U8(1); w.U8(Conv.Bool(v) ? 1 : 0); return;
            case T.FltN:
                w.U8(Len);
                w.Raw(Len == 4 ? BitConverter.GetBytes((float)Conv.Double(v)) : BitConverter.GetBytes(Conv.Double(v)));
                return;
            case T.MoneyN:
            {
                long m = (long)Math.Round(Conv.Dec(v) * 10000m);
                w.U8(Len);
                if (Len == 4) w.I32((int)m); else { w.I32((int)(m >> 32)); w.I32((int)m); }
                return;
            }
            case T.DateTimN:
            {
                var dt = Conv.Date(v);
                w.U8(Len);
                if (Len == 4)
                {
                    var r = new DateTime(dt.Ticks - dt.Ticks % TimeSpan.TicksPerMinute).AddMinutes(dt.Second >= 30 ? 1 : 0);
                    w.U16((int)(r.Date - Base1900).TotalDays); w.U16((int)r.TimeOfDay.TotalMinutes);
                    return;
                }
                int days = (int)(dt.Date - Base1900).TotalDays;
                long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 3 / 100000.0);
                if (t300 >= 25920000) { days++; t300 = 0; }
                w.I32(days); w.I32((int)t300);
                return;
            }
            case T.DateN: w.U8(3); w.ULe((ulong)(Conv.Date(v).Date - DateTime.MinValue).Days, 3); return;
            case T.TimeN:
            {
                var ts = v is TimeSpan t ? t : Conv.Date(v).TimeOfDay;
                w.U8(TimeLen(Scale)); w.ULe((ulong)(ts.Ticks / Pow10(7 - Scale)), TimeLen(Scale));
                return;
            }
            case T.DateTime2N: case T.DateTimeOffsetN:
            {
                var dto = v is DateTimeOffset o ? o : new DateTimeOffset(DateTime.SpecifyKind(Conv.Date(v), DateTimeKind.Unspecified), TimeSpan.Zero);
                var dt = dto.UtcDateTime;
                bool off = Type == T.DateTimeOffsetN;
                w.U8(TimeLen(Scale) + 3 + (off ? 2 : 0));
                w.ULe((ulong)(dt.TimeOfDay.Ticks / Pow10(7 - Scale)), TimeLen(Scale));
                w.ULe((ulong)(dt.Date - DateTime.MinValue).Days, 3);
                if (off) w.U16((int)dto.Offset.TotalMinutes);
                return;
            }
            case T.DecimalN:
            {
                decimal d = Math.Round(Conv.Dec(v), Math.Min((int)Scale, 28));
                int[] bits = decimal.GetBits(d);
                var mag = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
                int s = (bits[3] >> 16) & 0xFF;
                mag = s <= Scale ? mag * BigInteger.Pow(10, Scale - s) : mag / BigInteger.Pow(10, s - Scale);
                var bytes = new byte[16];
                mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.U8(17); w.U8(d < 0 ? 0 : 1); w.Raw(bytes);
                return;
            }
            case T.Guid: w.U8(16); w.Raw(Conv.Guid(v).ToByteArray()); return;
        }
        throw new NotSupportedException($"Cannot send a value as TDS type 0x{Type:X2}.");
    }
}

// Loose conversions between what MariaDB returns and what the TDS type needs.
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static object Text(object v) => v is byte[] b ? Encoding.UTF8.GetString(b) : v;

    public static string Str(object v) => Text(v) switch
    {
        string s => s,
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv),
        bool b => b ? "1" : "0",
        var o => Convert.ToString(o, Inv)
    };

    public static byte[] Bytes(object v) => v switch
    {
        byte[] b => b,
        Guid g => g.ToByteArray(),
        _ => Encoding.UTF8.GetBytes(Str(v))
    };

    public static long Long(object v) => Text(v) switch
    {
        bool b => b ? 1 : 0,
        ulong u => unchecked((long)u),
        string s => (long)decimal.Parse(s, Inv),
        var o => Convert.ToInt64(o, Inv)
    };

    public static bool Bool(object v) => Text(v) switch
    {
        bool b => b,
        string s => s.Equals("true", StringComparison.OrdinalIgnoreCase) || (decimal.TryParse(s, NumberStyles.Any, Inv, out var d) && d != 0),
        var o => Convert.ToDouble(o, Inv) != 0
    };

    public static decimal Dec(object v) => Text(v) switch
    {
        string s => decimal.Parse(s, NumberStyles.Any, Inv),
        bool b => b ? 1 : 0,
        var o => Convert.ToDecimal(o, Inv)
    };

    public static double Double(object v) => Text(v) switch
    {
        string s => double.Parse(s, Inv),
        bool b => b ? 1 : 0,
        var o => Convert.ToDouble(o, Inv)
    };

    public static DateTime Date(object v) => Text(v) switch
    {
        DateTime d => d,
        DateTimeOffset o => o.DateTime,
        string s => DateTime.Parse(s, Inv),
        var o => Convert.ToDateTime(o, Inv)
    };

    public static Guid Guid(object v) => v switch
    {
        Guid g => g,
        byte[] { Length: 16 } b => new Guid(b),
        _ => System.Guid.Parse(Str(v))
    };
}
