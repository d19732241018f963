// Stand-in for SQL Server, used only for this project's tests and runs.
// TDS 7.4 wire format: packets, response tokens, and the typed values of RPC parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads and writes TDS packets (8-byte header, a message split at the packet size).</summary>
    class TdsStream
    {
        readonly Stream stream;
        readonly int spid;
        byte packetId;
        public int PacketSize = 4096;
        public byte FirstStatus;   // status byte of the first packet of the last message (reset-connection bits)

        public TdsStream(Stream s, int spid) { stream = s; this.spid = spid; }

        /// <summary>Reads one whole message; null when the client has gone.</summary>
        public byte[] Read(out byte type)
        {
            var body = new MemoryStream();
            type = 0;
            for (bool first = true; ; first = false)
            {
                byte[] head = ReadExact(8);
                byte[] part = head == null ? null : ReadExact(((head[2] << 8) | head[3]) - 8);
                if (part == null) return null;
                type = head[0];
                if (first) FirstStatus = head[1];
                body.Write(part, 0, part.Length);
                if ((head[1] & 1) != 0) return body.ToArray();
            }
        }

        byte[] ReadExact(int n)
        {
            var buf = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = stream.Read(buf, got, n - got)) <= 0) return null;
            return buf;
        }

        public void Send(byte type, byte[] data)
        {
            int off = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - off);
                bool last = off + n >= data.Length;
                stream.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, ++packetId, 0 }, 0, 8);
                stream.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            stream.Flush();
        }
    }

    /// <summary>Type of one result column as sent in COLMETADATA.</summary>
    class Col
    {
        public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, DecimalN = 0x6A, NVarChar = 0xE7;
        public const byte Max = 0xFF;   // Len of an NVARCHAR column sent as nvarchar(max)
        public string Name = "";
        public byte Type, Len, Prec, Scale;

        public static Col Int(int len) { return new Col { Type = IntN, Len = (byte)len }; }
        public static Col Float(int len) { return new Col { Type = FltN, Len = (byte)len }; }
        public static Col Bit() { return new Col { Type = BitN, Len = 1 }; }
        public static Col Money() { return new Col { Type = MoneyN, Len = 8 }; }
        public static Col DateTime() { return new Col { Type = DateTimeN, Len = 8 }; }
        public static Col Text() { return new Col { Type = NVarChar }; }
        public static Col Decimal(int p, int s)
        {
            p = Math.Max(1, Math.Min(38, p));
            return new Col { Type = DecimalN, Prec = (byte)p, Scale = (byte)Math.Min(s, p), Len = (byte)(p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17) };
        }

        /// <summary>Column type from a declared type, as the CREATE TABLE translation writes it (or null).</summary>
        public static Col FromDecl(string decl)
        {
            if (string.IsNullOrEmpty(decl)) return null;
            string u = decl.ToUpperInvariant();
            int open = u.IndexOf('('), close = u.IndexOf(')');
            int[] args = open < 0 || close < open ? new int[0] : u.Substring(open + 1, close - open - 1).Split(',')
                .Select(x => int.TryParse(x.Trim(), out int v) ? v : -1).Where(v => v >= 0).ToArray();
            if (u.Contains("BIGINT")) return Int(8);
            if (u.Contains("SMALLINT")) return Int(2);
            if (u.Contains("TINYINT")) return Int(1);
            if (u.Contains("INT")) return Int(4);
            if (u.Contains("BIT") || u.Contains("BOOL")) return Bit();
            if (u.Contains("DEC") || u.Contains("NUMERIC")) return Decimal(args.Length > 0 ? args[0] : 18, args.Length > 1 ? args[1] : 0);
            if (u.Contains("MONEY")) return Money();
            if (u.Contains("REAL")) return Float(4);
            if (u.Contains("FLOA") || u.Contains("DOUB")) return Float(8);
            if (u.Contains("DATE") || u.Contains("TIME")) return DateTime();
            return u.Contains("CHAR") || u.Contains("TEXT") || u.Contains("CLOB") ? Text() : null;
        }

        /// <summary>Column type guessed from the values SQLite returned (expressions without a declared type).</summary>
        public static Col FromValues(List<object[]> rows, int i)
        {
            // SQL Server types a result column from its expression before any row is read. Here
            // the type follows the returned values, so a column with no rows, only NULLs or any
            // string is sent as nvarchar. An integer column widens to bigint only when a returned
            // value falls outside the int range.
            List<object> v = rows.Select(r => r[i]).Where(x => x != null).ToList();
            if (v.Count == 0 || v.Any(x => x is string || x is byte[])) return Text();
            if (v.All(x => x is DateTime)) return DateTime();
            if (v.All(x => x is bool)) return Bit();
            if (v.Any(x => x is DateTime)) return Text();
            if (v.Any(x => x is double || x is float)) return Float(8);
            if (v.Any(x => x is decimal)) return Decimal(38, 6);
            return Int(v.All(x => Convert.ToInt64(x) >= int.MinValue && Convert.ToInt64(x) <= int.MaxValue) ? 4 : 8);
        }
    }

    /// <summary>Builds the token stream of one response.</summary>
    class TokenWriter
    {
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public const ushort More = 0x01, Error = 0x02, Count = 0x10, Attn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        /// <summary>
        /// Every nvarchar column is described with this one collation, whereas SQL Server sends the
        /// collation of each column.
        /// </summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        long lastDoneStatus = -1, lastDoneEnd = -1;
        public bool AnyError;

        public TokenWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }
        public byte[] ToArray() { w.Flush(); return ms.ToArray(); }
        public void Append(TokenWriter other) { w.Write(other.ToArray()); AnyError |= other.AnyError; }

        void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * newValue.Length + 2 * oldValue.Length)); w.Write(type);
            BVarChar(newValue); BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + newValue.Length + oldValue.Length)); w.Write(type);
            w.Write((byte)newValue.Length); w.Write(newValue); w.Write((byte)oldValue.Length); w.Write(oldValue);
        }

        public void LoginAck()
        {
            const string prog = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(10 + 2 * prog.Length));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });   // T-SQL, TDS 7.4
            // The server version here is fixed, whereas SQL Server reports its own build in
            // LOGINACK.
            BVarChar(prog); w.Write(new byte[] { 11, 0, 0x0C, 0x38 });           // version 11.0.3128
        }

        /// <summary>ERROR (or INFO) token.</summary>
        public void Message(bool isError, int number, byte cls, string text)
        {
            const string server = "SqlServerStandIn";
            if (text.Length > 2000) text = text.Substring(0, 2000);
            AnyError |= isError;
            w.Write((byte)(isError ? 0xAA : 0xAB)); w.Write((ushort)(14 + 2 * text.Length + 2 * server.Length));
            // State and line number are always 1 and the procedure name is always empty here,
            // whereas SQL Server fills them from the statement that raised the message.
            w.Write(number); w.Write((byte)1); w.Write(cls);
            w.Write((ushort)text.Length); w.Write(Encoding.Unicode.GetBytes(text)); BVarChar(server); BVarChar(""); w.Write(1);
        }

        public void DoneToken(byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token); w.Flush();
            lastDoneStatus = ms.Position;
            w.Write(status); w.Write(curCmd); w.Write(count); w.Flush();
            lastDoneEnd = ms.Position;
        }

        /// <summary>Ends a SQL batch: the last DONE loses its MORE bit, or a final DONE is added.</summary>
        public void FinishBatch()
        {
            w.Flush();
            if (lastDoneEnd != ms.Position) { DoneToken(Done, (ushort)(AnyError ? Error : 0), 0, 0); return; }
            var b = ms.GetBuffer();
            b[lastDoneStatus] &= unchecked((byte)~More);
        }

        public void FinishRpc()
        {
            w.Write((byte)0x79); w.Write(AnyError ? -6 : 0);   // RETURNSTATUS
            DoneToken(DoneProc, (ushort)(AnyError ? Error : 0), 0, 0);
        }

        public void ColMetadata(Col[] cols)
        {
            w.Write((byte)0x81); w.Write((ushort)cols.Length);
            foreach (Col c in cols)
            {
                w.Write(0u); w.Write((ushort)0x0009); w.Write(c.Type);   // user type, flags nullable + updatable unknown
                if (c.Type == Col.NVarChar) { w.Write((ushort)(c.Len == Col.Max ? 0xFFFF : 8000)); w.Write(Collation); }
                else if (c.Type == Col.DecimalN) { w.Write(c.Len); w.Write(c.Prec); w.Write(c.Scale); }
                else w.Write(c.Len);
                BVarChar(c.Name);
            }
        }

        public void Row(Col[] cols, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Length; i++) Value(cols[i], values[i]);
        }

        void Value(Col c, object v)
        {
            if (v == null && c.Len == Col.Max) w.Write(ulong.MaxValue);
            else if (v == null) { if (c.Type == Col.NVarChar) w.Write((ushort)0xFFFF); else w.Write((byte)0); }
            if (v == null) return;
            if (c.Type != Col.NVarChar) w.Write(c.Len);   // every other type starts with its length byte
            switch (c.Type)
            {
                case Col.IntN:
                    decimal l = decimal.Truncate(ToDecimal(v));
                    decimal max = c.Len == 1 ? 255 : c.Len == 2 ? short.MaxValue : c.Len == 4 ? int.MaxValue : long.MaxValue;
                    if (l > max || l < (c.Len == 1 ? 0 : -max - 1)) throw new SqlFault(8115, "Arithmetic overflow error converting expression to data type int.");
                    if (c.Len == 1) w.Write((byte)l); else if (c.Len == 2) w.Write((short)l); else if (c.Len == 4) w.Write((int)l); else w.Write((long)l);
                    break;
                case Col.BitN: w.Write((byte)(ToDecimal(v) != 0 ? 1 : 0)); break;
                case Col.FltN:
                    double d = v is string ? double.Parse((string)v, Inv) : Convert.ToDouble(v, Inv);
                    if (c.Len == 4) w.Write((float)d); else w.Write(d);
                    break;
                case Col.MoneyN:
                    long m = (long)Math.Round(ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero);
                    w.Write((int)(m >> 32)); w.Write((uint)m);
                    break;
                case Col.DateTimeN:
                    DateTime t = v is DateTime ? (DateTime)v : v is string ? System.DateTime.Parse((string)v, Inv) : Epoch.AddDays(Convert.ToDouble(v, Inv));
                    long ticks = (long)Math.Round(t.TimeOfDay.Ticks / 10000.0 * 0.3);   // 1/300 s
                    w.Write((t.Date - Epoch).Days + (ticks >= 300L * 86400 ? 1 : 0)); w.Write((uint)(ticks >= 300L * 86400 ? 0 : ticks));
                    break;
                case Col.DecimalN:
                    decimal dec = Math.Round(ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                    decimal scaled = Math.Abs(dec);
                    for (int i = 0; i < c.Scale; i++) scaled *= 10;
                    var mag = new byte[16];
                    Buffer.BlockCopy(decimal.GetBits(decimal.Truncate(scaled)), 0, mag, 0, 12);
                    if (mag.Skip(c.Len - 1).Any(x => x != 0)) throw new SqlFault(8115, "Arithmetic overflow error converting numeric to data type numeric.");
                    w.Write((byte)(dec < 0 ? 0 : 1)); w.Write(mag, 0, c.Len - 1);
                    break;
                default:
                    byte[] text = Encoding.Unicode.GetBytes(ToText(v));
                    if (c.Len == Col.Max) { w.Write((long)text.Length); w.Write(text.Length); w.Write(text); w.Write(0); }   // PLP: one chunk
                    else { w.Write((ushort)text.Length); w.Write(text); }
                    break;
            }
        }

        static decimal ToDecimal(object v)
        {
            if (v is bool) return (bool)v ? 1 : 0;
            string s = v as string;
            if (s == null) return Convert.ToDecimal(v, Inv);
            if (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("false", StringComparison.OrdinalIgnoreCase)) return s.Length == 4 ? 1 : 0;
            if (decimal.TryParse(s, NumberStyles.Float, Inv, out decimal r)) return r;
            throw new SqlFault(245, "Conversion failed when converting the nvarchar value '" + s + "' to a number.");
        }

        public static string ToText(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
            if (v is double) return ((double)v).ToString("R", Inv);
            if (v is bool) return (bool)v ? "1" : "0";
            return Convert.ToString(v, Inv);
        }
    }

    /// <summary>Reads the fields of RPC and transaction manager requests.</summary>
    class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] data) { b = data; if (b.Length >= 4) { int all = BitConverter.ToInt32(b, 0); if (all >= 4 && all <= b.Length) Pos = all; } }   // skips ALL_HEADERS
        public bool AtEnd { get { return Pos >= b.Length; } }
        public byte Peek { get { return b[Pos]; } }
        public byte Byte() { return b[Pos++]; }
        public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
        public int Int() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
        public long Long() { Pos += 8; return BitConverter.ToInt64(b, Pos - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { return Encoding.Unicode.GetString(Bytes(2 * chars)); }
        public string BVarChar() { return Unicode(Byte()); }
        public string Rest() { return Encoding.Unicode.GetString(b, Pos, b.Length - Pos); }

        /// <summary>TYPE_INFO and value of one RPC parameter, for the types SqlClient sends for this project's SqlDbTypes:
        /// strings as string, numbers as long/double/decimal, datetimes as DateTime, NULL as DBNull.</summary>
        public object Value(out bool isString)
        {
            byte type = Byte();
            isString = false;
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:   // INTN, BITN, FLTN, MONEYN, DATETIMN
                    Byte();
                    int len = Byte();
                    if (len == 0) return DBNull.Value;
                    if (type == 0x26) return len == 1 ? Byte() : len == 2 ? (short)UShort() : len == 4 ? Int() : Long();
                    if (type == 0x68) return (long)Byte();
                    if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                    if (type == 0x6E) return len == 4 ? Int() / 10000m : (((long)Int() << 32) | (uint)Int()) / 10000m;
                    if (len == 4) return Epoch.AddDays(UShort()).AddMinutes(UShort());
                    return Epoch.AddDays(Int()).AddMilliseconds(Math.Round((uint)Int() * 10 / 3.0));
                case 0x6A: case 0x6C:                                    // DECIMALN, NUMERICN
                    Byte(); Byte();
                    byte scale = Byte();
                    int dlen = Byte();
                    if (dlen == 0) return DBNull.Value;
                    bool negative = Byte() == 0;
                    var mag = new byte[16];
                    Buffer.BlockCopy(Bytes(dlen - 1), 0, mag, 0, dlen - 1);
                    return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), negative, scale);
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:   // n/var/char, var/binary
                    bool binary = type == 0xA5 || type == 0xAD;
                    int maxLen = UShort();
                    // The parameter's collation is skipped and varchar values are always decoded
                    // with code page 1252, whereas SQL Server decodes them by the collation the
                    // client sent.
                    if (!binary) Pos += 5;                               // collation
                    isString = !binary;
                    byte[] data = maxLen == 0xFFFF ? Plp() : null;
                    if (maxLen != 0xFFFF) { int n = UShort(); data = n == 0xFFFF ? null : Bytes(n); }
                    if (data == null) return DBNull.Value;
                    return binary ? (object)data : (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(1252)).GetString(data);
                case 0x63: case 0x23:                                    // NTEXT, TEXT (long sp_executesql statements)
                    Int(); Pos += 5;
                    isString = true;
                    int tl = Int();
                    return tl < 0 ? (object)DBNull.Value : (type == 0x63 ? Encoding.Unicode : Encoding.GetEncoding(1252)).GetString(Bytes(tl));
                default:
                    // Parameter types outside the cases above, such as uniqueidentifier, date or
                    // datetime2, are refused here with error 8016, while SQL Server accepts them.
                    throw new SqlFault(8016, "The SQL Server stand-in does not support parameter data type 0x" + type.ToString("X2") + ".", true);
            }
        }

        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        byte[] Plp()
        {
            if (Long() == -1) return null;
            var ms = new MemoryStream();
            for (int n = Int(); n != 0; n = Int()) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }
    }
}
