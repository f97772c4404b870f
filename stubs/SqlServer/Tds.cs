// Stand-in for Microsoft SQL Server (TDS server handing work to PostgreSQL).
// This file holds the TDS 7.4 wire format: packets, the reader of client messages, the writer of
// response tokens, and the TYPE_INFO/value encoding of the SQL Server types the program uses.
using System.Buffers.Binary;
using System.Numerics;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Implements the TDS wire format for a server. PacketStream joins incoming packets into whole
/// messages and splits replies into packets. ByteReader reads little-endian fields out of a client
/// message. TokenWriter builds reply token streams. TypeInfo parses and writes type descriptions
/// and converts each value between its wire bytes and a CLR object.
/// </summary>
public static class PacketType
{
    public const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E,
        Login7 = 0x10, PreLogin = 0x12;
}

/// <summary>Reads whole TDS messages (one or more packets) and writes replies split into packets.</summary>
public sealed class PacketStream
{
    readonly Stream _stream;
    public int PacketSize = 4096;
    public ushort Spid;
    byte _packetId;

    public PacketStream(Stream stream) { _stream = stream; }

    public sealed class Message
    {
        public byte Type;
        public byte Status;
        public byte[] Data;
    }

    public Message Read()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        Message message = null;
        while (true)
        {
            if (!ReadExactly(header)) return null;
            int length = (header[2] << 8) | header[3];
            var data = new byte[Math.Max(0, length - 8)];
            if (!ReadExactly(data)) return null;
            message ??= new Message { Type = header[0], Status = header[1] };
            body.Write(data);
            if ((header[1] & 0x01) != 0) break;
        }
        message.Data = body.ToArray();
        return message;
    }

    bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = _stream.Read(buffer, read, buffer.Length - read);
            if (n <= 0) return false;
            read += n;
        }
        return true;
    }

    public void Write(byte type, byte[] data)
    {
        int chunk = Math.Max(512, PacketSize) - 8;
        int offset = 0;
        do
        {
            int n = Math.Min(chunk, data.Length - offset);
            bool last = offset + n >= data.Length;
            var packet = new byte[n + 8];
            packet[0] = type;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[4] = (byte)(Spid >> 8);
            packet[5] = (byte)Spid;
            packet[6] = ++_packetId;
            packet[7] = 0;
            Buffer.BlockCopy(data, offset, packet, 8, n);
            _stream.Write(packet, 0, packet.Length);
            offset += n;
        } while (offset < data.Length);
        _stream.Flush();
    }
}

/// <summary>Little-endian reader over a client message.</summary>
public sealed class ByteReader
{
    readonly byte[] _data;
    public int Pos;

    public ByteReader(byte[] data, int pos = 0) { _data = data; Pos = pos; }

