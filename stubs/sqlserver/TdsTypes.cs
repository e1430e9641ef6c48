// Stand-in for Microsoft SQL Server: the TDS data types (TYPE_INFO and values) of RPC parameters,
// RETURNVALUE tokens and result columns. Not part of the project's own code.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>One TDS TYPE_INFO, with the reading and writing of its values.</summary>
    sealed class TdsType
    {
        public const byte INTN = 0x26, BITN = 0x68, DECIMALN = 0x6A, NUMERICN = 0x6C, FLTN = 0x6D, MONEYN = 0x6E,
            DATETIMN = 0x6F, DATEN = 0x28, TIMEN = 0x29, DATETIME2N = 0x2A, DATETIMEOFFSETN = 0x2B, GUID = 0x24,
            BIGVARBIN = 0xA5, BIGVARCHR = 0xA7, BIGBINARY = 0xAD, BIGCHAR = 0xAF, NVARCHAR = 0xE7, NCHAR = 0xEF,
            TEXT = 0x23, NTEXT = 0x63, IMAGE = 0x22;

        /// <summary>Chinese_PRC_CI_AS: LCID 2052, case-insensitive, code page 936.</summary>
        public static readonly byte[] ServerCollation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public byte Id;
        public int MaxLen;
        public byte Precision, Scale;
        public byte[] Collation;
        bool fixedLen;      // INT4, DATETIME ... : no length byte before the value

        bool IsChar => Id == BIGVARCHR || Id == BIGCHAR || Id == TEXT;
        bool IsUnicode => Id == NVARCHAR || Id == NCHAR || Id == NTEXT;
        bool IsBinary => Id == BIGVARBIN || Id == BIGBINARY || Id == IMAGE;
        bool IsLong => Id == TEXT || Id == NTEXT || Id == IMAGE;
        bool IsPlp => !IsLong && (IsChar || IsUnicode || IsBinary) && MaxLen == 0xFFFF;

        #region TYPE_INFO

        public static TdsType Read(TdsReader r)
        {
            var t = new TdsType { Id = r.Byte() };
            switch (t.Id)
            {
                case 0x30: return Fixed(INTN, 1);
                case 0x34: return Fixed(INTN, 2);
                case 0x38: return Fixed(INTN, 4);
                case 0x7F: return Fixed(INTN, 8);
                case 0x32: return Fixed(BITN, 1);
                case 0x3B: return Fixed(FLTN, 4);
                case 0x3E: return Fixed(FLTN, 8);
                case 0x7A: return Fixed(MONEYN, 4);
                case 0x3C: return Fixed(MONEYN, 8);
                case 0x3A: return Fixed(DATETIMN, 4);
                case 0x3D: return Fixed(DATETIMN, 8);
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
                    t.MaxLen = r.Byte(); break;
                case DECIMALN: case NUMERICN:
                    t.MaxLen = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case DATEN: break;
                case TIMEN: case DATETIME2N: case DATETIMEOFFSETN:
                    t.Scale = r.Byte(); break;
                case BIGVARBIN: case BIGBINARY:
                    t.MaxLen = r.UShort(); break;
                case BIGVARCHR: case BIGCHAR: case NVARCHAR: case NCHAR:
                    t.MaxLen = r.UShort(); t.Collation = r.Bytes(5); break;
                case TEXT: case NTEXT:
                    t.MaxLen = r.Int(); t.Collation = r.Bytes(5); break;
                case IMAGE:
                    t.MaxLen = r.Int(); break;
                default:
                    throw new NotSupportedException("TDS type 0x" + t.Id.ToString("X2") + " is not supported");
            }
            return t;
        }

        static TdsType Fixed(byte id, int len) => new TdsType { Id = id, MaxLen = len, fixedLen = true };

        /// <summary>The type a result column of this CLR type is sent as.</summary>
        public static TdsType ForColumn(ResultColumn c, System.Collections.Generic.List<object[]> rows, int index)
        {
            var ct = c.ClrType;
            if (ct == typeof(int)) return new TdsType { Id = INTN, MaxLen = 4 };
            if (ct == typeof(long)) return new TdsType { Id = INTN, MaxLen = 8 };
            if (ct == typeof(short)) return new TdsType { Id = INTN, MaxLen = 2 };
            if (ct == typeof(byte)) return new TdsType { Id = INTN, MaxLen = 1 };
            if (ct == typeof(bool)) return new TdsType { Id = BITN, MaxLen = 1 };
            if (ct == typeof(decimal)) return new TdsType { Id = DECIMALN, MaxLen = 17, Precision = 38, Scale = (byte)Math.Max(0, Math.Min(28, c.Scale)) };
            if (ct == typeof(double)) return new TdsType { Id = FLTN, MaxLen = 8 };
            if (ct == typeof(float)) return new TdsType { Id = FLTN, MaxLen = 4 };
            if (ct == typeof(DateTime)) return new TdsType { Id = DATETIMN, MaxLen = 8 };
            if (ct == typeof(Guid)) return new TdsType { Id = GUID, MaxLen = 16 };
            bool big = false;
            if (ct == typeof(byte[]))
            {
                foreach (var row in rows) big |= row[index] is byte[] v && v.Length > 8000;
                return new TdsType { Id = BIGVARBIN, MaxLen = big ? 0xFFFF : 8000 };
            }
            foreach (var row in rows) big |= row[index] is string v && v.Length > 4000;
            return new TdsType { Id = NVARCHAR, MaxLen = big ? 0xFFFF : 8000, Collation = ServerCollation };
        }

        /// <summary>The type an OUTPUT parameter is sent back as: the declared one, (max) types for text/ntext/image.</summary>
        public TdsType ForReturn()
        {
            if (!IsLong) return this;
            return new TdsType { Id = Id == TEXT ? BIGVARCHR : Id == NTEXT ? NVARCHAR : BIGVARBIN, MaxLen = 0xFFFF, Collation = Collation };
        }

        public void WriteInfo(TdsWriter w)
        {
            w.Byte(Id);
            switch (Id)
            {
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
                    w.Byte(MaxLen); break;
                case DECIMALN: case NUMERICN:
                    w.Byte(MaxLen); w.Byte(Precision); w.Byte(Scale); break;
                case TIMEN: case DATETIME2N: case DATETIMEOFFSETN:
                    w.Byte(Scale); break;
                case BIGVARBIN: case BIGBINARY:
                    w.UShort(MaxLen); break;
                case BIGVARCHR: case BIGCHAR: case NVARCHAR: case NCHAR:
                    w.UShort(MaxLen); w.Bytes(Collation ?? ServerCollation); break;
            }
        }

        /// <summary>SQL type name as the client declared it, e.g. "decimal(18,2)", "varchar(50)".</summary>
        public string Name
        {
            get
            {
                string len = MaxLen == 0xFFFF || IsLong ? "max" : ((IsUnicode ? MaxLen / 2 : MaxLen)).ToString();
                switch (Id)
                {
                    case INTN: return MaxLen == 1 ? "tinyint" : MaxLen == 2 ? "smallint" : MaxLen == 8 ? "bigint" : "int";
                    case BITN: return "bit";
                    case DECIMALN: case NUMERICN: return "decimal(" + Precision + "," + Scale + ")";
                    case FLTN: return MaxLen == 4 ? "real" : "float";
                    case MONEYN: return MaxLen == 4 ? "smallmoney" : "money";
                    case DATETIMN: return MaxLen == 4 ? "smalldatetime" : "datetime";
                    case DATEN: return "date";
                    case TIMEN: return "time(" + Scale + ")";
                    case DATETIME2N: return "datetime2(" + Scale + ")";
                    case DATETIMEOFFSETN: return "datetimeoffset(" + Scale + ")";
                    case GUID: return "uniqueidentifier";
                    case TEXT: return "text";
                    case NTEXT: return "ntext";
                    case IMAGE: return "image";
                    case BIGVARCHR: return "varchar(" + len + ")";
                    case BIGCHAR: return "char(" + len + ")";
                    case NVARCHAR: return "nvarchar(" + len + ")";
                    case NCHAR: return "nchar(" + len + ")";
                    case BIGVARBIN: return "varbinary(" + len + ")";
                    default: return "binary(" + len + ")";
                }
            }
        }

        #endregion

        #region 值

        /// <summary>Reads one value of this type; DBNull.Value for NULL.</summary>
        public object ReadValue(TdsReader r)
        {
            if (IsChar || IsUnicode || IsBinary)
            {
                byte[] data;
                if (IsLong) { int n = r.Int(); data = n < 0 ? null : r.Bytes(n); }
                else if (IsPlp) data = ReadPlp(r);
                else { int n = r.UShort(); data = n == 0xFFFF ? null : r.Bytes(n); }
                if (data == null) return DBNull.Value;
                if (IsBinary) return data;
                return IsUnicode ? Encoding.Unicode.GetString(data) : CodePage(Collation).GetString(data);
            }
            int len = fixedLen ? MaxLen : r.Byte();
            if (len == 0) return DBNull.Value;
            switch (Id)
            {
                case INTN:
                    return len == 1 ? (object)r.Byte() : len == 2 ? (object)(short)r.UShort() : len == 4 ? (object)r.Int() : r.Long();
                case BITN: return r.Byte() != 0;
                case FLTN: return len == 4 ? (object)BitConverter.ToSingle(r.Bytes(4), 0) : BitConverter.ToDouble(r.Bytes(8), 0);
                case MONEYN:
                    if (len == 4) return r.Int() / 10000m;
                    long hi = r.Int(); long lo = r.UInt();
                    return ((hi << 32) | lo) / 10000m;
                case DATETIMN:
                    if (len == 4) { int d = r.UShort(), m = r.UShort(); return Base1900.AddDays(d).AddMinutes(m); }
                    int days = r.Int(); uint ticks = r.UInt();
                    return Base1900.AddDays(days).AddMilliseconds((int)(ticks / 0.3 + 0.5));
                case GUID: return new Guid(r.Bytes(16));
                case DECIMALN: case NUMERICN:
                    {
                        bool positive = r.Byte() == 1;
                        var mag = new byte[17];
                        Buffer.BlockCopy(r.Bytes(len - 1), 0, mag, 0, len - 1);
                        var big = new BigInteger(mag);
                        decimal v = (decimal)big / Pow10(Scale);
                        return positive ? v : -v;
                    }
                case DATEN: return ReadDate(r);
                case TIMEN: return new TimeSpan(ReadTime(r, len));
                case DATETIME2N: { long t = ReadTime(r, len - 3); return ReadDate(r).AddTicks(t); }
                default:
                    {
                        long t = ReadTime(r, len - 5); var d = ReadDate(r).AddTicks(t);
                        return d.AddMinutes((short)r.UShort());
                    }
            }
        }

        static byte[] ReadPlp(TdsReader r)
        {
            if (r.ULong() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = r.Int()) != 0;) ms.Write(r.Bytes(n), 0, n);
            return ms.ToArray();
        }

        static DateTime ReadDate(TdsReader r)
        {
            var b = r.Bytes(3);
            return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16);
        }

        long ReadTime(TdsReader r, int n)
        {
            var b = new byte[8];
            Buffer.BlockCopy(r.Bytes(n), 0, b, 0, n);
            return BitConverter.ToInt64(b, 0) * (long)Pow10(7 - Scale);
        }

        static decimal Pow10(int n) { decimal p = 1; while (n-- > 0) p *= 10; return p; }

        /// <summary>Writes one value of this type (the value converted as SQL Server would on assignment).</summary>
        public void WriteValue(TdsWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (IsChar || IsUnicode || IsBinary)
            {
                if (isNull) { if (IsPlp) w.Long(-1); else w.UShort(0xFFFF); return; }
                byte[] data = IsBinary ? (v as byte[] ?? Encoding.UTF8.GetBytes(Text(v)))
                    : IsUnicode ? Encoding.Unicode.GetBytes(Text(v)) : CodePage(Collation).GetBytes(Text(v));
                if (IsPlp) w.Plp(data);
                else { w.UShort(data.Length); w.Bytes(data); }
                return;
            }
            if (isNull) { w.Byte(0); return; }
            switch (Id)
            {
                case INTN:
                    {
                        long x = v is bool b ? (b ? 1 : 0) : Convert.ToInt64(v);
                        w.Byte(MaxLen);
                        for (int i = 0; i < MaxLen; i++) w.Byte((int)(x >> (8 * i)));
                        break;
                    }
                case BITN: w.Byte(1); w.Byte(Convert.ToBoolean(v) ? 1 : 0); break;
                case FLTN:
                    w.Byte(MaxLen);
                    w.Bytes(MaxLen == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case MONEYN:
                    {
                        long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                        w.Byte(MaxLen);
                        if (MaxLen == 8) w.Int((int)(m >> 32));
                        w.Int((int)m);
                        break;
                    }
                case DATETIMN:
                    {
                        var d = Date(v);
                        if (MaxLen == 4)
                        {
                            w.Byte(4); w.UShort((d.Date - Base1900).Days); w.UShort((int)Math.Round(d.TimeOfDay.TotalMinutes));
                            break;
                        }
                        int ticks = (int)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        w.Byte(8); w.Int((d.Date - Base1900).Days); w.Int(ticks);
                        break;
                    }
                case GUID:
                    w.Byte(16); w.Bytes(v is Guid g ? g.ToByteArray() : Guid.Parse(Text(v)).ToByteArray()); break;
                case DECIMALN: case NUMERICN:
                    {
                        decimal d = Math.Round(Convert.ToDecimal(v), Scale, MidpointRounding.AwayFromZero);
                        int[] bits = decimal.GetBits(d);
                        int sc = (bits[3] >> 16) & 0xFF;
                        var mag = new BigInteger(new byte[] {
                            (byte)bits[0], (byte)(bits[0] >> 8), (byte)(bits[0] >> 16), (byte)(bits[0] >> 24),
                            (byte)bits[1], (byte)(bits[1] >> 8), (byte)(bits[1] >> 16), (byte)(bits[1] >> 24),
                            (byte)bits[2], (byte)(bits[2] >> 8), (byte)(bits[2] >> 16), (byte)(bits[2] >> 24), 0 });
                        mag *= BigInteger.Pow(10, Scale - sc);
                        var bytes = mag.ToByteArray();
                        w.Byte(MaxLen); w.Byte(d < 0 ? 0 : 1);
                        for (int i = 0; i < MaxLen - 1; i++) w.Byte(i < bytes.Length ? bytes[i] : 0);
                        break;
                    }
                case DATEN: w.Byte(3); WriteDate(w, Date(v)); break;
                case TIMEN:
                    {
                        int n = TimeLen(); w.Byte(n);
                        WriteTime(w, v is TimeSpan ts ? ts.Ticks : Date(v).TimeOfDay.Ticks, n);
                        break;
                    }
                default:
                    {
                        int n = TimeLen(); var d = Date(v);
                        w.Byte(n + (Id == DATETIME2N ? 3 : 5));
                        WriteTime(w, d.TimeOfDay.Ticks, n); WriteDate(w, d);
                        if (Id == DATETIMEOFFSETN) w.UShort(0);
                        break;
                    }
            }
        }

        int TimeLen() => Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;

        void WriteTime(TdsWriter w, long ticks, int n)
        {
            long t = ticks / (long)Pow10(7 - Scale);
            for (int i = 0; i < n; i++) w.Byte((int)(t >> (8 * i)));
        }

        static void WriteDate(TdsWriter w, DateTime d)
        {
            int days = (d.Date - DateTime.MinValue).Days;
            w.Byte(days); w.Byte(days >> 8); w.Byte(days >> 16);
        }

        static string Text(object v) => v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
            : v is bool b ? (b ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture);

        static DateTime Date(object v) => v is DateTime d ? d : DateTime.Parse(Text(v), CultureInfo.InvariantCulture);

        /// <summary>Code page of a collation: 936 (GBK) for Chinese_PRC, else that of its locale.</summary>
        public static Encoding CodePage(byte[] collation)
        {
            var c = collation ?? ServerCollation;
            int lcid = c[0] | c[1] << 8 | (c[2] & 0x0F) << 16;
            int cp = 1252;
            if (lcid == 0x0804 || lcid == 0x1004) cp = 936;
            else if (c[4] == 0) try { cp = new CultureInfo(lcid).TextInfo.ANSICodePage; } catch (Exception) { }
            return Encoding.GetEncoding(cp);
        }

        #endregion
    }
}
