// Stand-in for SQL Server: the TDS 7.4 wire protocol (packets, pre-login, login, tokens) as System.Data.SqlClient speaks it.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Kinds of result columns, each sent as one TDS type.</summary>
enum ColKind { ShortText, Bit, Int2, Int4, Int8, Float4, Float8, Decimal, Text, Binary, DateTime, Date, Guid }

/// <summary>One column of a result set, with the browse information SqlCommandBuilder asks for.</summary>
class TdsColumn
{
    public string Name = "";
    public ColKind Kind;
    public byte Precision = 38, Scale;
    public bool Nullable = true, Identity, Key, ReadOnly;
    public int TableIndex;   // 1-based index into the TABNAME list; 0 for an expression
    public string BaseName;
}

/// <summary>A value of an RPC parameter with the TDS type it came in.</summary>
class TdsParam
{
    public string Name = "";
    public object Value;     // DBNull.Value for NULL
    public ColKind Kind;
}

/// <summary>Reads TDS messages from the socket and writes token streams back in packets.</summary>
class TdsStream
{
    readonly NetworkStream _net;
    readonly MemoryStream _out = new MemoryStream();
    public int PacketSize = 4096;
    byte _packetId = 1;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public TdsStream(NetworkStream net) { _net = net; }

    /// <summary>Reads one whole message; returns null at the end of the connection.</summary>
    public byte[] ReadMessage(out byte type, out byte status)
    {
        type = 0; status = 0;
        var body = new MemoryStream();
        var head = new byte[8];
        bool first = true;
        while (true)
        {
            if (!ReadExactly(head, 8)) return null;
            if (first) { type = head[0]; status = head[1]; first = false; }
            int len = (head[2] << 8) | head[3];
            var data = new byte[len - 8];
            if (!ReadExactly(data, data.Length)) return null;
            body.Write(data, 0, data.Length);
            if ((head[1] & 1) != 0) return body.ToArray();
        }
    }

    bool ReadExactly(byte[] buf, int count)
    {
        int got = 0;
        while (got < count)
        {
            int n = _net.Read(buf, got, count - got);
            if (n <= 0) return false;
            got += n;
        }
        return true;
    }

    // ---- low-level writers (little-endian unless said) ----
    bool _skipLength;   // the next Byte() is the length of a fixed-length value: left out
    public void Byte(int b) { if (_skipLength) { _skipLength = false; return; } _out.WriteByte((byte)b); FlushFull(); }
    public void Bytes(byte[] b) { _out.Write(b, 0, b.Length); FlushFull(); }
    public void UShort(int v) { Bytes(new[] { (byte)v, (byte)(v >> 8) }); }
    public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
    public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
    public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    void FlushFull()
    {
        while (_out.Length >= PacketSize - 8)
        {
            var all = _out.ToArray();
            SendPacket(all, PacketSize - 8, false);
            _out.SetLength(0);
            _out.Write(all, PacketSize - 8, all.Length - (PacketSize - 8));
        }
    }

    void SendPacket(byte[] data, int count, bool last)
    {
        var p = new byte[count + 8];
        p[0] = 4; p[1] = (byte)(last ? 1 : 0);
        p[2] = (byte)((count + 8) >> 8); p[3] = (byte)(count + 8);
        // Header bytes 4 and 5 stay zero in this stub, whereas SQL Server puts the session's SPID
        // there in each packet it sends.
        p[6] = _packetId++;
        Array.Copy(data, 0, p, 8, count);
        _net.Write(p, 0, p.Length);
    }

    /// <summary>Sends what is left as the last packet of the reply.</summary>
    public void EndMessage()
    {
        var all = _out.ToArray();
        _out.SetLength(0);
        SendPacket(all, all.Length, true);
        _packetId = 1;
    }

