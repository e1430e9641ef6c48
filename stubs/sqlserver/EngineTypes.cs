// Stand-in for Microsoft SQL Server: SQL Server data types and value conversions of the T-SQL engine
// over SQLite. Not part of the project's own code.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>
    /// T-SQL types are written in SQLite column declarations as "varchar_50", "decimal_18_2", "datetime"
    /// (lower case, no parentheses) so that SQLite keeps the affinity and hands the full type back.
    /// </summary>
    static class EngineTypes
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static string Of(DataTypeReference d)
        {
            if (d is SqlDataTypeReference s)
            {
                var name = s.SqlDataTypeOption.ToString().ToLowerInvariant();
                if (s.Parameters.Count == 0) return name;
                return name + "_" + string.Join("_", s.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value));
            }
            var n = ((d as UserDataTypeReference)?.Name ?? (d as XmlDataTypeReference)?.Name)?.BaseIdentifier.Value.ToLowerInvariant() ?? "sql_variant";
            return n == "sysname" ? "nvarchar_128" : n;
        }

        /// <summary>"nvarchar(50)" as a client declares it → "nvarchar_50".</summary>
        public static string Encode(string clientType)
        {
            if (string.IsNullOrEmpty(clientType)) return null;
            return clientType.ToLowerInvariant().Replace(" ", "").Replace("(", "_").Replace(",", "_").Replace(")", "");
        }

        public static string Base(string t)
        {
            if (t == null) return null;
            t = t.ToLowerInvariant();
            int i = t.IndexOf('_');
            return i > 0 && !t.StartsWith("sql_") ? t.Substring(0, i) : t;
        }

        public static int Arg(string t, int index, int dflt)
        {
            var parts = t.Split('_');
            return parts.Length > index + 1 && int.TryParse(parts[index + 1], out var v) ? v : dflt;
        }

        public static bool IsStr(string t) { switch (Base(t)) { case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "xml": case "uniqueidentifier": return true; } return false; }
        public static bool IsDate(string t) { switch (Base(t)) { case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": return true; } return false; }
        public static bool IsInt(string t) { switch (Base(t)) { case "int": case "integer": case "bigint": case "smallint": case "tinyint": case "bit": return true; } return false; }
        public static bool IsNum(string t) { switch (Base(t)) { case "decimal": case "numeric": case "money": case "smallmoney": case "float": case "real": return true; } return IsInt(t); }

        /// <summary>Rank in SQL Server's type precedence (higher wins).</summary>
        public static int Rank(string t)
        {
            switch (Base(t))
            {
                case "datetime": case "smalldatetime": case "date": case "datetime2": return 10;
                case "float": return 9; case "real": return 8;
                case "decimal": case "numeric": return 7; case "money": return 6; case "smallmoney": return 5;
                case "bigint": return 4; case "int": case "integer": return 3; case "smallint": return 2; case "tinyint": return 1; case "bit": return 0;
            }
            return -1;
        }

        /// <summary>The .NET type of a result column of SQL type t.</summary>
        public static Type Clr(string t, out int scale)
        {
            scale = 0;
            switch (Base(t))
            {
                case "int": case "integer": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "decimal": case "numeric": scale = Arg(t, 1, 0); return typeof(decimal);
                case "money": case "smallmoney": scale = 4; return typeof(decimal);
                case "float": case "real": return typeof(double);
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": return typeof(DateTime);
                case "uniqueidentifier": return typeof(Guid);
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return typeof(byte[]);
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "xml": case "time": return typeof(string);
            }
            return null;
        }

        static bool Null(object v) => v == null || v is DBNull;

        /// <summary>Converts a value (SQLite or .NET) to the .NET value of a SQL Server type.</summary>
        public static object To(object v, string t)
        {
            if (Null(v)) return DBNull.Value;
            var clr = Clr(t, out int scale);
            if (clr == null) return v is long l && l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : v;
            try
            {
                if (clr == typeof(string))
                {
                    string s = v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss", Inv) : v is byte[] b ? System.Text.Encoding.UTF8.GetString(b)
                        : v is bool bo ? (bo ? "1" : "0") : v is double db ? db.ToString("R", Inv) : Convert.ToString(v, Inv);
                    int len = Arg(t, 0, -1);
                    return len > 0 && s.Length > len ? s.Substring(0, len) : s;
                }
                if (clr == typeof(DateTime))
                {
                    var d = Date(v) ?? throw new FormatException();
                    return Base(t) == "date" ? d.Date : d;
                }
                if (clr == typeof(Guid)) return v is Guid ? v : v is byte[] gb ? new Guid(gb) : Guid.Parse(v.ToString());
                if (clr == typeof(byte[]))
                {
                    if (v is byte[] || v is string) return v is string bs ? System.Text.Encoding.UTF8.GetBytes(bs) : v;
                    // a number to varbinary: big-endian, as wide as its type (tinyint 1 byte, smallint 2, int 4, bigint 8)
                    long x = Convert.ToInt64(v);
                    int width = v is byte ? 1 : v is short ? 2 : v is int ? 4 : 8;
                    var bytes = new byte[width];
                    for (int i = width - 1; i >= 0; i--, x >>= 8) bytes[i] = (byte)x;
                    return bytes;
                }
                if (clr == typeof(bool))
                {
                    if (v is string bs2) { bs2 = bs2.Trim(); if (bs2.Equals("true", StringComparison.OrdinalIgnoreCase)) return true; if (bs2.Equals("false", StringComparison.OrdinalIgnoreCase)) return false; }
                    return Num(v) != 0;
                }
                if (clr == typeof(double)) return (double)Num(v);
                if (clr == typeof(decimal)) return Math.Round(Num(v), Math.Min(scale, 28), MidpointRounding.AwayFromZero);
                var n = Math.Truncate(Num(v));
                if (clr == typeof(int)) return checked((int)n);
                if (clr == typeof(long)) return checked((long)n);
                if (clr == typeof(short)) return checked((short)n);
                if (clr == typeof(byte)) return checked((byte)n);
            }
            catch (Exception e) when (!(e is EngineException))
            {
                throw new EngineException(245, "Conversion failed when converting the value '" + Convert.ToString(v, Inv) + "' to data type " + Base(t) + ".");
            }
            return v;
        }

        public static decimal Num(object v)
        {
            switch (v)
            {
                case decimal m: return m;
                case double db: return (decimal)db;
                case float f: return (decimal)f;
                case bool b: return b ? 1 : 0;
                case byte[] bin:
                    // varbinary to a number: its bytes read as a big-endian integer, as SQL Server converts them
                    long x = 0;
                    foreach (var by in bin) x = x << 8 | by;
                    return x;
                case DateTime dt: return (decimal)(dt - new DateTime(1900, 1, 1)).TotalDays;
                case string s:
                    if (s.Trim().Length == 0) return 0;
                    if (decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d)) return d;
                    throw new FormatException("Conversion failed when converting the varchar value '" + s + "' to data type int.");
                default: return Convert.ToDecimal(v, Inv);
            }
        }

        /// <summary>Reads a date from stored text or a client's culture-formatted string.</summary>
        public static DateTime? Date(object v)
        {
            if (Null(v)) return null;
            if (v is DateTime d) return d;
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays((double)Num(v));
            var s = v.ToString().Trim();
            if (s.Length == 0) return new DateTime(1900, 1, 1);
            if (DateTime.TryParseExact(s, new[] { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff" },
                Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            try { if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("zh-CN"), DateTimeStyles.AllowWhiteSpaces, out d)) return d; } catch (CultureNotFoundException) { }
            return null;
        }

        /// <summary>A .NET value as SQLite stores it.</summary>
        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case DateTime d: return d.ToString(DateFormat, Inv);
                case bool b: return b ? 1L : 0L;
                case decimal m: return (double)m;
                case float f: return (double)f;
                case Guid g: return g.ToString().ToUpperInvariant();
                case char c: return c.ToString();
                case TimeSpan ts: return ts.ToString();
                case int i: return (long)i;
                case short sh: return (long)sh;
                case byte by: return (long)by;
            }
            return v;
        }

        /// <summary>Fills column types from the values when the SQL type is unknown.</summary>
        public static string FromValues(System.Collections.Generic.List<object[]> rows, int i, string hint)
        {
            string t = null; int scale = 0;
            foreach (var r in rows)
            {
                var v = r[i];
                if (v is long l) t = t == null || t == "int" ? (l >= int.MinValue && l <= int.MaxValue ? "int" : "bigint") : t;
                else if (v is double d)
                {
                    var s = d.ToString("R", Inv); int p = s.IndexOf('.');
                    if (s.Contains("E")) return "float";
                    scale = Math.Max(scale, p < 0 ? 0 : Math.Min(s.Length - p - 1, 10));
                    t = "decimal";
                }
                else if (v is string) return "nvarchar";
                else if (v is byte[]) return "varbinary";
            }
            return t == "decimal" ? "decimal_38_" + scale : t ?? (hint == "INTEGER" ? "int" : "nvarchar");
        }
    }
}
