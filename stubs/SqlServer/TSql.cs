// Stand-in for SQL Server: reads T-SQL batches and rewrites each statement into SQL that SQLite runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Turns T-SQL text into SQLite SQL in three stages. Tokenize splits the text into Tok values,
    /// with quoted names and strings unescaped. Parse groups the tokens into statements, nesting IF
    /// and BEGIN…END as IfStmt and BlockStmt. Rewrite or CreateTable then rework one statement's
    /// tokens and print them with Emit. During rewriting, IRewriteContext supplies column kinds and
    /// parameter values to choose between '+' as addition and '||', and it is told which catalogue
    /// views a statement reads. Rewrite runs its passes in a fixed order: qualifiers first, then
    /// functions and operators, then TOP, aliases, bit literals and ORDER BY on the rewritten list.
    /// Syntax problems surface as SqlError with SQL Server's error numbers 102 and 156.
    /// </summary>
    internal enum TK { Word, Quoted, Str, Num, Blob, Var, Op, LP, RP, Comma, Semi, Dot }

    /// <summary>One T-SQL token; for quoted names and strings the text is the unescaped value.</summary>
    internal sealed class Tok
    {
        public TK K;
        public string T;
        public Tok(TK k, string t) { K = k; T = t; }
        public bool Is(string word) => K == TK.Word && string.Equals(T, word, StringComparison.OrdinalIgnoreCase);
        public bool IsName => K == TK.Word || K == TK.Quoted;
        public override string ToString() => TSql.Emit(new List<Tok> { this });
    }

    #region statements
    internal abstract class Stmt { }
    internal sealed class SimpleStmt : Stmt { public List<Tok> T; }
    internal sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then; public Stmt Else; }
    internal sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    #endregion

    /// <summary>What the rewriter asks of the session: column kinds, parameters and databases.</summary>
    internal interface IRewriteContext
    {
        /// <summary>"bit", "text", "num" or null for a column name found in the current database's tables.</summary>
        string ColumnKind(string column);
        /// <summary>The value of a parameter, or null.</summary>
        object Param(string name);
        /// <summary>The schema name under which another database is reachable, or null for the current one / master.</summary>
        string DatabaseSchema(string database);
        /// <summary>Notes that a catalogue view is read by the statement.</summary>
        void UsesCatalog(string view);
    }

    /// <summary>
    /// Tokenizer, batch parser and T-SQL to SQLite rewriter.
    /// </summary>
    internal static class TSql
    {
        #region tokens
        public static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2;
                    continue;
                }
                // Double quotes always delimit names here. SQL Server does this only while
                // QUOTED_IDENTIFIER is ON; with it OFF, SQL Server reads double-quoted text as a
                // string.
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == close)
                        {
                            if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TK.Quoted, sb.ToString()));
                    continue;
                }
                // The N prefix is dropped, so N'x' and 'x' give the same token, whereas SQL Server
                // types the first as nvarchar and the second as varchar.
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
                {
                    i++;
                    c = '\'';
                }
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == '\'')
                        {
                            if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TK.Str, sb.ToString()));
                    continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int st = i + 2;
                    i = st;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(TK.Blob, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (i < n && s[i] == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
                    if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    r.Add(new Tok(TK.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    i++;
                    if (c == '@' && i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Tok(c == '@' ? TK.Var : TK.Word, s.Substring(st, i - st)));
                    continue;
                }
                switch (c)
                {
                    case '(': r.Add(new Tok(TK.LP, "(")); i++; continue;
                    case ')': r.Add(new Tok(TK.RP, ")")); i++; continue;
                    case ',': r.Add(new Tok(TK.Comma, ",")); i++; continue;
                    case ';': r.Add(new Tok(TK.Semi, ";")); i++; continue;
                    case '.': r.Add(new Tok(TK.Dot, ".")); i++; continue;
                }
                if (i + 1 < n)
                {
                    string two = s.Substring(i, 2);
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||")
                    {
                        r.Add(new Tok(TK.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                        i += 2;
                        continue;
                    }
                }
                r.Add(new Tok(TK.Op, c.ToString()));
                i++;
            }
            return r;
        }

        public static string Emit(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                Tok k = t[i];
                if (i > 0 && k.K != TK.Dot && t[i - 1].K != TK.Dot)
                {
                    sb.Append(' ');
                }
                switch (k.K)
                {
                    case TK.Quoted: sb.Append(k.T.Contains(']') ? "\"" + k.T.Replace("\"", "\"\"") + "\"" : "[" + k.T + "]"); break;
                    case TK.Str: sb.Append('\'').Append(k.T.Replace("'", "''")).Append('\''); break;
                    case TK.Blob: sb.Append("X'").Append(k.T.Length % 2 == 1 ? "0" + k.T : k.T).Append('\''); break;
                    default: sb.Append(k.T); break;
                }
            }
            return sb.ToString();
        }

        private static Tok W(string t) => new Tok(TK.Word, t);
        private static Tok LP() => new Tok(TK.LP, "(");
        private static Tok RP() => new Tok(TK.RP, ")");

        /// <summary>Index of the parenthesis that closes the one at <paramref name="open"/>.</summary>
        public static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].K == TK.LP) d++;
                else if (t[i].K == TK.RP && --d == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax near '('.");
        }

        /// <summary>The comma-separated parts of t[from..to) at depth 0.</summary>
        public static List<List<Tok>> Split(List<Tok> t, int from, int to)
        {
            var r = new List<List<Tok>> { new List<Tok>() };
            int d = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].K == TK.LP) d++;
                if (t[i].K == TK.RP) d--;
                if (d == 0 && t[i].K == TK.Comma) { r.Add(new List<Tok>()); continue; }
                r[r.Count - 1].Add(t[i]);
            }
            return r;
        }
        #endregion

        #region batch parser
        private static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "IF", "BEGIN", "END", "ELSE", "USE", "BACKUP",
            "RESTORE", "TRUNCATE", "EXEC", "EXECUTE", "COMMIT", "ROLLBACK", "SET", "DECLARE", "PRINT", "WHILE", "RETURN",
        };

        public static List<Stmt> Parse(List<Tok> t)
        {
            var list = new List<Stmt>();
            int i = 0;
            while (i < t.Count)
            {
                if (t[i].K == TK.Semi) { i++; continue; }
                if (t[i].Is("END") || t[i].Is("ELSE"))
                {
                    throw new SqlError(156, "Incorrect syntax near the keyword '" + t[i].T + "'.");
                }
                list.Add(ParseOne(t, ref i));
            }
            return list;
        }

        private static Stmt ParseOne(List<Tok> t, ref int i)
        {
            while (i < t.Count && t[i].K == TK.Semi) i++;
            if (i >= t.Count)
            {
                throw new SqlError(102, "Incorrect syntax near the end of the batch.");
            }
            if (t[i].Is("IF"))
            {
                i++;
                var s = new IfStmt { Cond = Read(t, ref i, true) };
                s.Then = ParseOne(t, ref i);
                int j = i;
                while (j < t.Count && t[j].K == TK.Semi) j++;
                if (j < t.Count && t[j].Is("ELSE"))
                {
                    i = j + 1;
                    s.Else = ParseOne(t, ref i);
                }
                return s;
            }
            if (t[i].Is("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION"))))
            {
                i++;
                var b = new BlockStmt();
                while (true)
                {
                    while (i < t.Count && t[i].K == TK.Semi) i++;
                    if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near the end of the batch: BEGIN without END.");
                    if (t[i].Is("END")) { i++; break; }
                    b.Body.Add(ParseOne(t, ref i));
                }
                return b;
            }
            return new SimpleStmt { T = Read(t, ref i, false) };
        }

        /// <summary>Reads one statement (or an IF condition) up to the next statement start at depth 0.</summary>
        private static List<Tok> Read(List<Tok> t, ref int i, bool cond)
        {
            var r = new List<Tok>();
            int depth = 0, caseDepth = 0;
            bool values = false;
            string first = cond ? "IF" : t[i].T.ToUpperInvariant();
            while (i < t.Count)
            {
                Tok k = t[i];
                if (depth == 0 && caseDepth == 0 && (r.Count > 0 || cond))
                {
                    if (k.K == TK.Semi) break;
                    if (k.K == TK.Word && Starters.Contains(k.T) && IsStart(t, i, first, values, r)) break;
                }
                if (k.K == TK.LP) depth++;
                else if (k.K == TK.RP) depth--;
                else if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) caseDepth--;
                else if (k.Is("VALUES")) values = true;
                r.Add(k);
                i++;
            }
            if (r.Count == 0)
            {
                throw new SqlError(102, "Incorrect syntax near '" + (i < t.Count ? t[i].T : "") + "'.");
            }
            return r;
        }

        private static bool IsStart(List<Tok> t, int i, string first, bool values, List<Tok> sofar)
        {
            string w = t[i].T.ToUpperInvariant();
            Tok prev = sofar.Count > 0 ? sofar[sofar.Count - 1] : null;
            Tok next = i + 1 < t.Count ? t[i + 1] : null;
            string[] objects = { "TABLE", "DATABASE", "VIEW", "INDEX", "PROCEDURE", "PROC", "FUNCTION", "LOGIN", "TRIGGER", "USER", "SCHEMA" };
            switch (w)
            {
                case "SELECT":
                    if (first == "INSERT" && !values) return false;
                    if (first == "WITH" && prev != null && prev.K == TK.RP) return false;
                    if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS"))) return false;
                    return true;
                case "SET":
                    return first != "UPDATE" && first != "ALTER";
                case "ROLLBACK":
                    return prev == null || !prev.Is("WITH");
                case "ALTER":
                case "DROP":
                    return next != null && objects.Any(o => next.Is(o));
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                    return prev == null || !(prev.Is("ON") || prev.Is("FOR") || prev.Is("AFTER") || prev.Is("OF") || prev.K == TK.Comma);
                case "EXEC":
                case "EXECUTE":
                    return first != "INSERT";
            }
            return true;
        }
        #endregion

        #region rewriting
        /// <summary>
        /// Rewrites one DML / SELECT statement (or an expression) for SQLite. <paramref name="types"/> receives the
        /// SQL type of result columns whose type SQLite does not declare (CAST / CONVERT aliases).
        /// </summary>
        public static string Rewrite(List<Tok> src, IRewriteContext ctx, Dictionary<string, string> types)
        {
            List<Tok> t = Qualifiers(src, ctx);
            if (t.Count > 1 && t[0].Is("TRUNCATE") && t[1].Is("TABLE"))
            {
                t = new List<Tok> { W("DELETE"), W("FROM") }.Concat(t.Skip(2)).ToList();
            }
            if (t.Count > 1 && t[0].Is("INSERT") && !t[1].Is("INTO"))
            {
                t.Insert(1, W("INTO"));
            }
            t = Rw(t, 0, t.Count, ctx, types);
            Top(t);
            SelectAliases(t);
            BitLiterals(t, ctx);
            OrderBy(t);
            return Emit(t);
        }

        /// <summary>Drops dbo. and database qualifiers and maps catalogue views to the stand-in's own views.</summary>
        public static List<Tok> Qualifiers(List<Tok> t, IRewriteContext ctx)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].IsName || (i > 0 && t[i - 1].K == TK.Dot))
                {
                    r.Add(t[i]);
                    continue;
                }
                var parts = new List<Tok> { t[i] };
                int j = i + 1;
                while (j < t.Count && t[j].K == TK.Dot)
                {
                    if (j + 1 < t.Count && (t[j + 1].IsName || t[j + 1].T == "*")) { parts.Add(t[j + 1]); j += 2; }
                    else if (j + 1 < t.Count && t[j + 1].K == TK.Dot) { parts.Add(null); j++; }
                    else break;
                }
                bool call = j < t.Count && t[j].K == TK.LP;
                string schema = null;
                if (parts.Count == 3 && parts[1] != null && parts[0].T.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                {
                    parts.RemoveAt(0);
                }
                else if (parts.Count >= 3 && (parts[1] == null || parts[1].T.Equals("dbo", StringComparison.OrdinalIgnoreCase) || parts[1].T.Equals("sys", StringComparison.OrdinalIgnoreCase)))
                {
                    schema = parts[1]?.T.Equals("sys", StringComparison.OrdinalIgnoreCase) == true ? "sys" : null;
                    string db = parts[0].T;
                    parts.RemoveRange(0, 2);
                    if (schema != null) parts.Insert(0, W("sys"));
                    string alias = ctx.DatabaseSchema(db);
                    if (alias != null) parts.Insert(0, W(alias));
                }
                else if (parts.Count >= 2 && parts[0].T.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                {
                    parts.RemoveAt(0);
                }
                string view = null;
                if (parts.Count == 2 && !call)
                {
                    view = CatalogView(parts[0].T + "." + parts[1].T);
                }
                else if (parts.Count == 1 && !call)
                {
                    view = CatalogView(parts[0].T);
                }
                if (view != null)
                {
                    ctx.UsesCatalog(view);
                    parts = new List<Tok> { W(view) };
                }
                for (int p = 0; p < parts.Count; p++)
                {
                    if (p > 0) r.Add(new Tok(TK.Dot, "."));
                    r.Add(parts[p]);
                }
                i = j - 1;
            }
            return r;
        }

        private static string CatalogView(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "information_schema.columns": return "_is_columns";
                case "information_schema.tables": return "_is_tables";
                case "sys.objects": case "sys.all_objects": return "_sys_objects";
                case "sys.tables": return "_sys_tables";
                case "sys.columns": return "_sys_columns";
                case "sys.databases": return "_sys_databases";
                case "sysdatabases": case "sys.sysdatabases": return "_sysdatabases";
                case "sysobjects": case "sys.sysobjects": return "_sysobjects";
                case "syslogins": case "sys.syslogins": case "sys.sql_logins": case "sys.server_principals": return "_syslogins";
            }
            return null;
        }

        private static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "FROM", "WHERE", "AND", "OR", "THEN", "ELSE", "END", "WHEN", "ORDER", "GROUP", "IS", "IN", "NOT", "BETWEEN", "LIKE",
            "UNION", "HAVING", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "ASC", "DESC", "COLLATE", "INTO", "OUTER", "CROSS", "FULL",
        };

        private static readonly HashSet<string> Boundaries = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "ON", "WHEN", "THEN", "ELSE", "END", "SET", "VALUES", "BY", "HAVING", "NOT", "IN",
            "LIKE", "BETWEEN", "IS", "CASE", "AS", "RETURN",
        };

        /// <summary>Rewrites functions, string '+' and variables of t[from..to).</summary>
        private static List<Tok> Rw(List<Tok> src, int from, int to, IRewriteContext ctx, Dictionary<string, string> types)
        {
            var o = new List<Tok>();
            bool concat = false;
            for (int i = from; i < to; i++)
            {
                Tok t = src[i];
                if (t.IsName && i + 1 < to && src[i + 1].K == TK.LP && (i == from || src[i - 1].K != TK.Dot))
                {
                    int close = Close(src, i + 1);
                    var args = Split(src, i + 2, close);
                    List<Tok> A(int k) => Rw(args[k], 0, args[k].Count, ctx, types);
                    string f = t.T.ToUpperInvariant();
                    string castType = null;
                    switch (f)
                    {
                        case "ISNULL":
                            // IFNULL returns whichever argument it picks unchanged. SQL Server's
                            // ISNULL converts the replacement to the type of the first argument,
                            // so ISNULL over a varchar(2) column with 'abc' gives 'ab' there.
                            o.Add(W("IFNULL")); o.Add(LP()); o.AddRange(A(0)); o.Add(new Tok(TK.Comma, ",")); o.AddRange(A(1)); o.Add(RP());
                            break;
                        case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                            castType = f == "DATEADD" ? "datetime" : null;
                            o.Add(W(f)); o.Add(LP()); o.Add(new Tok(TK.Str, args[0].Count > 0 ? args[0][0].T : ""));
                            for (int k = 1; k < args.Count; k++) { o.Add(new Tok(TK.Comma, ",")); o.AddRange(A(k)); }
                            o.Add(RP());
                            break;
                        case "CAST":
                        {
                            int asAt = args[0].FindLastIndex(x => x.Is("AS"));
                            if (asAt < 0) throw new SqlError(102, "Incorrect syntax near 'CAST'.");
                            var expr = Rw(args[0], 0, asAt, ctx, types);
                            castType = Emit(args[0].Skip(asAt + 1).ToList()).Replace(" ", "");
                            o.AddRange(Cast(expr, castType));
                            break;
                        }
                        case "CONVERT":
                            castType = Emit(args[0]).Replace(" ", "");
                            // A third CONVERT argument, the style, is never read, so date and
                            // number formatting styles have no effect here, unlike in SQL Server.
                            o.AddRange(Cast(A(1), castType));
                            break;
                        case "FN_GETSTRING":
                            o.AddRange(Tokenize("(SELECT [String] FROM [String] WHERE [StringID] ="));
                            o.Add(LP()); o.AddRange(A(0)); o.Add(RP()); o.Add(W("AND")); o.Add(W("LanguageID")); o.Add(new Tok(TK.Op, "="));
                            o.Add(LP()); o.AddRange(A(1)); o.Add(RP()); o.Add(RP());
                            break;
                        case "OBJECT_ID":
                            ctx.UsesCatalog("_sys_objects");
                            o.AddRange(Tokenize("(SELECT object_id FROM _sys_objects WHERE name = _objname("));
                            o.AddRange(A(0)); o.Add(RP()); o.Add(RP());
                            break;
                        case "SCOPE_IDENTITY":
                            // last_insert_rowid() gives 0 when the connection has inserted
                            // nothing, where SQL Server's SCOPE_IDENTITY gives NULL.
                            o.AddRange(Tokenize("last_insert_rowid()"));
                            break;
                        default:
                            castType = f == "DATEFROMPARTS" ? "date" : f == "GETDATE" ? "datetime" : null;
                            o.Add(t); o.Add(LP());
                            o.AddRange(Rw(src, i + 2, close, ctx, types));
                            o.Add(RP());
                            break;
                    }
                    if (castType != null && types != null && i > from && (src[i - 1].Is("SELECT") || src[i - 1].Is("DISTINCT") || src[i - 1].K == TK.Comma))
                    {
                        int a = close + 1;
                        if (a < to && src[a].Is("AS")) a++;
                        if (a < to && src[a].IsName && !NotAlias.Contains(src[a].T) && (src[a].K == TK.Quoted || !src[a].Is("FROM")))
                        {
                            types[src[a].T] = castType;
                        }
                    }
                    i = close;
                    continue;
                }
                if (t.K == TK.Var && (t.T.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)))
                {
                    // @@IDENTITY becomes the same last_insert_rowid() as SCOPE_IDENTITY. In SQL
                    // Server, @@IDENTITY also reports rows inserted by triggers, while SQLite
                    // restores the outer value once a trigger ends.
                    o.AddRange(Tokenize("last_insert_rowid()"));
                    continue;
                }
                // The choice between || and + is guessed from neighbouring tokens and column
                // kinds, not from SQL Server's data type precedence. Where neither side is
                // recognised as text, '+' stays arithmetic. SQLite then adds two strings as
                // numbers (non-numeric text counts as 0), where SQL Server would join them.
                if (t.K == TK.Op && t.T == "+" && o.Count > 0 && (concat || IsText(o, ctx) || IsTextAhead(src, i + 1, to, ctx)) && !IsNumber(o[o.Count - 1], ctx) && !(i + 1 < to && IsNumber(src[i + 1], ctx)))
                {
                    o.Add(new Tok(TK.Op, "||"));
                    concat = true;
                    continue;
                }
                if (t.K == TK.Comma || t.K == TK.Op && t.T != "+" || t.K == TK.Word && Boundaries.Contains(t.T))
                {
                    concat = false;
                }
                o.Add(t);
            }
            return o;
        }

        /// <summary>A CAST / CONVERT to a T-SQL type, as SQLite computes it.</summary>
        private static List<Tok> Cast(List<Tok> expr, string type)
        {
            string b = type.ToLowerInvariant();
            int lp = b.IndexOf('(');
            string baseName = (lp < 0 ? b : b.Substring(0, lp)).Trim('[', ']');
            var r = new List<Tok>();
            string fn = null, target = null;
            switch (baseName)
            {
                case "date": fn = "_date"; break;
                case "datetime": case "datetime2": case "smalldatetime": fn = "_datetime"; break;
                case "bit": fn = "_bit"; break;
                // Text that is not a number becomes 0 under SQLite's CAST AS INTEGER or AS REAL,
                // where SQL Server raises a conversion error.
                case "int": case "bigint": case "smallint": case "tinyint": case "integer": target = "INTEGER"; break;
                // decimal, numeric and money are computed as floating-point REAL, not as SQL
                // Server's exact decimals. Only decimal and numeric with a precision are then
                // rounded to their scale, so money keeps more than four decimals.
                case "float": case "real": case "decimal": case "numeric": case "money": target = "REAL"; break;
                // Any other type, char and varchar included, becomes TEXT and its length is
                // ignored. CAST('abcdef' AS varchar(3)) therefore keeps all six characters, where
                // SQL Server returns 'abc'.
                default: target = "TEXT"; break;
            }
            if (fn != null)
            {
                r.Add(W(fn)); r.Add(LP()); r.AddRange(expr); r.Add(RP());
                return r;
            }
            r.Add(W("CAST")); r.Add(LP()); r.AddRange(expr); r.Add(W("AS")); r.Add(W(target)); r.Add(RP());
            if ((baseName == "decimal" || baseName == "numeric") && lp > 0)
            {
                string[] ps = b.Substring(lp + 1).TrimEnd(')').Split(',');
                var round = new List<Tok> { W("round"), LP() };
                round.AddRange(r);
                round.Add(new Tok(TK.Comma, ","));
                round.Add(new Tok(TK.Num, ps.Length > 1 ? ps[1] : "0"));
                round.Add(RP());
                return round;
            }
            return r;
        }

        private static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "IFNULL", "COALESCE", "substr", "SUBSTRING", "UPPER", "LOWER", "LTRIM", "RTRIM", "TRIM", "REPLACE", "LEFT", "RIGHT",
        };

        /// <summary>A number, or a numeric column: '+' with it adds, as SQL Server converts the string to a number.</summary>
        private static bool IsNumber(Tok t, IRewriteContext ctx)
        {
            return t.K == TK.Num || (t.IsName && ctx.ColumnKind(t.T) == "num");
        }

        /// <summary>Whether the operand that ends the output so far is a string.</summary>
        private static bool IsText(List<Tok> o, IRewriteContext ctx)
        {
            Tok last = o[o.Count - 1];
            if (last.K == TK.Str) return true;
            if (last.K == TK.Var) return ctx.Param(last.T) is string;
            if (last.IsName) return ctx.ColumnKind(last.T) == "text";
            if (last.K != TK.RP) return false;
            int d = 0, open = -1;
            for (int k = o.Count - 1; k >= 0; k--)
            {
                if (o[k].K == TK.RP) d++;
                if (o[k].K == TK.LP && --d == 0) { open = k; break; }
            }
            if (open < 0) return false;
            var inner = o.GetRange(open + 1, o.Count - open - 2);
            if (open > 0 && o[open - 1].Is("CAST")) return inner.Count > 0 && inner[inner.Count - 1].Is("TEXT");
            if (inner.Any(x => x.K == TK.Op && x.T == "||")) return true;
            if (inner.Count > 1 && inner[0].Is("SELECT") && inner[1].IsName) return ctx.ColumnKind(inner[1].T) == "text";
            if (open > 0 && TextFunctions.Contains(o[open - 1].T)) return inner.Any(x => x.K == TK.Str) || (inner.Count > 0 && inner[0].IsName && ctx.ColumnKind(inner[0].T) == "text");
            return false;
        }

        /// <summary>Whether the operand that starts at src[i] is a string.</summary>
        private static bool IsTextAhead(List<Tok> src, int i, int to, IRewriteContext ctx)
        {
            if (i >= to) return false;
            Tok t = src[i];
            if (t.K == TK.Str) return true;
            if (t.K == TK.Var) return ctx.Param(t.T) is string;
            if (t.IsName && i + 1 < to && src[i + 1].K == TK.LP)
            {
                int close = Close(src, i + 1);
                if (t.Is("CAST") || t.Is("CONVERT"))
                {
                    string all = Emit(src.GetRange(i, close - i + 1)).ToLowerInvariant();
                    return all.Contains("char") || all.Contains("text");
                }
                return TextFunctions.Contains(t.T) && src.Skip(i + 2).Take(close - i - 2).Any(x => x.K == TK.Str);
            }
            if (t.IsName)
            {
                while (i + 2 < to && src[i + 1].K == TK.Dot && src[i + 2].IsName) i += 2;
                return ctx.ColumnKind(src[i].T) == "text";
            }
            return false;
        }

        /// <summary>SELECT [DISTINCT] TOP n / TOP (n) becomes a LIMIT at the end of that SELECT.</summary>
        private static void Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int j = i + 1;
                if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j++;
                if (j >= t.Count || !t[j].Is("TOP")) continue;
                List<Tok> n;
                int end;
                if (t[j + 1].K == TK.LP)
                {
                    int c = Close(t, j + 1);
                    n = t.GetRange(j + 1, c - j);
                    end = c + 1;
                }
                else
                {
                    n = new List<Tok> { t[j + 1] };
                    end = j + 2;
                }
                t.RemoveRange(j, end - j);
                int d = 0, k = j;
                for (; k < t.Count; k++)
                {
                    if (t[k].K == TK.LP) d++;
                    if (t[k].K == TK.RP && --d < 0) break;
                }
                t.Insert(k, W("LIMIT"));
                t.InsertRange(k + 1, n);
            }
        }

        /// <summary>T-SQL's "alias = expression" in a select list becomes "expression AS alias".</summary>
        private static void SelectAliases(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int d = 0, start = i + 1;
                for (int k = i + 1; k <= t.Count; k++)
                {
                    bool end = k == t.Count || (d == 0 && (t[k].Is("FROM") || t[k].K == TK.RP || t[k].Is("INTO") || t[k].Is("WHERE") || t[k].Is("UNION")));
                    if (k < t.Count && !end)
                    {
                        if (t[k].K == TK.LP) d++;
                        if (t[k].K == TK.RP) d--;
                    }
                    if (end || (d == 0 && t[k].K == TK.Comma))
                    {
                        if (k - start > 2 && t[start].IsName && t[start + 1].K == TK.Op && t[start + 1].T == "=")
                        {
                            Tok alias = t[start];
                            var expr = t.GetRange(start + 2, k - start - 2);
                            t.RemoveRange(start, k - start);
                            expr.Add(W("AS"));
                            expr.Add(alias);
                            t.InsertRange(start, expr);
                            k = start + expr.Count;
                        }
                        start = k + 1;
                        if (end) break;
                    }
                }
            }
        }

        /// <summary>'True' / 'False' compared with a bit column become 1 / 0, as SQL Server converts them.</summary>
        private static void BitLiterals(List<Tok> t, IRewriteContext ctx)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].K != TK.Str) continue;
                string v = t[i].T.Trim().ToLowerInvariant();
                if (v != "true" && v != "false") continue;
                bool cmp(int at) => at >= 0 && at < t.Count && t[at].K == TK.Op && (t[at].T == "=" || t[at].T == "<>" || t[at].T == "!=");
                bool bit(int at) => at >= 0 && at < t.Count && t[at].IsName && ctx.ColumnKind(t[at].T) == "bit";
                if ((cmp(i - 1) && bit(i - 2)) || (cmp(i + 1) && bit(i + 2)))
                {
                    t[i] = new Tok(TK.Num, v == "true" ? "1" : "0");
                }
            }
        }

        /// <summary>
        /// An ORDER BY name that SQL Server binds to a qualified select-list column (ORDER BY Id with RM.Id selected)
        /// gets that qualifier, since SQLite would find it ambiguous across a join.
        /// </summary>
        private static void OrderBy(List<Tok> t)
        {
            if (t.Count == 0 || !t[0].Is("SELECT")) return;
            int d = 0, from = -1, order = -1;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].K == TK.LP) d++;
                if (t[i].K == TK.RP) d--;
                if (d == 0 && from < 0 && t[i].Is("FROM")) from = i;
                if (d == 0 && t[i].Is("ORDER") && i + 1 < t.Count && t[i + 1].Is("BY")) order = i + 2;
            }
            if (from < 0 || order < 0) return;
            var qualified = new Dictionary<string, Tok>(StringComparer.OrdinalIgnoreCase);
            var bare = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var item in Split(t, 1, from))
            {
                if (item.Count == 3 && item[0].IsName && item[1].K == TK.Dot && item[2].IsName) qualified[item[2].T] = item[0];
                else if (item.Count == 1 && item[0].IsName) bare.Add(item[0].T);
            }
            for (int i = order; i < t.Count; i++)
            {
                bool start = i == order || t[i - 1].K == TK.Comma;
                bool single = i + 1 >= t.Count || t[i + 1].K == TK.Comma || t[i + 1].Is("ASC") || t[i + 1].Is("DESC");
                if (start && single && t[i].IsName && !bare.Contains(t[i].T) && qualified.TryGetValue(t[i].T, out Tok q))
                {
                    t.Insert(i, q);
                    t.Insert(i + 1, new Tok(TK.Dot, "."));
                    i += 2;
                }
            }
        }
        #endregion

        #region DDL
        /// <summary>
        /// CREATE TABLE with SQL Server types and options, as SQLite takes it; the declared T-SQL types are kept
        /// (max lengths as -1) so results report them. Text columns compare case-insensitively, as SQL Server's default collation does.
        /// </summary>
        public static string CreateTable(List<Tok> t, IRewriteContext ctx)
        {
            t = Qualifiers(t, ctx);
            int open = t.FindIndex(x => x.K == TK.LP);
            if (open < 0) throw new SqlError(102, "Incorrect syntax near 'TABLE'.");
            int close = Close(t, open);
            var items = Split(t, open + 1, close).Where(x => x.Count > 0).ToList();
            string identity = null;
            var cols = new List<string>();
            var constraints = new List<List<Tok>>();
            foreach (var it in items)
            {
                string head = it[0].K == TK.Word ? it[0].T.ToUpperInvariant() : "";
                if (head == "CONSTRAINT" || head == "PRIMARY" || head == "UNIQUE" || head == "FOREIGN" || head == "CHECK")
                {
                    constraints.Add(Options(it, 0, ctx, out _));
                    continue;
                }
                cols.Add(ColumnDef(it, ctx, out bool isIdentity));
                if (isIdentity) identity = it[0].T;
            }
            if (identity != null)
            {
                // SQLite numbers rows itself only in an INTEGER PRIMARY KEY column.
                int c = items.FindIndex(x => x[0].IsName && x[0].T == identity);
                var it = items[c];
                int from = it.FindIndex(1, x => x.Is("IDENTITY"));
                var opts = Options(it, from, ctx, out _).Where(x => !x.Is("NOT") && !x.Is("NULL") && !x.Is("PRIMARY") && !x.Is("KEY")).ToList();
                int ci = cols.FindIndex(x => x.StartsWith("[" + identity + "] "));
                cols[ci] = "[" + identity + "] INTEGER PRIMARY KEY AUTOINCREMENT " + Emit(opts);
                foreach (var k in constraints)
                {
                    int pk = k.FindIndex(x => x.Is("PRIMARY"));
                    if (pk < 0) continue;
                    int lp = k.FindIndex(pk, x => x.K == TK.LP);
                    var names = k.Skip(lp + 1).Where(x => x.IsName && !x.Is("ASC") && !x.Is("DESC")).ToList();
                    if (names.Count == 1 && names[0].T.Equals(identity, StringComparison.OrdinalIgnoreCase))
                    {
                        k.Clear();
                    }
                    else
                    {
                        k.RemoveAt(pk + 1);
                        k[pk] = W("UNIQUE");
                    }
                }
            }
            var body = cols.Concat(constraints.Where(k => k.Count > 0).Select(Emit));
            return "CREATE TABLE " + Emit(t.GetRange(2, open - 2)) + " (" + string.Join(", ", body) + ")";
        }

        /// <summary>One column definition: name, declared type (kept), options without the SQL Server-only ones.</summary>
        public static string ColumnDef(List<Tok> it, IRewriteContext ctx, out bool identity)
        {
            int k = 1;
            string type = "";
            if (k < it.Count && it[k].IsName && !it[k].Is("NOT") && !it[k].Is("NULL"))
            {
                type = it[k].T;
                k++;
                if (k < it.Count && it[k].K == TK.LP)
                {
                    int c = Close(it, k);
                    string args = string.Join(",", Split(it, k + 1, c).Select(a => Emit(a).Trim()));
                    type += "(" + (args.Equals("max", StringComparison.OrdinalIgnoreCase) ? "-1" : args) + ")";
                    k = c + 1;
                }
            }
            var opts = Options(it, k, ctx, out identity);
            var col = Column.FromDeclared("", type);
            string def = "[" + it[0].T + "] " + (type.Length > 0 ? type : "") + (opts.Count > 0 ? " " + Emit(opts) : "");
            if (col != null && col.Type == SqlType.NVarChar)
            {
                // SQLite's NOCASE folds only ASCII letters, so 'É' and 'é' still differ here,
                // whereas SQL Server's default case-insensitive collations fold other letters too.
                def += " COLLATE NOCASE";
            }
            return def;
        }

        private static List<Tok> Options(List<Tok> it, int k, IRewriteContext ctx, out bool identity)
        {
            identity = false;
            var r = new List<Tok>();
            for (; k < it.Count; k++)
            {
                Tok t = it[k];
                if (t.Is("IDENTITY"))
                {
                    identity = true;
                    // The IDENTITY seed and increment are skipped. IDENTITY(100,5) therefore still
                    // numbers rows 1, 2, 3 through AUTOINCREMENT, where SQL Server would give 100,
                    // 105, 110.
                    if (k + 1 < it.Count && it[k + 1].K == TK.LP) k = Close(it, k + 1);
                    continue;
                }
                if (t.Is("CLUSTERED") || t.Is("NONCLUSTERED") || t.Is("ROWGUIDCOL") || t.Is("SPARSE")) continue;
                // An explicit COLLATE and its name are dropped, so a case-sensitive collation
                // declared on a column has no effect; the column compares as ColumnDef decides.
                if (t.Is("COLLATE")) { k++; continue; }
                if (t.Is("ON") && k + 1 < it.Count && (it[k + 1].Is("PRIMARY") || it[k + 1].K == TK.Quoted)) { k++; continue; }
                if (t.Is("TEXTIMAGE_ON")) { k++; continue; }
                if (t.Is("WITH") && k + 1 < it.Count && it[k + 1].K == TK.LP) { k = Close(it, k + 1); continue; }
                if (t.Is("DEFAULT"))
                {
                    r.Add(t);
                    int e = k + 1;
                    var expr = new List<Tok>();
                    if (e < it.Count && it[e].K == TK.LP) { int c = Close(it, e); expr = it.GetRange(e, c - e + 1); k = c; }
                    else if (e < it.Count) { expr.Add(it[e]); k = e; }
                    string s = Emit(expr).ToLowerInvariant();
                    if (s.Contains("getdate") || s.Contains("current_timestamp"))
                    {
                        // GETDATE and CURRENT_TIMESTAMP defaults become local time to whole
                        // seconds, where SQL Server's datetime also keeps fractions of a second.
                        r.AddRange(Tokenize("(strftime('%Y-%m-%d %H:%M:%S','now','localtime'))"));
                    }
                    else
                    {
                        r.Add(LP()); r.AddRange(Rw(expr, 0, expr.Count, ctx, null)); r.Add(RP());
                    }
                    continue;
                }
                r.Add(t);
            }
            return r;
        }
        #endregion
    }

    /// <summary>An error reported to the client as an SQL Server error.</summary>
    internal sealed class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