    // ---- tokens ----
    public void EnvChange(int type, string newValue, string oldValue)
    {
        var n = Encoding.Unicode.GetBytes(newValue); var o = Encoding.Unicode.GetBytes(oldValue);
        Byte(0xE3); UShort(3 + n.Length + o.Length); Byte(type);
        BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3); UShort(3 + newValue.Length + oldValue.Length); Byte(type);
        Byte(newValue.Length); Bytes(newValue); Byte(oldValue.Length); Bytes(oldValue);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        // The TDS version and the program version sent here are fixed, whatever the client's login
        // asked for, whereas SQL Server answers with the version it negotiated and its own build.
        Byte(0xAD); UShort(1 + 4 + 1 + prog.Length * 2 + 4);
        Byte(1); Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(prog); Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
    }

    public void Done(int token, int status, int curCmd, long rows)
    {
        Byte(token); UShort(status); UShort(curCmd); Long(rows);
    }

    public void Message(bool error, int number, int cls, string text)
    {
        // The server name in every message is this fixed constant, the procedure name is empty,
        // and state and line number are always 1, whereas SQL Server reports the real server,
        // procedure, state and line.
        const string server = "TALSANIX";
        Byte(error ? 0xAA : 0xAB);
        UShort(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        Int(number); Byte(1); Byte(cls); UsVarChar(text); BVarChar(server); BVarChar(""); Int(1);
    }

    public void ReturnStatus(int value) { Byte(0x79); Int(value); }

    /// <summary>COLMETADATA, followed by TABNAME and COLINFO when browse information is asked for.</summary>
    public void ColMetadata(List<TdsColumn> cols, List<string> tables)
    {
        Byte(0x81); UShort(cols.Count);
        foreach (var c in cols)
        {
            Int(0);
            int flags = (c.Nullable ? 1 : 0) | ((c.ReadOnly ? 0 : 2) << 2) | (c.Identity ? 0x10 : 0);
            UShort(flags);
            if (Fixed(c) != 0) { Byte(Fixed(c)); BVarChar(c.Name); continue; }
            switch (c.Kind)
            {
                case ColKind.Bit: Byte(0x68); Byte(1); break;
                case ColKind.Int2: Byte(0x26); Byte(2); break;
                case ColKind.Int4: Byte(0x26); Byte(4); break;
                case ColKind.Int8: Byte(0x26); Byte(8); break;
                case ColKind.Float4: Byte(0x6D); Byte(4); break;
                case ColKind.Float8: Byte(0x6D); Byte(8); break;
                case ColKind.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
                case ColKind.Text: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                case ColKind.ShortText: Byte(0xE7); UShort(8000); Bytes(Collation); break;
                case ColKind.Binary: Byte(0xA5); UShort(0xFFFF); break;
                case ColKind.DateTime: Byte(0x6F); Byte(8); break;
                case ColKind.Date: Byte(0x28); break;
                case ColKind.Guid: Byte(0x24); Byte(16); break;
            }
            BVarChar(c.Name);
        }
        if (tables == null) return;
        var names = new MemoryStream();
        foreach (var t in tables)
        {
            names.WriteByte(1);
            names.Write(BitConverter.GetBytes((ushort)t.Length)); names.Write(Encoding.Unicode.GetBytes(t));
        }
        Byte(0xA4); UShort((int)names.Length); Bytes(names.ToArray());
        var info = new MemoryStream();
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i];
            bool different = c.BaseName != null && c.BaseName != c.Name;
            info.WriteByte((byte)(i + 1)); info.WriteByte((byte)c.TableIndex);
            info.WriteByte((byte)((c.TableIndex == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (different ? 0x20 : 0)));
            if (different) { info.WriteByte((byte)c.BaseName.Length); info.Write(Encoding.Unicode.GetBytes(c.BaseName)); }
        }
        Byte(0xA5); UShort((int)info.Length); Bytes(info.ToArray());
    }

    /// <summary>NOT NULL numbers, bits and datetimes go as fixed-length types, as SQL Server sends them.</summary>
    static byte Fixed(TdsColumn c) => c.Nullable ? (byte)0 : (byte)(c.Kind switch
    {
        ColKind.Bit => 0x32, ColKind.Int2 => 0x34, ColKind.Int4 => 0x38, ColKind.Int8 => 0x7F,
        ColKind.Float4 => 0x3B, ColKind.Float8 => 0x3E, ColKind.DateTime => 0x3D, _ => 0
    });

    public void Row(List<TdsColumn> cols, object[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i], values[i]);
    }

    void Value(TdsColumn c, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (c.Kind)
        {
            case ColKind.Text:
            case ColKind.Binary:
                if (isNull) { Long(-1); return; }
                byte[] data = c.Kind == ColKind.Text ? Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))
                                                     : (byte[])v;
                Long(data.Length);
                if (data.Length > 0) { Int(data.Length); Bytes(data); }
                Int(0);
                return;
            case ColKind.ShortText:
                if (isNull) { UShort(0xFFFF); return; }
                string str = (string)v;
                var chars = Encoding.Unicode.GetBytes(str.Length > 4000 ? str.Substring(0, 4000) : str);
                UShort(chars.Length); Bytes(chars);
                return;
            case ColKind.Date:
                if (isNull) { Byte(0); return; }
                int d = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays;
                Byte(3); Bytes(new[] { (byte)d, (byte)(d >> 8), (byte)(d >> 16) });
                return;
        }
        if (isNull) { Byte(0); return; }
        if (Fixed(c) != 0) _skipLength = true;
        switch (c.Kind)
        {
            case ColKind.Bit: Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); break;
            case ColKind.Int2: Byte(2); UShort(Convert.ToInt16(v)); break;
            case ColKind.Int4: Byte(4); Int(Convert.ToInt32(v)); break;
            case ColKind.Int8: Byte(8); Long(Convert.ToInt64(v)); break;
            case ColKind.Float4: Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); break;
            case ColKind.Float8: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
            case ColKind.Guid: Byte(16); Bytes(((Guid)v).ToByteArray()); break;
            case ColKind.DateTime:
                var dt = (DateTime)v;
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                if (ticks >= 25920000) { days++; ticks = 0; }
                Byte(8); Int(days); Int((int)ticks);
                break;
            case ColKind.Decimal:
                decimal m = Math.Round(Convert.ToDecimal(v), c.Scale);
                var mag = new System.Numerics.BigInteger(Math.Abs(m) * (decimal)Math.Pow(10, c.Scale)).ToByteArray();
                var fixed16 = new byte[16];
                Array.Copy(mag, fixed16, Math.Min(16, mag.Length));
                Byte(17); Byte(m < 0 ? 0 : 1); Bytes(fixed16);
                break;
        }
    }
}

