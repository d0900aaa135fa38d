// Stand-in for SQL Server: TDS type information, column values and RPC parameter values.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServer
{
    /// <summary>SQL types that results are reported with.</summary>
    internal enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, Float, Real, Decimal, DateTime, Date, NVarChar, VarBinary, Guid }

    /// <summary>A result column: its name and SQL type.</summary>
    internal sealed class Column
    {
        public string Name;
        public SqlType Type;
        public byte Precision = 18;
        public byte Scale;
        /// <summary>True when values need the PLP (max) encoding.</summary>
        public bool Max;

        /// <summary>
        /// Maps a declared T-SQL type (as kept in the SQLite schema) to a result type; null when it is not one.
        /// </summary>
        public static Column FromDeclared(string name, string decl)
        {
            if (string.IsNullOrEmpty(decl))
            {
                return null;
            }
            string d = decl.Trim().Trim('[', ']', '"').ToLowerInvariant();
            string baseName = d;
            string args = null;
            int lp = d.IndexOf('(');
            if (lp >= 0)
            {
                baseName = d.Substring(0, lp).Trim().Trim(']', '[');
                args = d.Substring(lp + 1).TrimEnd(')', ' ');
            }
            var c = new Column { Name = name };
            switch (baseName)
            {
                case "int": case "integer": c.Type = SqlType.Int; break;
                case "bigint": c.Type = SqlType.BigInt; break;
                case "smallint": c.Type = SqlType.SmallInt; break;
                case "tinyint": c.Type = SqlType.TinyInt; break;
                case "bit": c.Type = SqlType.Bit; break;
                case "float": c.Type = SqlType.Float; break;
                case "real": c.Type = SqlType.Real; break;
                // money and smallmoney columns are sent as decimal(19,4) and decimal(10,4), not as
                // the money types SQL Server sends.
                case "money": c.Type = SqlType.Decimal; c.Precision = 19; c.Scale = 4; break;
                case "smallmoney": c.Type = SqlType.Decimal; c.Precision = 10; c.Scale = 4; break;
                case "decimal": case "numeric":
                    c.Type = SqlType.Decimal;
                    if (args != null)
                    {
                        string[] ps = args.Split(',');
                        c.Precision = byte.Parse(ps[0].Trim(), CultureInfo.InvariantCulture);
                        c.Scale = ps.Length > 1 ? byte.Parse(ps[1].Trim(), CultureInfo.InvariantCulture) : (byte)0;
                    }
                    break;
                // All four date-time types are sent as datetime, so datetime2 precision finer than
                // 1/300 second and the offset of datetimeoffset are lost, unlike SQL Server, which
                // sends each with its own type.
                case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": c.Type = SqlType.DateTime; break;
                case "date": c.Type = SqlType.Date; break;
                // char, varchar and time columns are all sent as nvarchar, whereas SQL Server
                // sends each with its own type.
                case "nvarchar": case "varchar": case "nchar": case "char": case "sysname": case "time":
                    c.Type = SqlType.NVarChar;
                    c.Max = args != null && (args.Contains("max") || args.StartsWith("-"));
                    break;
                // text, ntext and xml are sent as nvarchar(max) rather than as their own types.
                case "text": case "ntext": case "xml": c.Type = SqlType.NVarChar; c.Max = true; break;
                // timestamp and rowversion carry no length here, so they come out as
                // varbinary(max), while SQL Server sends them as binary(8).
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion":
                    c.Type = SqlType.VarBinary;
                    c.Max = args == null || args.Contains("max") || args.StartsWith("-") || baseName == "image";
                    break;
                case "uniqueidentifier": c.Type = SqlType.Guid; break;
                default: return null;
            }
            return c;
        }
    }

    /// <summary>
    /// Encodes type information and values for the TDS token stream, and decodes RPC parameter values.
    /// </summary>
    internal static class TdsValues
    {
        private static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        #region results
        public static void WriteTypeInfo(Stream s, Column c, byte[] collation)
        {
            switch (c.Type)
            {
                case SqlType.Int: s.WriteByte(0x26); s.WriteByte(4); break;
                case SqlType.BigInt: s.WriteByte(0x26); s.WriteByte(8); break;
                case SqlType.SmallInt: s.WriteByte(0x26); s.WriteByte(2); break;
                case SqlType.TinyInt: s.WriteByte(0x26); s.WriteByte(1); break;
                case SqlType.Bit: s.WriteByte(0x68); s.WriteByte(1); break;
                case SqlType.Float: s.WriteByte(0x6D); s.WriteByte(8); break;
                case SqlType.Real: s.WriteByte(0x6D); s.WriteByte(4); break;
                // Decimal always declares the 17-byte maximum length, whatever the precision; SQL
                // Server declares the length that fits the precision.
                case SqlType.Decimal: s.WriteByte(0x6A); s.WriteByte(17); s.WriteByte(c.Precision); s.WriteByte(c.Scale); break;
                case SqlType.DateTime: s.WriteByte(0x6F); s.WriteByte(8); break;
                case SqlType.Date: s.WriteByte(0x28); break;
                case SqlType.Guid: s.WriteByte(0x24); s.WriteByte(16); break;
                case SqlType.NVarChar:
                    s.WriteByte(0xE7);
                    // A non-max column always declares 8000 bytes, not the declared column length
                    // SQL Server would report.
                    Short(s, c.Max ? 0xFFFF : 8000);
                    s.Write(collation, 0, collation.Length);
                    break;
                case SqlType.VarBinary:
                    s.WriteByte(0xA5);
                    Short(s, c.Max ? 0xFFFF : 8000);
                    break;
            }
        }

        public static void WriteValue(Stream s, Column c, object v)
        {
            try
            {
                v = ToClr(c, v);
            }
            catch (FormatException)
            {
                v = null;
            }
            catch (OverflowException)
            {
                v = null;
            }
            switch (c.Type)
            {
                case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt:
                    if (v == null) { s.WriteByte(0); break; }
                    long l = (long)v;
                    int size = c.Type == SqlType.Int ? 4 : c.Type == SqlType.BigInt ? 8 : c.Type == SqlType.SmallInt ? 2 : 1;
                    s.WriteByte((byte)size);
                    s.Write(BitConverter.GetBytes(l), 0, size);
                    break;
                case SqlType.Bit:
                    if (v == null) { s.WriteByte(0); break; }
                    s.WriteByte(1);
                    s.WriteByte((bool)v ? (byte)1 : (byte)0);
                    break;
                case SqlType.Float:
                    if (v == null) { s.WriteByte(0); break; }
                    s.WriteByte(8);
                    s.Write(BitConverter.GetBytes((double)v), 0, 8);
                    break;
                case SqlType.Real:
                    if (v == null) { s.WriteByte(0); break; }
                    s.WriteByte(4);
                    s.Write(BitConverter.GetBytes((float)(double)v), 0, 4);
                    break;
                case SqlType.Decimal:
                    if (v == null) { s.WriteByte(0); break; }
                    decimal d = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                    System.Numerics.BigInteger big = new System.Numerics.BigInteger(Math.Abs(d) * Pow10(c.Scale));
                    byte[] mag = big.ToByteArray();
                    byte[] sixteen = new byte[16];
                    Buffer.BlockCopy(mag, 0, sixteen, 0, Math.Min(16, mag.Length));
                    s.WriteByte(17);
                    s.WriteByte(d < 0 ? (byte)0 : (byte)1);
                    s.Write(sixteen, 0, 16);
                    break;
                case SqlType.DateTime:
                    if (v == null) { s.WriteByte(0); break; }
                    DateTime dt = (DateTime)v;
                    int days = (int)(dt.Date - Base1900).TotalDays;
                    uint ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    s.WriteByte(8);
                    s.Write(BitConverter.GetBytes(days), 0, 4);
                    s.Write(BitConverter.GetBytes(ticks), 0, 4);
                    break;
                case SqlType.Date:
                    if (v == null) { s.WriteByte(0); break; }
                    int dd = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays;
                    s.WriteByte(3);
                    s.Write(BitConverter.GetBytes(dd), 0, 3);
                    break;
                case SqlType.Guid:
                    if (v == null) { s.WriteByte(0); break; }
                    s.WriteByte(16);
                    s.Write(((Guid)v).ToByteArray(), 0, 16);
                    break;
                case SqlType.NVarChar:
                case SqlType.VarBinary:
                    byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (c.Max)
                    {
                        if (b == null) { s.Write(BitConverter.GetBytes(ulong.MaxValue), 0, 8); break; }
                        s.Write(BitConverter.GetBytes((ulong)b.Length), 0, 8);
                        if (b.Length > 0)
                        {
                            s.Write(BitConverter.GetBytes(b.Length), 0, 4);
                            s.Write(b, 0, b.Length);
                        }
                        s.Write(BitConverter.GetBytes(0), 0, 4);
                    }
                    else
                    {
                        if (b == null) { Short(s, 0xFFFF); break; }
                        Short(s, b.Length);
                        s.Write(b, 0, b.Length);
                    }
                    break;
            }
        }

        private static decimal Pow10(int n)
        {
            decimal r = 1;
            for (int i = 0; i < n; i++)
            {
                r *= 10;
            }
            return r;
        }

        /// <summary>
        /// Converts a stored SQLite value (long, double, string, byte[] or null) to the CLR value of the column's type.
        /// </summary>
        public static object ToClr(Column c, object v)
        {
            if (v == null)
            {
                return null;
            }
            var inv = CultureInfo.InvariantCulture;
            switch (c.Type)
            {
                case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt:
                    if (v is long) return v;
                    if (v is double) return (long)(double)v;
                    if (v is string)
                    {
                        string t = ((string)v).Trim();
                        if (bool.TryParse(t, out bool bb)) return bb ? 1L : 0L;
                        return (long)decimal.Parse(t, NumberStyles.Float, inv);
                    }
                    return null;
                case SqlType.Bit:
                    if (v is long) return (long)v != 0;
                    if (v is double) return (double)v != 0;
                    if (v is string) return Session.BitText((string)v) == 1;
                    return null;
                case SqlType.Float: case SqlType.Real:
                    if (v is long) return (double)(long)v;
                    if (v is double) return v;
                    if (v is string) return double.Parse((string)v, NumberStyles.Float, inv);
                    return null;
                case SqlType.Decimal:
                    if (v is long) return (decimal)(long)v;
                    if (v is double) return (decimal)(double)v;
                    if (v is string) return decimal.Parse((string)v, NumberStyles.Float, inv);
                    return null;
                case SqlType.DateTime: case SqlType.Date:
                    return v is string ? Functions.ParseDate((string)v) : null;
                case SqlType.Guid:
                    return v is string ? Guid.Parse((string)v) : v is byte[] ? new Guid((byte[])v) : null;
                case SqlType.NVarChar:
                    if (v is string) return v;
                    if (v is long) return ((long)v).ToString(inv);
                    if (v is double) return ((double)v).ToString("R", inv);
                    if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
                    return null;
                case SqlType.VarBinary:
                    if (v is byte[]) return v;
                    return Encoding.UTF8.GetBytes(Convert.ToString(v, inv));
            }
            return null;
        }
        #endregion

        #region RPC parameters
        /// <summary>
        /// Reads one parameter's TYPE_INFO and value; returns long, double, decimal, bool, DateTime, string, byte[], Guid or null.
        /// </summary>
        public static object ReadParam(byte[] m, ref int p)
        {
            byte type = m[p++];
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    p++; // max length
                    int len = m[p++];
                    if (len == 0) return null;
                    object r = Fixed(type, m, p, len);
                    p += len;
                    return r;
                }
                case 0x30: p++; return (long)m[p - 1];
                case 0x34: p += 2; return (long)BitConverter.ToInt16(m, p - 2);
                case 0x38: p += 4; return (long)BitConverter.ToInt32(m, p - 4);
                case 0x7F: p += 8; return BitConverter.ToInt64(m, p - 8);
                case 0x32: p++; return m[p - 1] != 0;
                case 0x3E: p += 8; return BitConverter.ToDouble(m, p - 8);
                case 0x3B: p += 4; return (double)BitConverter.ToSingle(m, p - 4);
                case 0x3D: p += 8; return Fixed(0x6F, m, p - 8, 8);
                case 0x6A: case 0x6C:
                {
                    p++;
                    p++; // precision
                    byte scale = m[p++];
                    int len = m[p++];
                    if (len == 0) return null;
                    bool positive = m[p] == 1;
                    byte[] mag = new byte[len + 1];
                    Buffer.BlockCopy(m, p + 1, mag, 0, len - 1);
                    p += len;
                    decimal d = (decimal)new System.Numerics.BigInteger(mag) / Pow10(scale);
                    return positive ? d : -d;
                }
                case 0x28:
                {
                    int len = m[p++];
                    if (len == 0) return null;
                    int days = m[p] | (m[p + 1] << 8) | (m[p + 2] << 16);
                    p += 3;
                    return DateTime.MinValue.AddDays(days);
                }
                case 0x29: case 0x2A: case 0x2B:
                {
                    byte scale = m[p++];
                    int len = m[p++];
                    if (len == 0) return null;
                    int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long t = 0;
                    for (int i = timeLen - 1; i >= 0; i--) t = (t << 8) | m[p + i];
                    long ticks = t;
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    DateTime result = new DateTime(ticks);
                    if (type != 0x29)
                    {
                        int days = m[p + timeLen] | (m[p + timeLen + 1] << 8) | (m[p + timeLen + 2] << 16);
                        result = DateTime.MinValue.AddDays(days).AddTicks(ticks);
                        if (type == 0x2B)
                        {
                            // The result is a plain DateTime shifted by the offset, and the offset
                            // itself is dropped, whereas SQL Server keeps a datetimeoffset value
                            // with its offset.
                            short offset = BitConverter.ToInt16(m, p + timeLen + 3);
                            result = result.AddMinutes(offset);
                        }
                    }
                    p += len;
                    return result;
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = BitConverter.ToUInt16(m, p);
                    p += 2;
                    bool text = type == 0xE7 || type == 0xEF || type == 0xA7 || type == 0xAF;
                    if (text) p += 5;
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        data = ReadPlp(m, ref p);
                    }
                    else
                    {
                        int len = BitConverter.ToUInt16(m, p);
                        p += 2;
                        if (len == 0xFFFF) return null;
                        data = new byte[len];
                        Buffer.BlockCopy(m, p, data, 0, len);
                        p += len;
                    }
                    if (data == null) return null;
                    if (!text) return data;
                    // Single-byte text is always decoded as Latin-1, ignoring the collation
                    // skipped above, whereas SQL Server uses the code page of the collation sent
                    // with the parameter.
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                }
                case 0x23: case 0x63: case 0x22:
                {
                    p += 4;
                    if (type != 0x22) p += 5;
                    int len = BitConverter.ToInt32(m, p);
                    p += 4;
                    if (len == -1) return null;
                    byte[] data = new byte[len];
                    Buffer.BlockCopy(m, p, data, 0, len);
                    p += len;
                    return type == 0x63 ? Encoding.Unicode.GetString(data) : type == 0x23 ? Encoding.Latin1.GetString(data) : data;
                }
                case 0xF1:
                {
                    // Only the form without schema information is read; a schema-bound xml
                    // parameter, which SQL Server accepts, is misread here.
                    p++; // no schema
                    byte[] data = ReadPlp(m, ref p);
                    return data == null ? null : Encoding.Unicode.GetString(data);
                }
            }
            // Types not listed, such as table-valued parameters and sql_variant, end here; Rpc
            // turns this into error 8016, whereas SQL Server accepts such parameters.
            throw new NotSupportedException("type 0x" + type.ToString("X2"));
        }

        private static byte[] ReadPlp(byte[] m, ref int p)
        {
            ulong total = BitConverter.ToUInt64(m, p);
            p += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(m, p);
                p += 4;
                if (chunk == 0) break;
                ms.Write(m, p, chunk);
                p += chunk;
            }
            return ms.ToArray();
        }

        private static object Fixed(byte type, byte[] m, int p, int len)
        {
            switch (type)
            {
                case 0x26:
                    return len == 1 ? (long)m[p] : len == 2 ? (long)BitConverter.ToInt16(m, p) : len == 4 ? (long)BitConverter.ToInt32(m, p) : BitConverter.ToInt64(m, p);
                case 0x68: return m[p] != 0;
                case 0x6D: return len == 4 ? (double)BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p);
                case 0x6E:
                    long money = len == 4 ? BitConverter.ToInt32(m, p) : ((long)BitConverter.ToInt32(m, p) << 32) | BitConverter.ToUInt32(m, p + 4);
                    return money / 10000m;
                case 0x6F:
                    if (len == 4)
                    {
                        return Base1900.AddDays(BitConverter.ToUInt16(m, p)).AddMinutes(BitConverter.ToUInt16(m, p + 2));
                    }
                    return Base1900.AddDays(BitConverter.ToInt32(m, p)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, p + 4) / 0.3));
                case 0x24:
                    byte[] g = new byte[16];
                    Buffer.BlockCopy(m, p, g, 0, 16);
                    return new Guid(g);
            }
            return null;
        }

        private static void Short(Stream s, int v)
        {
            s.WriteByte((byte)v);
            s.WriteByte((byte)(v >> 8));
        }
        #endregion
    }
}
