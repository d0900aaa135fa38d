// Stand-in for SQL Server: the T-SQL built-in functions that SQLite lacks, registered on each SQLite connection.
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// T-SQL functions (GETDATE, DATEADD, YEAR, LEN ...) as SQLite application functions; dates are kept as ISO text.
    /// </summary>
    internal static class Functions
    {
        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
        };

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("getdate", () => Format(DateTime.Now, true), false);
            c.CreateFunction("getutcdate", () => Format(DateTime.UtcNow, true), false);
            c.CreateFunction("year", (object x) => Part(x, d => d.Year), true);
            c.CreateFunction("month", (object x) => Part(x, d => d.Month), true);
            c.CreateFunction("day", (object x) => Part(x, d => d.Day), true);
            c.CreateFunction("datefromparts", (object y, object m, object d) =>
                IsNull(y) || IsNull(m) || IsNull(d) ? null : new DateTime(Convert.ToInt32(y), Convert.ToInt32(m), Convert.ToInt32(d)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), true);
            c.CreateFunction("dateadd", (string part, object n, object x) => DateAdd(part, n, x), true);
            c.CreateFunction("datediff", (string part, object a, object b) => DateDiff(part, a, b), true);
            c.CreateFunction("datepart", (string part, object x) => Part(x, d => DatePart(part, d)), true);
            c.CreateFunction("len", (object x) => IsNull(x) ? (object)null : (long)Text(x).TrimEnd(' ').Length, true);
            // The search here ignores case by ordinal comparison, whatever the collation, and the
            // optional start position of SQL Server's CHARINDEX is not accepted.
            c.CreateFunction("charindex", (object a, object b) => IsNull(a) || IsNull(b) ? (object)null : (long)(Text(b).IndexOf(Text(a), StringComparison.OrdinalIgnoreCase) + 1), true);
            c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("_date", (object x) => IsNull(x) ? null : ParseDate(Text(x)) is DateTime d ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Fail(x), true);
            c.CreateFunction("_datetime", (object x) => IsNull(x) ? null : ParseDate(Text(x)) is DateTime d ? Format(d, false) : Fail(x), true);
            c.CreateFunction("_bit", (object x) => IsNull(x) ? (object)null : x is string s ? (object)(long)Session.BitText(s) : Convert.ToDouble(x, CultureInfo.InvariantCulture) != 0 ? 1L : 0L, true);
            c.CreateFunction("_objname", (object x) => IsNull(x) ? null : ObjectName(Text(x)), true);
            c.CreateFunction("_typename", (string t) => TypeName(t), true);
            c.CreateFunction("_typelen", (string t) => TypeLength(t), true);
        }

        #region helpers
        private static bool IsNull(object x) => x == null || x is DBNull;

        private static string Text(object x) => Convert.ToString(x, CultureInfo.InvariantCulture);

        private static string Fail(object x)
        {
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        /// <summary>Dates are stored as 'yyyy-MM-dd HH:mm:ss', with milliseconds only when there are some.</summary>
        public static string Format(DateTime d, bool millis)
        {
            return d.ToString(millis || d.Millisecond != 0 ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static DateTime? ParseDate(string s)
        {
            s = s.Trim();
            if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return null;
        }

        private static DateTime? AsDate(object x) => IsNull(x) ? null : ParseDate(Text(x));

        private static object Part(object x, Func<DateTime, int> f)
        {
            DateTime? d = AsDate(x);
            return d == null ? null : (object)(long)f(d.Value);
        }

        private static int DatePart(string part, DateTime d)
        {
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return d.Year;
                case "month": case "mm": case "m": return d.Month;
                case "day": case "dd": case "d": return d.Day;
                case "hour": case "hh": return d.Hour;
                case "minute": case "mi": case "n": return d.Minute;
                case "second": case "ss": case "s": return d.Second;
                case "dayofyear": case "dy": case "y": return d.DayOfYear;
                // Weekday always counts Sunday as 1, as SQL Server does only under its default
                // DATEFIRST of 7; quarter and week are not recognized here, though SQL Server
                // accepts them.
                case "weekday": case "dw": return (int)d.DayOfWeek + 1;
            }
            throw new SqlError(155, "'" + part + "' is not a recognized datepart option.");
        }

        private static object DateAdd(string part, object n, object x)
        {
            DateTime? d = AsDate(x);
            if (d == null || IsNull(n)) return null;
            double v = Convert.ToDouble(n, CultureInfo.InvariantCulture);
            int i = (int)v;
            DateTime r;
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": r = d.Value.AddYears(i); break;
                case "month": case "mm": case "m": r = d.Value.AddMonths(i); break;
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": r = d.Value.AddDays(i); break;
                case "week": case "wk": case "ww": r = d.Value.AddDays(7 * i); break;
                case "hour": case "hh": r = d.Value.AddHours(i); break;
                case "minute": case "mi": case "n": r = d.Value.AddMinutes(i); break;
                case "second": case "ss": case "s": r = d.Value.AddSeconds(i); break;
                // Quarter and millisecond raise error 155 here, while SQL Server adds them.
                default: throw new SqlError(155, "'" + part + "' is not a recognized dateadd option.");
            }
            return Format(r, false);
        }

        private static object DateDiff(string part, object a, object b)
        {
            DateTime? x = AsDate(a), y = AsDate(b);
            if (x == null || y == null) return null;
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return (long)(y.Value.Year - x.Value.Year);
                case "month": case "mm": case "m": return (long)((y.Value.Year - x.Value.Year) * 12 + y.Value.Month - x.Value.Month);
                case "day": case "dd": case "d": return (long)(y.Value.Date - x.Value.Date).TotalDays;
                // Hours, minutes and seconds are whole elapsed units rounded down, unlike SQL
                // Server, which counts boundaries crossed: from 10:59 to 11:00 gives 0 hours here
                // and 1 in SQL Server.
                case "hour": case "hh": return (long)Math.Floor((y.Value - x.Value).TotalHours);
                case "minute": case "mi": case "n": return (long)Math.Floor((y.Value - x.Value).TotalMinutes);
                case "second": case "ss": case "s": return (long)Math.Floor((y.Value - x.Value).TotalSeconds);
            }
            throw new SqlError(155, "'" + part + "' is not a recognized datediff option.");
        }

        /// <summary>N'[dbo].[Name]' -> Name.</summary>
        public static string ObjectName(string s)
        {
            string[] parts = s.Split('.');
            return parts[parts.Length - 1].Trim().Trim('[', ']', '"');
        }

        private static string TypeName(string t)
        {
            if (string.IsNullOrEmpty(t)) return null;
            int lp = t.IndexOf('(');
            string name = (lp < 0 ? t : t.Substring(0, lp)).Trim().ToLowerInvariant();
            return name == "integer" ? "int" : name;
        }

        private static object TypeLength(string t)
        {
            if (string.IsNullOrEmpty(t)) return null;
            int lp = t.IndexOf('(');
            string b = TypeName(t);
            if (!(b.Contains("char") || b.Contains("binary"))) return null;
            if (lp < 0) return 1L;
            string a = t.Substring(lp + 1).TrimEnd(')').Trim();
            return long.TryParse(a, out long n) ? (object)n : null;
        }
        #endregion
    }
}