/// <summary>Reads the fields of a request message.</summary>
class TdsReader
{
    readonly byte[] _b;
    public int Pos;
    public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
    public bool More => Pos < _b.Length;
    public byte Byte() => _b[Pos++];
    public ushort UShort() { var v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
    public int Int() { var v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
    public long Long() { var v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = new byte[n]; Array.Copy(_b, Pos, v, 0, n); Pos += n; return v; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(_b, Pos, n * 2); Pos += n * 2; return s; }
    public string BVarChar() => Chars(Byte());

    /// <summary>Skips ALL_HEADERS (TDS 7.2 and later).</summary>
    public void SkipAllHeaders() { int total = BitConverter.ToInt32(_b, Pos); Pos += total; }

    /// <summary>Reads one RPC parameter: name, status, TYPE_INFO and value.</summary>
    public TdsParam Param()
    {
        var p = new TdsParam { Name = BVarChar() };
        Byte(); // status flags
        byte type = Byte();
        object v = DBNull.Value;
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: // INTN BITN FLTN DATETIMN MONEYN GUID
            {
                Byte();
                int len = Byte();
                if (len == 0) break;
                var d = Bytes(len);
                // Small integers get the Int4 kind, 4-byte floats Float8, money Decimal, and GUIDs
                // become 32-digit text, so the parameter's SQL Server type is not kept as SQL
                // Server keeps it.
                if (type == 0x26) { v = len == 1 ? d[0] : len == 2 ? BitConverter.ToInt16(d) : len == 4 ? BitConverter.ToInt32(d) : BitConverter.ToInt64(d); p.Kind = len == 8 ? ColKind.Int8 : ColKind.Int4; }
                else if (type == 0x68) { v = d[0] != 0; p.Kind = ColKind.Bit; }
                else if (type == 0x6D) { v = len == 4 ? BitConverter.ToSingle(d) : BitConverter.ToDouble(d); p.Kind = ColKind.Float8; }
                else if (type == 0x24) { v = new Guid(d).ToString("N"); p.Kind = ColKind.Text; }
                else if (type == 0x6E) { v = (len == 4 ? BitConverter.ToInt32(d) : ((long)BitConverter.ToInt32(d) << 32) | BitConverter.ToUInt32(d, 4)) / 10000m; p.Kind = ColKind.Decimal; }
                else
                {
                    p.Kind = ColKind.DateTime;
                    v = len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d)).AddMinutes(BitConverter.ToUInt16(d, 2))
                                 : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) / 0.3));
                }
                break;
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                Byte(); Byte(); int scale = Byte();
                int len = Byte();
                p.Kind = ColKind.Decimal;
                if (len == 0) break;
                int sign = Byte();
                var mag = new System.Numerics.BigInteger(Bytes(len - 1).Concat(new byte[] { 0 }).ToArray());
                var dec = (decimal)mag / (decimal)Math.Pow(10, scale);
                v = sign == 0 ? -dec : dec;
                break;
            }
            case 0x28: // DATEN
            {
                p.Kind = ColKind.Date;
                int len = Byte();
                if (len == 3) { var d = Bytes(3); v = DateTime.MinValue.AddDays(d[0] | (d[1] << 8) | (d[2] << 16)); }
                break;
            }
            case 0x2A: // DATETIME2N
            {
                int scale = Byte(); int len = Byte();
                p.Kind = ColKind.DateTime;
                if (len == 0) break;
                var d = Bytes(len);
                long t = 0;
                for (int i = len - 4; i >= 0; i--) t = (t << 8) | d[i];
                int days = d[len - 3] | (d[len - 2] << 8) | (d[len - 1] << 16);
                v = DateTime.MinValue.AddDays(days).AddTicks(t * (long)Math.Pow(10, 7 - scale));
                break;
            }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF: // binary, varchar, nvarchar
            {
                int max = UShort();
                bool chars = type != 0xA5 && type != 0xAD;
                if (chars) Bytes(5);
                byte[] data = null;
                if (max == 0xFFFF)
                {
                    long total = Long();
                    if (total != -1)
                    {
                        var ms = new MemoryStream();
                        for (int n = Int(); n != 0; n = Int()) ms.Write(Bytes(n));
                        data = ms.ToArray();
                    }
                }
                else
                {
                    int len = UShort();
                    if (len != 0xFFFF) data = Bytes(len);
                }
                p.Kind = chars ? ColKind.Text : ColKind.Binary;
                if (data != null) v = !chars ? data : (type == 0xE7 || type == 0xEF) ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                break;
            }
            case 0x22: case 0x23: case 0x63: // IMAGE TEXT NTEXT
            {
                Int();
                if (type != 0x22) Bytes(5);
                int len = Int();
                p.Kind = type == 0x22 ? ColKind.Binary : ColKind.Text;
                if (len == -1) break;
                var data = Bytes(len);
                v = type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                break;
            }
            default:
                // Any type not listed above, such as time, datetimeoffset or xml, ends the request
                // with this exception, whereas SQL Server accepts those parameters.
                throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported by this stand-in.");
        }
        p.Value = v;
        return p;
    }
}
