// Stand-in for Microsoft SQL Server: SQL Server's built-in functions (dates, strings, conversions),
// registered on each SQLite connection of the T-SQL engine. Not part of the project's own code.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class EngineFunctions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static bool N(object o) => o == null || o is DBNull;
        static string S(object o) => o is double d ? d.ToString("R", Inv) : o is byte[] b ? System.Text.Encoding.UTF8.GetString(b) : Convert.ToString(o, Inv);
        static int I(object o) => (int)Math.Truncate(EngineTypes.Num(o));
        static object D(DateTime? d) => d.HasValue ? (object)d.Value.ToString(EngineTypes.DateFormat, Inv) : DBNull.Value;
        static DateTime Dt(object o) => EngineTypes.Date(o) ?? throw new FormatException("Conversion failed when converting date and/or time from character string.");

        static void F(SqliteConnection c, string name, Func<object[], object> f, bool det = true) => c.CreateFunction(name, f, det);

        public static void Register(SqliteConnection c)
        {
            F(c, "t_getdate", a => D(DateTime.Now), false);
            F(c, "t_getutcdate", a => D(DateTime.UtcNow), false);
            F(c, "t_newid", a => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            F(c, "t_date", a => N(a[0]) ? DBNull.Value : D(Dt(a[0])));
            F(c, "t_dateonly", a => N(a[0]) ? DBNull.Value : D(Dt(a[0]).Date));
            F(c, "t_len", a => N(a[0]) ? DBNull.Value : (object)(long)S(a[0]).TrimEnd(' ').Length);
            F(c, "t_right", a => N(a[0]) || N(a[1]) ? DBNull.Value : (object)Right(S(a[0]), I(a[1])));
            F(c, "t_charindex", a => N(a[0]) || N(a[1]) ? DBNull.Value
                : (object)(long)(S(a[1]).IndexOf(S(a[0]), Math.Max(0, Math.Min(S(a[1]).Length, a.Length > 2 && !N(a[2]) ? I(a[2]) - 1 : 0)), StringComparison.OrdinalIgnoreCase) + 1));
            F(c, "t_replace", a => N(a[0]) || N(a[1]) || N(a[2]) ? DBNull.Value : (object)(S(a[1]).Length == 0 ? S(a[0])
                : Regex.Replace(S(a[0]), Regex.Escape(S(a[1])), S(a[2]).Replace("$", "$$"), RegexOptions.IgnoreCase)));
            F(c, "t_space", a => N(a[0]) ? DBNull.Value : (object)new string(' ', Math.Max(0, I(a[0]))));
            F(c, "t_replicate", a => N(a[0]) || N(a[1]) ? DBNull.Value : (object)string.Concat(Enumerable.Repeat(S(a[0]), Math.Max(0, I(a[1])))));
            F(c, "t_stuff", a => N(a[0]) ? DBNull.Value : (object)Stuff(S(a[0]), I(a[1]), I(a[2]), N(a[3]) ? "" : S(a[3])));
            F(c, "t_str", a => N(a[0]) ? DBNull.Value : (object)EngineTypes.Num(a[0]).ToString("F" + (a.Length > 2 ? I(a[2]) : 0), Inv).PadLeft(a.Length > 1 ? I(a[1]) : 10));
            F(c, "t_floor", a => N(a[0]) ? DBNull.Value : (object)(double)Math.Floor(EngineTypes.Num(a[0])));
            F(c, "t_ceiling", a => N(a[0]) ? DBNull.Value : (object)(double)Math.Ceiling(EngineTypes.Num(a[0])));
            F(c, "t_power", a => N(a[0]) || N(a[1]) ? DBNull.Value : (object)Math.Pow((double)EngineTypes.Num(a[0]), (double)EngineTypes.Num(a[1])));
            F(c, "t_isnumeric", a => !N(a[0]) && decimal.TryParse(S(a[0]).Trim(), NumberStyles.Float, Inv, out _) ? 1L : 0L);
            F(c, "t_isdate", a => !N(a[0]) && a[0] is string && EngineTypes.Date(a[0]) != null ? 1L : 0L);
            F(c, "t_datepart", a => N(a[1]) ? DBNull.Value : (object)(long)DatePart(S(a[0]), Dt(a[1])));
            F(c, "t_datename", a => N(a[1]) ? DBNull.Value : (object)(S(a[0]).StartsWith("m", StringComparison.OrdinalIgnoreCase) && S(a[0]).Length > 1 && S(a[0]).ToLowerInvariant() == "month"
                ? Dt(a[1]).ToString("MMMM", Inv) : S(a[0]).ToLowerInvariant() == "weekday" || S(a[0]).ToLowerInvariant() == "dw" ? Dt(a[1]).DayOfWeek.ToString() : DatePart(S(a[0]), Dt(a[1])).ToString(Inv)));
            F(c, "t_dateadd", a => N(a[1]) || N(a[2]) ? DBNull.Value : D(DateAdd(S(a[0]), I(a[1]), Dt(a[2]))));
            F(c, "t_datediff", a => N(a[1]) || N(a[2]) ? DBNull.Value : (object)DateDiff(S(a[0]), Dt(a[1]), Dt(a[2])));
            F(c, "t_toint", a => N(a[0]) ? DBNull.Value : (object)(long)Math.Truncate(EngineTypes.Num(a[0])));
            F(c, "t_todec", a => N(a[0]) ? DBNull.Value : (object)(double)Math.Round(EngineTypes.Num(a[0]), I(a[1]), MidpointRounding.AwayFromZero));
            F(c, "t_tobit", a => N(a[0]) ? DBNull.Value : (object)((bool)EngineTypes.To(a[0], "bit") ? 1L : 0L));
            F(c, "t_tostr", a => N(a[0]) ? DBNull.Value : (object)Cut(a[0] is double d && I(a[2]) > 0 ? d.ToString("F" + I(a[2]), Inv) : S(a[0]), I(a[1])));
            F(c, "t_fmtdate", a => N(a[0]) ? DBNull.Value : (object)Cut(FormatDate(Dt(a[0]), N(a[1]) ? 0 : I(a[1])), I(a[2])));
            F(c, "t_reverse", a => N(a[0]) ? DBNull.Value : (object)new string(S(a[0]).Reverse().ToArray()));
            F(c, "t_add", a => Add(a[0], a[1]));
            F(c, "t_single", a => I(a[1]) > 1 ? throw new InvalidOperationException("Subquery returned more than 1 value. This is not permitted when the subquery follows =, !=, <, <= , >, >= or when the subquery is used as an expression.") : a[0] ?? DBNull.Value, false);
            c.CreateAggregate<object, object>("t_last", null, (last, v) => v, false);   // the value of the last row
            F(c, "t_rand", a => Random.Shared.NextDouble(), false);
            F(c, "t_div", a => N(a[0]) || N(a[1]) ? DBNull.Value : EngineTypes.Num(a[1]) == 0 ? throw new DivideByZeroException("Divide by zero error encountered.")
                : a[0] is long x && a[1] is long y && I(a[2]) == 1 ? (object)(x / y) : (double)EngineTypes.Num(a[0]) / (double)EngineTypes.Num(a[1]));
        }

        /// <summary>Case-insensitive (ASCII letters, as SQLite's NOCASE) comparison that ignores trailing spaces.</summary>
        public static int CompareCi(string a, string b)
        {
            int la = a.Length, lb = b.Length;
            while (la > 0 && a[la - 1] == ' ') la--;
            while (lb > 0 && b[lb - 1] == ' ') lb--;
            for (int i = 0; i < la && i < lb; i++)
            {
                char x = a[i], y = b[i];
                if (x >= 'A' && x <= 'Z') x = (char)(x + 32);
                if (y >= 'A' && y <= 'Z') y = (char)(y + 32);
                if (x != y) return x - y;
            }
            return la - lb;
        }

        static string Cut(string s, int len) => len > 0 && s.Length > len ? s.Substring(0, len) : s;
        static string Right(string s, int n) => n <= 0 ? "" : n >= s.Length ? s : s.Substring(s.Length - n);
        static object Stuff(string s, int start, int len, string ins)
        {
            if (start < 1 || start > s.Length) return DBNull.Value;
            return s.Substring(0, start - 1) + ins + (start - 1 + len < s.Length ? s.Substring(start - 1 + len) : "");
        }

        /// <summary>"+" when the operand types are known only at run time: numbers add, strings join.</summary>
        static object Add(object a, object b)
        {
            if (N(a) || N(b)) return DBNull.Value;
            bool sa = a is string, sb = b is string;
            if (sa && sb) return (string)a + (string)b;
            if (sa || sb)
            {
                if (!decimal.TryParse(S(sa ? a : b).Trim(), NumberStyles.Float, Inv, out _)) return S(a) + S(b);
            }
            if (a is long la && b is long lb) return la + lb;
            if (!(a is double) && !(b is double) && sa != sb)
            {
                var r = EngineTypes.Num(a) + EngineTypes.Num(b);
                return r == Math.Truncate(r) && Math.Abs(r) < long.MaxValue ? (object)(long)r : (double)r;
            }
            return (double)(EngineTypes.Num(a) + EngineTypes.Num(b));
        }

        static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "yy";
                case "qq": case "q": case "quarter": return "qq";
                case "mm": case "m": case "month": return "mm";
                case "dy": case "y": case "dayofyear": return "dy";
                case "dd": case "d": case "day": return "dd";
                case "wk": case "ww": case "week": return "wk";
                case "dw": case "w": case "weekday": return "dw";
                case "hh": case "hour": return "hh";
                case "mi": case "n": case "minute": return "mi";
                case "ss": case "s": case "second": return "ss";
                case "ms": case "millisecond": return "ms";
            }
            throw new FormatException("'" + p + "' is not a recognized datepart option.");
        }

        static int DatePart(string p, DateTime d)
        {
            switch (Part(p))
            {
                case "yy": return d.Year;
                case "qq": return (d.Month - 1) / 3 + 1;
                case "mm": return d.Month;
                case "dy": return d.DayOfYear;
                case "dd": return d.Day;
                case "wk": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                case "dw": return (int)d.DayOfWeek + 1;
                case "hh": return d.Hour;
                case "mi": return d.Minute;
                case "ss": return d.Second;
                default: return d.Millisecond;
            }
        }

        static DateTime DateAdd(string p, int n, DateTime d)
        {
            switch (Part(p))
            {
                case "yy": return d.AddYears(n);
                case "qq": return d.AddMonths(3 * n);
                case "mm": return d.AddMonths(n);
                case "wk": return d.AddDays(7 * n);
                case "hh": return d.AddHours(n);
                case "mi": return d.AddMinutes(n);
                case "ss": return d.AddSeconds(n);
                case "ms": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        /// <summary>Number of datepart boundaries crossed between a and b, as SQL Server counts them.</summary>
        static long DateDiff(string p, DateTime a, DateTime b)
        {
            switch (Part(p))
            {
                case "yy": return b.Year - a.Year;
                case "qq": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "mm": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "wk": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hh": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "mi": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "ss": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "ms": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

        /// <summary>CONVERT(varchar, date, style).</summary>
        static string FormatDate(DateTime d, int style)
        {
            switch (style)
            {
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 4: return d.ToString("dd.MM.yy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 5: return d.ToString("dd-MM-yy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 106: return d.ToString("dd MMM yyyy", Inv);
                case 8: case 108: return d.ToString("HH:mm:ss", Inv);
                case 10: return d.ToString("MM-dd-yy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 11: return d.ToString("yy/MM/dd", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 12: return d.ToString("yyMMdd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 14: case 114: return d.ToString("HH:mm:ss:fff", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default: return d.ToString("MMM", Inv) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.ToString("yyyy h:mmtt", Inv);
            }
        }
    }
}