    public int Length => _data.Length;
    public bool AtEnd => Pos >= _data.Length;
    public byte Peek() => _data[Pos];
    public byte U8() => _data[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(_data.AsSpan(Pos)); Pos += 2; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(_data.AsSpan(Pos)); Pos += 4; return v; }
    public int I32() => (int)U32();
    public ulong U64() { var v = BinaryPrimitives.ReadUInt64LittleEndian(_data.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = _data.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(_data, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Unicode(U8());
    public string UsVarChar() => Unicode(U16());

    /// <summary>Skips ALL_HEADERS and returns the transaction descriptor found there (0 if none).</summary>
    public ulong SkipAllHeaders()
    {
        ulong descriptor = 0;
        int start = Pos;
        uint total = U32();
        while (Pos < start + total)
        {
            int hstart = Pos;
            uint hlen = U32();
            ushort htype = U16();
            if (htype == 2) descriptor = U64();
            Pos = hstart + (int)hlen;
        }
        Pos = start + (int)total;
        return descriptor;
    }
}

/// <summary>Builds the token stream of a reply.</summary>
public sealed class TokenWriter
{
    public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF, Error = 0xAA,
        Info = 0xAB, LoginAck = 0xAD, EnvChange = 0xE3, ReturnStatus = 0x79, ReturnValue = 0xAC, FeatureExtAck = 0xAE;
    public const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneInXact = 0x04, DoneCount = 0x10, DoneAttn = 0x20;

    readonly MemoryStream _ms = new();

    public long Length => _ms.Length;
    public byte[] ToArray() => _ms.ToArray();
    public void Clear() => _ms.SetLength(0);

    public void U8(byte v) => _ms.WriteByte(v);
    public void U16(ushort v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, v); _ms.Write(b); }
    public void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); _ms.Write(b); }
    public void I32(int v) => U32((uint)v);
    public void U64(ulong v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(b, v); _ms.Write(b); }
    public void Bytes(ReadOnlySpan<byte> b) => _ms.Write(b);
    public void Unicode(string s) => _ms.Write(Encoding.Unicode.GetBytes(s ?? ""));
    public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; U8((byte)s.Length); Unicode(s); }
    public void UsVarChar(string s) { s ??= ""; if (s.Length > 65535) s = s[..65535]; U16((ushort)s.Length); Unicode(s); }

    /// <summary>Writes a token whose body starts with a USHORT length, filled in afterwards.</summary>
    void Sized(byte token, Action<TokenWriter> body)
    {
        var inner = new TokenWriter();
        body(inner);
        var bytes = inner.ToArray();
        U8(token);
        U16((ushort)bytes.Length);
        Bytes(bytes);
    }

    public void EnvChangeString(byte type, string newValue, string oldValue) =>
        Sized(EnvChange, w => { w.U8(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

    public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue) =>
        Sized(EnvChange, w =>
        {
            w.U8(type);
            w.U8((byte)(newValue?.Length ?? 0)); if (newValue != null) w.Bytes(newValue);
            w.U8((byte)(oldValue?.Length ?? 0)); if (oldValue != null) w.Bytes(oldValue);
        });

    public void LoginAcknowledgement(string progName, byte major, byte minor, ushort build) =>
        Sized(LoginAck, w =>
        {
            w.U8(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar(progName);
            w.U8(major); w.U8(minor); w.U8((byte)(build >> 8)); w.U8((byte)build);
        });

    public void Message(bool error, int number, byte state, byte severity, string text, string server, string proc = "", int line = 1) =>
        Sized(error ? Error : Info, w =>
        {
            w.I32(number); w.U8(state); w.U8(severity);
            w.UsVarChar(text); w.BVarChar(server); w.BVarChar(proc); w.I32(line);
        });

    public void DoneToken(byte token, ushort status, ushort curCmd, long rowCount)
    {
        U8(token); U16(status); U16(curCmd); U64((ulong)Math.Max(0, rowCount));
    }

    public void Columns(IReadOnlyList<ColumnSpec> columns)
    {
        U8(ColMetadata);
        U16((ushort)columns.Count);
        foreach (var c in columns)
        {
            U32(0);        // user type
            // Every column is reported as nullable with unknown updatability. SQL Server instead
            // reports each column's real nullability.
            U16(0x0009);   // nullable, updatability unknown
            c.Type.WriteTypeInfo(this);
            BVarChar(c.Name);
        }
    }

    public void RowValues(IReadOnlyList<ColumnSpec> columns, object[] values)
    {
        U8(Row);
        for (int i = 0; i < columns.Count; i++) columns[i].Type.WriteValue(this, values[i]);
    }

    public void ReturnStatusToken(int value) { U8(ReturnStatus); I32(value); }

    public void ReturnValueToken(ushort ordinal, string name, TypeInfo type, object value)
    {
        U8(ReturnValue);
        U16(ordinal);
        BVarChar(name);
        U8(0x01);
        U32(0);
        U16(0x0009);
        type.WriteTypeInfo(this);
        type.WriteValue(this, value);
    }
}

public sealed class ColumnSpec
{
    public string Name;
    public TypeInfo Type;
    public ColumnSpec(string name, TypeInfo type) { Name = name; Type = type; }
}

/// <summary>A SQL Server TYPE_INFO with the reading and writing of its values.</summary>
public sealed class TypeInfo
{
    public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B,
        DateTime = 0x3D, Flt8 = 0x3E, Int8 = 0x7F,
        IntN = 0x26, DecimalLegacy = 0x37, NumericLegacy = 0x3F, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C,
        FltN = 0x6D, DateTimeN = 0x6F, DateN = 0x28, DateTime2N = 0x2A,
        BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF,
        Text = 0x23, Image = 0x22, NText = 0x63;

    /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
    public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public byte Type;
    public int MaxLength;
    public byte Precision;
    public byte Scale;
    public byte[] Collation;

    public bool IsPlp => MaxLength == 0xFFFF && (Type == BigVarBinary || Type == BigVarChar || Type == NVarChar);
    bool IsShortLen => Type is BigVarBinary or BigVarChar or BigBinary or BigChar or NVarChar or NChar;
    bool IsLongLen => Type is Text or NText or Image;
    bool IsByteLen => Type is IntN or DecimalLegacy or NumericLegacy or BitN or DecimalN or NumericN or FltN or DateTimeN;
    bool HasCollation => Type is BigVarChar or BigChar or NVarChar or NChar or Text or NText;
    public bool IsString => Type is BigVarChar or BigChar or NVarChar or NChar or Text or NText;
    public bool IsBinary => Type is BigVarBinary or BigBinary or Image;

    public static TypeInfo IntOf(int size) => new() { Type = IntN, MaxLength = size };
    public static TypeInfo BitOf() => new() { Type = BitN, MaxLength = 1 };
    public static TypeInfo FloatOf(int size) => new() { Type = FltN, MaxLength = size };
    public static TypeInfo DecimalOf(byte precision, byte scale) => new() { Type = DecimalN, MaxLength = 17, Precision = precision, Scale = scale };
    public static TypeInfo DateTimeOf() => new() { Type = DateTimeN, MaxLength = 8 };
    public static TypeInfo DateOf() => new() { Type = DateN };
    /// <summary>nvarchar(chars), or nvarchar(max) when chars is -1.</summary>
    public static TypeInfo NVarCharOf(int chars) => new() { Type = NVarChar, MaxLength = chars < 0 ? 0xFFFF : chars * 2, Collation = DefaultCollation };
    public static TypeInfo VarBinaryOf(int bytes) => new() { Type = BigVarBinary, MaxLength = bytes < 0 ? 0xFFFF : bytes };

    public static TypeInfo Read(ByteReader r)
    {
        var t = new TypeInfo { Type = r.U8() };
        switch (t.Type)
        {
            case Null: t.MaxLength = 0; break;
            case Int1: case Bit: t.MaxLength = 1; break;
            case Int2: t.MaxLength = 2; break;
            case Int4: case DateTim4: case Flt4: t.MaxLength = 4; break;
            case Int8: case DateTime: case Flt8: t.MaxLength = 8; break;
            case DateN: break;
            case DateTime2N: t.Scale = r.U8(); break;
            // Only the types listed in these cases can be read. Any other type code raises error
            // 8016. SQL Server itself accepts more incoming types, such as uniqueidentifier,
            // money, time and datetimeoffset.
            default:
                if (t.IsByteLen)
                {
                    t.MaxLength = r.U8();
                    if (t.Type is DecimalN or NumericN or DecimalLegacy or NumericLegacy) { t.Precision = r.U8(); t.Scale = r.U8(); }
                }
                else if (t.IsShortLen) t.MaxLength = r.U16();
                else if (t.IsLongLen) t.MaxLength = r.I32();
                else throw new TdsException(8016, $"The incoming TDS data type 0x{t.Type:X2} is not supported by the SQL Server stand-in.");
                if (t.HasCollation) t.Collation = r.Bytes(5);
                break;
        }
        return t;
    }

    public void WriteTypeInfo(TokenWriter w)
    {
        w.U8(Type);
        switch (Type)
        {
            case Null: case Int1: case Bit: case Int2: case Int4: case DateTim4: case Flt4:
            case Int8: case DateTime: case Flt8: case DateN:
                break;
            case DateTime2N: w.U8(Scale); break;
            default:
                if (IsByteLen)
                {
                    w.U8((byte)MaxLength);
                    if (Type is DecimalN or NumericN or DecimalLegacy or NumericLegacy) { w.U8(Precision); w.U8(Scale); }
                }
                else if (IsShortLen) w.U16((ushort)MaxLength);
                else if (IsLongLen) w.I32(MaxLength);
                if (HasCollation) w.Bytes(Collation ?? DefaultCollation);
                break;
        }
    }

    /// <summary>
    /// char, varchar and text bytes are read and written as Latin-1, whatever collation the type
    /// carries. SQL Server uses the collation's code page instead, which is 1252 for the default
    /// collation, so the results differ for bytes 0x80 to 0x9F.
    /// </summary>
    static Encoding Ansi => Encoding.Latin1;

    public object ReadValue(ByteReader r)
    {
        byte[] raw;
        switch (Type)
        {
            case Null: return DBNull.Value;
            case Int1: case Bit: case Int2: case Int4: case DateTim4: case Flt4:
            case Int8: case DateTime: case Flt8:
                raw = r.Bytes(MaxLength);
                break;
            default:
                if (IsPlp) raw = ReadPlp(r);
                else if (IsShortLen) { int n = r.U16(); raw = n == 0xFFFF ? null : r.Bytes(n); }
                else if (IsLongLen) { int n = r.I32(); raw = n < 0 ? null : r.Bytes(n); }
                else { int n = r.U8(); raw = n == 0 ? null : r.Bytes(n); }
                break;
        }
        if (raw == null) return DBNull.Value;
        return Decode(raw);
    }

    static byte[] ReadPlp(ByteReader r)
    {
        ulong total = r.U64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int chunk = r.I32();
            if (chunk == 0) break;
            ms.Write(r.Bytes(chunk));
        }
        return ms.ToArray();
    }

    object Decode(byte[] b)
    {
        switch (Type)
        {
            case Int1: case Int2: case Int4: case Int8: case IntN:
                return b.Length switch
                {
                    1 => (object)b[0],
                    2 => BinaryPrimitives.ReadInt16LittleEndian(b),
                    4 => BinaryPrimitives.ReadInt32LittleEndian(b),
                    _ => BinaryPrimitives.ReadInt64LittleEndian(b),
                };
            case Bit: case BitN: return b[0] != 0;
            case Flt4: case Flt8: case FltN:
                return b.Length == 4 ? BinaryPrimitives.ReadSingleLittleEndian(b) : BinaryPrimitives.ReadDoubleLittleEndian(b);
            case DateTime: case DateTim4: case DateTimeN:
                if (b.Length == 4)
                    return new System.DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadUInt16LittleEndian(b)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(2)));
                int days = BinaryPrimitives.ReadInt32LittleEndian(b);
                uint ticks300 = BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4));
                return new System.DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks300 * 10_000_000m / 300m));
            case DateN: return System.DateTime.MinValue.AddDays(ReadUInt(b, 0, 3));
            case DateTime2N:
                return System.DateTime.MinValue.AddDays(ReadUInt(b, b.Length - 3, 3)).AddTicks(TimeTicks(b, 0, b.Length - 3));
            case DecimalN: case NumericN: case DecimalLegacy: case NumericLegacy:
                {
                    var mag = new BigInteger(b.AsSpan(1), isUnsigned: true, isBigEndian: false);
                    if (b[0] == 0) mag = -mag;
                    return DecimalFrom(mag, Scale);
                }
            case NVarChar: case NChar: case NText: return Encoding.Unicode.GetString(b);
            case BigVarChar: case BigChar: case Text: return Ansi.GetString(b);
            default: return b;
        }
    }

    static long ReadUInt(byte[] b, int offset, int count)
    {
        long v = 0;
        for (int i = count - 1; i >= 0; i--) v = (v << 8) | b[offset + i];
        return v;
    }

    long TimeTicks(byte[] b, int offset, int count)
    {
        long v = ReadUInt(b, offset, count);
        for (int s = Scale; s < 7; s++) v *= 10;
        return v;
    }

    public static decimal DecimalFrom(BigInteger unscaled, int scale)
    {
        // A SQL Server numeric holds up to 38 digits, but the CLR decimal holds only about 28 or
        // 29. Values beyond that range lose trailing digits here by truncation, one digit per loop
        // pass. Error 8115 is raised only when no scale is left to drop.
        while (scale > 28 || BigInteger.Abs(unscaled) > new BigInteger(decimal.MaxValue))
        {
            if (scale == 0) throw new TdsException(8115, "Arithmetic overflow error converting numeric to data type decimal.");
            unscaled /= 10; scale--;
        }
        bool negative = unscaled.Sign < 0;
        var bytes = BigInteger.Abs(unscaled).ToByteArray(isUnsigned: true, isBigEndian: false);
        Array.Resize(ref bytes, 12);
        return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), negative, (byte)scale);
    }

    static int DecimalScale(decimal d) => (decimal.GetBits(d)[3] >> 16) & 0xFF;

    public static int ScaleOf(decimal d) => DecimalScale(d);

    /// <summary>Writes a value of this type, converting the given CLR value (DBNull or null is NULL).</summary>
    public void WriteValue(TokenWriter w, object value)
    {
        bool isNull = value == null || value is DBNull;
        switch (Type)
        {
            case Int1: case Int2: case Int4: case Int8:
                WriteInt(w, isNull ? 0 : Values.ToInt64(value), MaxLength, false); return;
            case IntN:
                if (isNull) { w.U8(0); return; }
                WriteInt(w, Values.ToInt64(value), MaxLength, true); return;
            case Bit: w.U8((byte)(!isNull && Values.ToBoolean(value) ? 1 : 0)); return;
            case BitN:
                if (isNull) { w.U8(0); return; }
                w.U8(1); w.U8((byte)(Values.ToBoolean(value) ? 1 : 0)); return;
            case Flt4: case Flt8: case FltN:
                {
                    if (isNull) { w.U8(0); return; }
                    int size = MaxLength == 4 ? 4 : 8;
                    if (Type == FltN) w.U8((byte)size);
                    double d = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                    Span<byte> b = stackalloc byte[8];
                    if (size == 4) BinaryPrimitives.WriteSingleLittleEndian(b, (float)d); else BinaryPrimitives.WriteDoubleLittleEndian(b, d);
                    w.Bytes(b[..size]); return;
                }
            case DateTime: case DateTim4: case DateTimeN:
                {
                    if (isNull) { w.U8(0); return; }
                    int size = MaxLength == 4 ? 4 : 8;
                    if (Type == DateTimeN) w.U8((byte)size);
                    var dt = Values.ToDateTime(value);
                    if (size == 4)
                    {
                        w.U16((ushort)(dt.Date - new System.DateTime(1900, 1, 1)).Days);
                        w.U16((ushort)Math.Round(dt.TimeOfDay.TotalMinutes));
                        return;
                    }
                    int days = (dt.Date - new System.DateTime(1900, 1, 1)).Days;
                    long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300m / 10_000_000m);
                    if (t300 >= 25_920_000) { days++; t300 = 0; }
                    w.I32(days); w.U32((uint)t300); return;
                }
            case DateN:
                {
                    if (isNull) { w.U8(0); return; }
                    w.U8(3);
                    WriteUInt(w, (Values.ToDateTime(value).Date - System.DateTime.MinValue).Days, 3); return;
                }
            case DateTime2N:
                {
                    if (isNull) { w.U8(0); return; }
                    int timeLen = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                    long div = 1; for (int s = Scale; s < 7; s++) div *= 10;
                    var dt = Values.ToDateTime(value);
                    w.U8((byte)(timeLen + 3)); WriteUInt(w, dt.TimeOfDay.Ticks / div, timeLen);
                    WriteUInt(w, (dt.Date - System.DateTime.MinValue).Days, 3); return;
                }
            case DecimalN: case NumericN: case DecimalLegacy: case NumericLegacy:
                {
                    if (isNull) { w.U8(0); return; }
                    decimal d = Math.Round(Values.ToDecimal(value), Math.Min((int)Scale, 28), MidpointRounding.AwayFromZero);
                    int have = DecimalScale(d);
                    var bits = decimal.GetBits(Math.Abs(d));
                    var mantissa = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    var unscaled = mantissa * BigInteger.Pow(10, Math.Max(0, Scale - have));
                    int len = MaxLength is > 0 and <= 17 ? MaxLength : 17;
                    var mag = unscaled.ToByteArray(isUnsigned: true, isBigEndian: false);
                    if (mag.Length > len - 1) len = 17;
                    w.U8((byte)len);
                    w.U8((byte)(d < 0 ? 0 : 1));
                    var buf = new byte[len - 1];
                    Array.Copy(mag, buf, Math.Min(mag.Length, buf.Length));
                    w.Bytes(buf); return;
                }
            case NVarChar: case NChar: case BigVarChar: case BigChar: case Text: case NText:
                {
                    byte[] bytes = null;
                    if (!isNull)
                    {
                        string s = Values.ToText(value);
                        bytes = Type is NVarChar or NChar or NText ? Encoding.Unicode.GetBytes(s) : Ansi.GetBytes(s);
                    }
                    WriteVar(w, bytes); return;
                }
            default:
                WriteVar(w, isNull ? null : Values.ToBytes(value)); return;
        }
    }

    void WriteVar(TokenWriter w, byte[] bytes)
    {
        if (IsPlp) { WritePlp(w, bytes); return; }
        if (IsLongLen)
        {
            if (bytes == null) { w.I32(-1); return; }
            w.I32(bytes.Length); w.Bytes(bytes); return;
        }
        if (bytes == null) { w.U16(0xFFFF); return; }
        if (bytes.Length > MaxLength) Array.Resize(ref bytes, MaxLength);
        w.U16((ushort)bytes.Length); w.Bytes(bytes);
    }

    static void WritePlp(TokenWriter w, byte[] bytes)
    {
        if (bytes == null) { w.U64(ulong.MaxValue); return; }
        w.U64((ulong)bytes.Length);
        if (bytes.Length > 0) { w.I32(bytes.Length); w.Bytes(bytes); }
        w.I32(0);
    }

    static void WriteInt(TokenWriter w, long v, int size, bool withLength)
    {
        if (withLength) w.U8((byte)size);
        for (int i = 0; i < size; i++) { w.U8((byte)v); v >>= 8; }
    }

    static void WriteUInt(TokenWriter w, long v, int size)
    {
        for (int i = 0; i < size; i++) { w.U8((byte)v); v >>= 8; }
    }

    /// <summary>Type name as SQL Server spells it, for messages.</summary>
    public override string ToString() => $"0x{Type:X2}({MaxLength},{Precision},{Scale})";
}

/// <summary>An error that goes to the client as a TDS ERROR token.</summary>
public sealed class TdsException : Exception
{
    public int Number { get; }
    public byte Severity { get; }
    public TdsException(int number, string message, byte severity = 16) : base(message) { Number = number; Severity = severity; }
}
