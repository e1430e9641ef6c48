// Stand-in for Microsoft SQL Server: turns T-SQL statements (ScriptDom syntax trees) into SQLite SQL,
// with T-SQL variables as SQLite parameters and SQL Server types followed through expressions.
// Not part of the project's own code.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>A translated query: SQL text and, per select item, its name, SQL type and assigned variable.</summary>
    sealed class QueryOut
    {
        public string Sql;
        public readonly List<string> Names = new List<string>();   // "*" for a star item
        public readonly List<string> Types = new List<string>();
        public readonly List<string> Assign = new List<string>();  // variable of SELECT @v = ..., else null
    }

    sealed class Translator
    {
        sealed class Source { public string Alias, Table; public Dictionary<string, string> Cols; public List<KeyValuePair<string, string>> List; }

        readonly EngineSession S;
        readonly Frame F;
        public readonly HashSet<string> Params;
        Dictionary<string, KeyValuePair<string, string>> subst;   // parameters of an inline function → (SQL, type)
        readonly List<List<Source>> scopes = new List<List<Source>>();
        readonly Dictionary<string, QueryOut> ctes = new Dictionary<string, QueryOut>(StringComparer.OrdinalIgnoreCase);

        public Translator(EngineSession s, Frame f, HashSet<string> prms = null)
        {
            S = s; F = f; Params = prms ?? new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }

        static EngineException NotSupported(TSqlFragment f) => new EngineException(102, "The stand-in does not support " + f.GetType().Name + " here.");

        public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        /// <summary>Table name without server, database and schema; sys/INFORMATION_SCHEMA views mapped to the engine's.</summary>
        public static string TableName(SchemaObjectName n)
        {
            var sch = n.SchemaIdentifier?.Value;
            if (sch != null && (sch.Equals("sys", StringComparison.OrdinalIgnoreCase) || sch.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)))
                return sch.ToLowerInvariant() + "_" + n.BaseIdentifier.Value.ToLowerInvariant();
            return n.BaseIdentifier.Value;
        }

        #region scopes
        void Push() => scopes.Add(new List<Source>());
        void Pop() => scopes.RemoveAt(scopes.Count - 1);
        void AddSource(string alias, string table, List<KeyValuePair<string, string>> list)
        {
            Dictionary<string, string> cols = null;
            if (list != null)
            {
                cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var c in list) if (c.Key != "*" && c.Key != "" && !cols.ContainsKey(c.Key)) cols[c.Key] = c.Value;
            }
            scopes[scopes.Count - 1].Add(new Source { Alias = alias, Table = table, Cols = cols, List = list });
        }

        /// <summary>Names and types of the columns a star stands for, or null when they are not known in order.</summary>
        List<KeyValuePair<string, string>> Expand(MultiPartIdentifier qualifier)
        {
            var q = qualifier?.Identifiers.Last().Value;
            var r = new List<KeyValuePair<string, string>>();
            foreach (var s in scopes[scopes.Count - 1])
            {
                if (q != null && !Eq(q, s.Alias ?? s.Table) && !Eq(q, s.Table)) continue;
                var cols = s.List ?? (s.Table != null ? S.Columns(s.Table)?.ToList() : null);
                if (cols == null || cols.Any(c => c.Key == "*")) return null;
                r.AddRange(cols);
            }
            return r.Count > 0 ? r : null;
        }

        string ColType(MultiPartIdentifier id)
        {
            var ids = id.Identifiers;
            string col = ids[ids.Count - 1].Value, q = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
            for (int i = scopes.Count - 1; i >= 0; i--)
                foreach (var s in scopes[i])
                {
                    if (q != null && !Eq(q, s.Alias ?? s.Table) && !Eq(q, s.Table)) continue;
                    var cols = s.Cols ?? (s.Table != null ? S.Columns(s.Table) : null);
                    if (cols != null && cols.TryGetValue(col, out var t)) return t;
                }
            return null;
        }

        static bool Eq(string a, string b) => a != null && b != null && a.Equals(b, StringComparison.OrdinalIgnoreCase);
        #endregion

        #region expressions
        string Var(string name)
        {
            if (subst != null && subst.TryGetValue(name, out var s)) return "(" + s.Key + ")";
            if (!F.Vars.ContainsKey(name)) throw new EngineException(137, "Must declare the scalar variable \"" + name + "\".");
            Params.Add(name.ToLowerInvariant());
            return name.ToLowerInvariant();
        }

        string Special(string name) { Params.Add("@" + name); return "@" + name; }

        static string Part(ScalarExpression e) =>
            e is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers.Last().Value : e is Literal s ? s.Value : "dd";

        public string Expr(ScalarExpression e)
        {
            switch (e)
            {
                case null: return "NULL";
                case ColumnReferenceExpression c:
                    if (c.ColumnType == ColumnType.Wildcard) return "*";
                    if (c.MultiPartIdentifier == null) throw NotSupported(c);
                    var ids = c.MultiPartIdentifier.Identifiers;
                    return ids.Count == 1 ? Q(ids[0].Value) : Q(ids[ids.Count - 2].Value) + "." + Q(ids[ids.Count - 1].Value);
                case IntegerLiteral i: return i.Value;
                case NumericLiteral n: return n.Value;
                case RealLiteral r: return r.Value;
                case MoneyLiteral m: return m.Value.TrimStart('$');
                case StringLiteral s: return Lit(s.Value);
                case NullLiteral _: return "NULL";
                case BinaryLiteral b: return "X'" + (b.Value.Length > 2 ? b.Value.Substring(2) : "") + "'";
                case VariableReference v: return Var(v.Name);
                case GlobalVariableExpression g: return Global(g.Name);
                case ParenthesisExpression p: return "(" + Expr(p.Expression) + ")";
                case UnaryExpression u:
                    return (u.UnaryExpressionType == UnaryExpressionType.Negative ? "-" : u.UnaryExpressionType == UnaryExpressionType.BitwiseNot ? "~" : "") + Expr(u.Expression);
                case BinaryExpression b: return Binary(b);
                case FunctionCall f: return Func(f);
                case LeftFunctionCall l: return "substr(" + Expr(l.Parameters[0]) + ", 1, " + Expr(l.Parameters[1]) + ")";
                case RightFunctionCall r: return "t_right(" + Expr(r.Parameters[0]) + ", " + Expr(r.Parameters[1]) + ")";
                case CastCall cc: return Convert(EngineTypes.Of(cc.DataType), cc.Parameter, null);
                case ConvertCall cv: return Convert(EngineTypes.Of(cv.DataType), cv.Parameter, cv.Style);
                case TryCastCall tc: return Convert(EngineTypes.Of(tc.DataType), tc.Parameter, null);
                case TryConvertCall tv: return Convert(EngineTypes.Of(tv.DataType), tv.Parameter, tv.Style);
                case SearchedCaseExpression sc:
                    return "CASE" + string.Concat(sc.WhenClauses.Select(w => " WHEN " + Bool(w.WhenExpression) + " THEN " + Expr(w.ThenExpression)))
                        + (sc.ElseExpression != null ? " ELSE " + Expr(sc.ElseExpression) : "") + " END";
                case SimpleCaseExpression sc:
                    return "CASE " + Expr(sc.InputExpression) + string.Concat(sc.WhenClauses.Select(w => " WHEN " + Expr(w.WhenExpression) + " THEN " + Expr(w.ThenExpression)))
                        + (sc.ElseExpression != null ? " ELSE " + Expr(sc.ElseExpression) : "") + " END";
                case CoalesceExpression co: return "coalesce(" + string.Join(", ", co.Expressions.Select(Expr)) + ")";
                case NullIfExpression ni: return "nullif(" + Expr(ni.FirstExpression) + ", " + Expr(ni.SecondExpression) + ")";
                case IIfCall ii: return "CASE WHEN " + Bool(ii.Predicate) + " THEN " + Expr(ii.ThenExpression) + " ELSE " + Expr(ii.ElseExpression) + " END";
                case ScalarSubquery sq:
                    {
                        // a value, from at most one row (error 512 otherwise, where SQLite would take the first)
                        var sql = Query(sq.QueryExpression).Sql;
                        return "t_single((" + sql + "), (SELECT count(*) FROM (" + sql + ")))";
                    }
                case ParameterlessCall pc:
                    return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "t_getdate()" : "'dbo'";
                case DefaultLiteral _: return "NULL";
            }
            throw NotSupported(e);
        }

        string Global(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "@@identity": return Special("__identity");
                case "@@rowcount": return Special("__rowcount");
                case "@@trancount": return Special("__trancount");
                case "@@error": return Special("__error");
                case "@@fetch_status": return "0";
                case "@@spid": return "51";
                case "@@servername": return "'LOCALHOST'";
                case "@@version": return "'Microsoft SQL Server (SQLite stand-in)'";
            }
            throw new EngineException(137, "Must declare the scalar variable \"" + name + "\".");
        }

        string Binary(BinaryExpression b)
        {
            string l = Expr(b.FirstExpression), r = Expr(b.SecondExpression);
            string lt = Type(b.FirstExpression), rt = Type(b.SecondExpression);
            switch (b.BinaryExpressionType)
            {
                case BinaryExpressionType.Add:
                    if (EngineTypes.IsStr(lt) || EngineTypes.IsStr(rt))
                    {
                        if (EngineTypes.IsNum(lt) || EngineTypes.IsNum(rt)) return "t_add(" + l + ", " + r + ")";
                        return "(" + l + " || " + r + ")";
                    }
                    if (EngineTypes.IsDate(lt)) return "t_dateadd('dd', " + r + ", " + l + ")";
                    if (EngineTypes.IsDate(rt)) return "t_dateadd('dd', " + l + ", " + r + ")";
                    if (EngineTypes.IsNum(lt) && EngineTypes.IsNum(rt)) return "(" + l + " + " + r + ")";
                    return "t_add(" + l + ", " + r + ")";
                case BinaryExpressionType.Subtract:
                    if (EngineTypes.IsDate(lt) && !EngineTypes.IsDate(rt)) return "t_dateadd('dd', -(" + r + "), " + l + ")";
                    return "(" + l + " - " + r + ")";
                case BinaryExpressionType.Multiply: return "(" + l + " * " + r + ")";
                case BinaryExpressionType.Divide:
                    return "t_div(" + l + ", " + r + ", " + (EngineTypes.IsInt(lt) && EngineTypes.IsInt(rt) ? 1 : 0) + ")";
                case BinaryExpressionType.Modulo: return "(" + l + " % " + r + ")";
                case BinaryExpressionType.BitwiseAnd: return "(" + l + " & " + r + ")";
                case BinaryExpressionType.BitwiseOr: return "(" + l + " | " + r + ")";
                default: return "((" + l + " | " + r + ") - (" + l + " & " + r + "))";
            }
        }

        string Convert(string type, ScalarExpression arg, ScalarExpression style)
        {
            string x = Expr(arg), st = Type(arg);
            if (EngineTypes.IsStr(type) && EngineTypes.Base(type) != "uniqueidentifier")
            {
                int len = EngineTypes.Arg(type, 0, 30);
                if (type.EndsWith("_max") || EngineTypes.Base(type).EndsWith("text")) len = -1;
                if (EngineTypes.IsDate(st)) return "t_fmtdate(" + x + ", " + (style != null ? Expr(style) : "NULL") + ", " + len + ")";
                EngineTypes.Clr(st, out int scale);
                return "t_tostr(" + x + ", " + len + ", " + scale + ")";
            }
            if (EngineTypes.IsDate(type)) return (EngineTypes.Base(type) == "date" ? "t_dateonly(" : "t_date(") + x + ")";
            switch (EngineTypes.Base(type))
            {
                case "bit": return "t_tobit(" + x + ")";
                case "int": case "bigint": case "smallint": case "tinyint": return "t_toint(" + x + ")";
                case "decimal": case "numeric": case "money": case "smallmoney":
                    EngineTypes.Clr(type, out int sc);
                    return "t_todec(" + x + ", " + sc + ")";
                case "float": case "real": return "CAST(" + x + " AS REAL)";
            }
            return x;
        }

        string Func(FunctionCall f)
        {
            var name = f.FunctionName.Value.ToLowerInvariant();
            var a = f.Parameters;
            string A(int i) => Expr(a[i]);
            string All() => string.Join(", ", a.Select(Expr));
            if (f.CallTarget != null && !(f.CallTarget is MultiPartIdentifierCallTarget)) throw NotSupported(f);
            switch (name)
            {
                case "getdate": case "sysdatetime": case "current_timestamp": return "t_getdate()";
                case "getutcdate": case "sysutcdatetime": return "t_getutcdate()";
                case "isnull": return "ifnull(" + A(0) + ", " + A(1) + ")";
                case "len": return "t_len(" + A(0) + ")";
                case "datalength": return "length(CAST(" + A(0) + " AS BLOB))";
                case "substring": return "substr(" + All() + ")";
                case "charindex": return "t_charindex(" + All() + ")";
                case "replace": return "t_replace(" + All() + ")";
                case "left": return "substr(" + A(0) + ", 1, " + A(1) + ")";
                case "right": return "t_right(" + A(0) + ", " + A(1) + ")";
                case "newid": return "t_newid()";
                case "year": return "t_datepart('yy', " + A(0) + ")";
                case "month": return "t_datepart('mm', " + A(0) + ")";
                case "day": return "t_datepart('dd', " + A(0) + ")";
                case "datepart": return "t_datepart('" + Part(a[0]) + "', " + A(1) + ")";
                case "datename": return "t_datename('" + Part(a[0]) + "', " + A(1) + ")";
                case "dateadd": return "t_dateadd('" + Part(a[0]) + "', " + A(1) + ", " + A(2) + ")";
                case "datediff": return "t_datediff('" + Part(a[0]) + "', " + A(1) + ", " + A(2) + ")";
                case "str": return "t_str(" + All() + ")";
                case "floor": return "t_floor(" + A(0) + ")";
                case "ceiling": return "t_ceiling(" + A(0) + ")";
                case "power": return "t_power(" + All() + ")";
                case "space": return "t_space(" + A(0) + ")";
                case "replicate": return "t_replicate(" + All() + ")";
                case "stuff": return "t_stuff(" + All() + ")";
                case "isnumeric": return "t_isnumeric(" + A(0) + ")";
                case "rand": return "t_rand()";
                case "isdate": return "t_isdate(" + A(0) + ")";
                case "reverse": return "t_reverse(" + A(0) + ")";
                case "concat": return "(" + string.Join(" || ", a.Select(x => "ifnull(" + Expr(x) + ", '')")) + ")";
                case "ascii": case "unicode": return "unicode(" + A(0) + ")";
                case "nchar": return "char(" + A(0) + ")";
                case "scope_identity": case "ident_current": return Special("__identity");
                case "error_message": return Special("__errmsg");
                case "error_number": return Special("__errnum");
                case "error_severity": return "16";
                case "error_state": return "1";
                case "error_line": return "1";
                case "error_procedure": return "NULL";
                case "db_name": return Lit(S.Database);
                case "db_id": return a.Count == 0 ? "1" : a[0] is StringLiteral dn ? (S.DatabaseId(dn.Value) is int di ? di.ToString() : "NULL") : throw NotSupported(f);
                case "objectproperty":
                    var prop = a[1] is StringLiteral ps ? ps.Value.ToLowerInvariant() : "";
                    var xt = prop == "isprocedure" ? "'P'" : prop == "isusertable" ? "'U'" : prop == "isview" ? "'V'" : prop == "istablefunction" ? "'IF','TF'" : prop == "isscalarfunction" ? "'FN'" : "''";
                    return "(CASE WHEN " + A(0) + " IN (SELECT id FROM sysobjects WHERE xtype IN (" + xt + ")) THEN 1 ELSE 0 END)";
                case "user_name": case "suser_sname": case "suser_name": case "system_user": case "current_user": return "'dbo'";
                case "host_name": case "app_name": return "'localhost'";
                case "object_id":
                    return S.ObjectId(a[0] is StringLiteral s0 ? s0.Value : System.Convert.ToString(S.Eval(a[0], F)), a.Count > 1 && a[1] is StringLiteral s1 ? s1.Value : null) is int id ? id.ToString() : "NULL";
                case "count_big": name = "count"; break;
                case "count": case "sum": case "avg": case "max": case "min": case "row_number": case "rank": case "dense_rank": case "ntile":
                case "abs": case "round": case "upper": case "lower": case "ltrim": case "rtrim": case "trim": case "coalesce": case "nullif":
                case "sign": case "sqrt": case "exp": case "log": case "char": case "lag": case "lead": case "first_value": case "last_value":
                    break;
                default:
                    if (S.ScalarFunction(name) != null) return "t_udf(" + Lit(name) + (a.Count > 0 ? ", " + All() : "") + ")";
                    throw new EngineException(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.");
            }
            var sql = name + "(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + All() + ")";
            if (f.OverClause != null)
            {
                var o = f.OverClause;
                var parts = new List<string>();
                if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(Expr)));
                if (o.OrderByClause != null) parts.Add(OrderBy(o.OrderByClause).Trim());
                sql += " OVER (" + string.Join(" ", parts) + ")";
            }
            return sql;
        }
        #endregion

        #region types
        /// <summary>The SQL Server type of an expression, or null when it is only known from the values.</summary>
        public string Type(ScalarExpression e)
        {
            switch (e)
            {
                case ColumnReferenceExpression c: return c.MultiPartIdentifier == null ? null : ColType(c.MultiPartIdentifier);
                case IntegerLiteral i: return long.TryParse(i.Value, out var l) && (l > int.MaxValue || l < int.MinValue) ? "bigint" : "int";
                case NumericLiteral n: return "decimal_38_" + (n.Value.Contains(".") ? n.Value.Length - n.Value.IndexOf('.') - 1 : 0);
                case RealLiteral _: return "float";
                case MoneyLiteral _: return "money";
                case StringLiteral _: return "varchar";
                case BinaryLiteral _: return "varbinary";
                case VariableReference v:
                    if (subst != null && subst.TryGetValue(v.Name, out var s)) return s.Value;
                    return F.Vars.TryGetValue(v.Name, out var vr) ? vr.Type : null;
                case GlobalVariableExpression g:
                    return g.Name.Equals("@@identity", StringComparison.OrdinalIgnoreCase) ? "decimal_38_0" : g.Name.StartsWith("@@vers", StringComparison.OrdinalIgnoreCase) || g.Name.StartsWith("@@serv", StringComparison.OrdinalIgnoreCase) ? "nvarchar" : "int";
                case ParenthesisExpression p: return Type(p.Expression);
                case UnaryExpression u: return Type(u.Expression);
                case BinaryExpression b:
                    string lt = Type(b.FirstExpression), rt = Type(b.SecondExpression);
                    if (b.BinaryExpressionType == BinaryExpressionType.Add && (EngineTypes.IsStr(lt) || EngineTypes.IsStr(rt)))
                        return EngineTypes.IsNum(lt) ? lt : EngineTypes.IsNum(rt) ? rt : "varchar";
                    if (lt == null || rt == null) return lt ?? rt;
                    if (EngineTypes.Rank(lt) == EngineTypes.Rank(rt) && EngineTypes.Base(lt) == "decimal")
                        return "decimal_38_" + Math.Max(EngineTypes.Arg(lt, 1, 0), EngineTypes.Arg(rt, 1, 0));
                    return EngineTypes.Rank(lt) >= EngineTypes.Rank(rt) ? lt : rt;
                case FunctionCall f: return FuncType(f);
                case LeftFunctionCall _: case RightFunctionCall _: return "varchar";
                case CastCall cc: return EngineTypes.Of(cc.DataType);
                case ConvertCall cv: return EngineTypes.Of(cv.DataType);
                case TryCastCall tc: return EngineTypes.Of(tc.DataType);
                case TryConvertCall tv: return EngineTypes.Of(tv.DataType);
                case SearchedCaseExpression sc: return First(sc.WhenClauses.Select(w => w.ThenExpression).Concat(new[] { sc.ElseExpression }));
                case SimpleCaseExpression sc: return First(sc.WhenClauses.Select(w => w.ThenExpression).Concat(new[] { sc.ElseExpression }));
                case CoalesceExpression co: return First(co.Expressions);
                case NullIfExpression ni: return Type(ni.FirstExpression);
                case IIfCall ii: return First(new[] { ii.ThenExpression, ii.ElseExpression });
                case ScalarSubquery sq: var qo = Query(sq.QueryExpression); return qo.Types.Count > 0 ? qo.Types[0] : null;
                case ParameterlessCall pc: return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "datetime" : "nvarchar";
            }
            return null;
        }

        string First(IEnumerable<ScalarExpression> es)
        {
            foreach (var e in es) if (e != null && !(e is NullLiteral)) { var t = Type(e); if (t != null) return t; }
            return null;
        }

        string FuncType(FunctionCall f)
        {
            var a = f.Parameters;
            switch (f.FunctionName.Value.ToLowerInvariant())
            {
                case "len": case "charindex": case "datediff": case "datepart": case "year": case "month": case "day": case "count":
                case "isnumeric": case "isdate": case "object_id": case "db_id":
                case "ascii": case "unicode": case "error_number": case "error_severity": case "error_state": case "error_line": case "datalength": case "objectproperty":
                    return "int";
                case "count_big": case "row_number": case "rank": case "dense_rank": case "ntile": return "bigint";
                case "getdate": case "sysdatetime": case "getutcdate": case "sysutcdatetime": case "current_timestamp": case "dateadd": return "datetime";
                case "newid": return "uniqueidentifier";
                case "scope_identity": case "ident_current": return "decimal_38_0";
                case "power": case "sqrt": case "exp": case "log": case "rand": return "float";
                case "isnull": case "coalesce": return First(a);
                case "max": case "min": case "abs": case "round": case "floor": case "ceiling": case "sign": case "lag": case "lead": case "first_value": case "last_value":
                case "nullif":
                    return a.Count > 0 ? Type(a[0]) : null;
                case "sum":
                case "avg":
                    var t = a.Count > 0 ? Type(a[0]) : null;
                    switch (EngineTypes.Base(t))
                    {
                        case "int": case "integer": case "smallint": case "tinyint": case "bit": return "int";
                        case "decimal": case "numeric":
                            return "decimal_38_" + (f.FunctionName.Value.Equals("avg", StringComparison.OrdinalIgnoreCase) ? Math.Max(6, EngineTypes.Arg(t, 1, 0)) : EngineTypes.Arg(t, 1, 0));
                    }
                    return t;
                case "substring": case "left": case "right": case "upper": case "lower": case "ltrim": case "rtrim": case "trim": case "replace":
                case "str": case "datename": case "concat": case "space": case "replicate": case "stuff": case "reverse": case "char": case "nchar":
                case "db_name": case "error_message": case "user_name": case "suser_sname": case "host_name": case "app_name":
                    return "varchar";
            }
            return S.ScalarFunction(f.FunctionName.Value)?.Item1;
        }
        #endregion

        #region predicates
        public string Bool(BooleanExpression b)
        {
            switch (b)
            {
                case BooleanComparisonExpression c:
                    {
                        string l = Expr(c.FirstExpression), r = Expr(c.SecondExpression);
                        string lt = Type(c.FirstExpression), rt = Type(c.SecondExpression);
                        if (EngineTypes.IsDate(lt) && !EngineTypes.IsDate(rt)) r = "t_date(" + r + ")";
                        else if (EngineTypes.IsDate(rt) && !EngineTypes.IsDate(lt)) l = "t_date(" + l + ")";
                        else if (Text(lt, rt)) r += " COLLATE NOCASE";
                        else if (EngineTypes.Base(lt) == "bit" && EngineTypes.IsStr(rt)) r = "t_tobit(" + r + ")";
                        else if (EngineTypes.Base(rt) == "bit" && EngineTypes.IsStr(lt)) l = "t_tobit(" + l + ")";
                        else if (EngineTypes.IsNum(lt) && EngineTypes.IsStr(rt) && !(c.SecondExpression is ColumnReferenceExpression)) r = "CAST(" + r + " AS NUMERIC)";
                        else if (EngineTypes.IsNum(rt) && EngineTypes.IsStr(lt) && !(c.FirstExpression is ColumnReferenceExpression)) l = "CAST(" + l + " AS NUMERIC)";
                        return l + " " + CompareOp(c.ComparisonType) + " " + r;
                    }
                case BooleanBinaryExpression bb:
                    return Bool(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression);
                case BooleanNotExpression n: return "NOT (" + Bool(n.Expression) + ")";
                case BooleanParenthesisExpression p: return "(" + Bool(p.Expression) + ")";
                case BooleanIsNullExpression isn: return Expr(isn.Expression) + (isn.IsNot ? " IS NOT NULL" : " IS NULL");
                case InPredicate ip:
                    {
                        bool date = EngineTypes.IsDate(Type(ip.Expression));
                        var list = ip.Subquery != null ? Query(ip.Subquery.QueryExpression).Sql
                            : string.Join(", ", ip.Values.Select(v => date && !EngineTypes.IsDate(Type(v)) ? "t_date(" + Expr(v) + ")" : Expr(v)));
                        var t = Type(ip.Expression);
                        return Expr(ip.Expression) + (Text(t, null) ? " COLLATE NOCASE" : "") + (ip.NotDefined ? " NOT IN (" : " IN (") + list + ")";
                    }
                case LikePredicate lp:
                    return Expr(lp.FirstExpression) + (lp.NotDefined ? " NOT LIKE " : " LIKE ") + Expr(lp.SecondExpression)
                        + (lp.EscapeExpression != null ? " ESCAPE " + Expr(lp.EscapeExpression) : "");
                case BooleanTernaryExpression t:
                    {
                        bool date = EngineTypes.IsDate(Type(t.FirstExpression));
                        string D(ScalarExpression x) => date && !EngineTypes.IsDate(Type(x)) ? "t_date(" + Expr(x) + ")" : Expr(x);
                        return Expr(t.FirstExpression) + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ")
                            + D(t.SecondExpression) + " AND " + D(t.ThirdExpression);
                    }
                case ExistsPredicate ep: return "EXISTS (" + Query(ep.Subquery.QueryExpression).Sql + ")";
                case SubqueryComparisonPredicate sp:
                    {
                        var inner = Query(sp.Subquery.QueryExpression).Sql;
                        var op = CompareOp(sp.ComparisonType);
                        var x = Expr(sp.Expression);
                        return sp.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All
                            ? "NOT EXISTS (SELECT 1 FROM " + Renamed(inner, new[] { "__v" }) + " AS __s WHERE NOT (" + x + " " + op + " __v))"
                            : "EXISTS (SELECT 1 FROM " + Renamed(inner, new[] { "__v" }) + " AS __s WHERE " + x + " " + op + " __v)";
                    }
            }
            throw NotSupported(b);
        }

        /// <summary>A text comparison, made case-insensitive as under SQL Server's default collation.</summary>
        static bool Text(string lt, string rt) =>
            (EngineTypes.IsStr(lt) || EngineTypes.IsStr(rt)) && !EngineTypes.IsNum(lt) && !EngineTypes.IsNum(rt) && !EngineTypes.IsDate(lt) && !EngineTypes.IsDate(rt);

        static string CompareOp(BooleanComparisonType t)
        {
            switch (t)
            {
                case BooleanComparisonType.Equals: return "=";
                case BooleanComparisonType.GreaterThan: return ">";
                case BooleanComparisonType.LessThan: return "<";
                case BooleanComparisonType.GreaterThanOrEqualTo: case BooleanComparisonType.NotLessThan: return ">=";
                case BooleanComparisonType.LessThanOrEqualTo: case BooleanComparisonType.NotGreaterThan: return "<=";
                default: return "<>";
            }
        }
        #endregion

        #region queries
        /// <summary>A query as a derived table whose columns get the names given ("AS t(a, b)", which SQLite does not have).</summary>
        static string Renamed(string sql, IEnumerable<string> names) =>
            "(WITH __r(" + string.Join(", ", names.Select(Q)) + ") AS (" + sql + ") SELECT * FROM __r)";

        /// <summary>A SELECT statement with its common table expressions.</summary>
        public QueryOut Select(SelectStatement s)
        {
            var with = "";
            if (s.WithCtesAndXmlNamespaces != null)
            {
                var parts = new List<string>();
                foreach (var c in s.WithCtesAndXmlNamespaces.CommonTableExpressions)
                {
                    ctes[c.ExpressionName.Value] = new QueryOut();
                    var qo = Query(c.QueryExpression);
                    var cols = c.Columns.Count > 0 ? "(" + string.Join(", ", c.Columns.Select(x => Q(x.Value))) + ")" : "";
                    if (c.Columns.Count > 0) for (int i = 0; i < c.Columns.Count && i < qo.Names.Count; i++) qo.Names[i] = c.Columns[i].Value;
                    ctes[c.ExpressionName.Value] = qo;
                    parts.Add(Q(c.ExpressionName.Value) + cols + " AS (" + qo.Sql + ")");
                }
                with = "WITH RECURSIVE " + string.Join(", ", parts) + " ";
            }
            var r = Query(s.QueryExpression);
            r.Sql = with + r.Sql;
            return r;
        }

        string OrderBy(OrderByClause o) => o == null ? "" : " ORDER BY " + string.Join(", ", o.OrderByElements.Select(x =>
            Expr(x.Expression) + (x.SortOrder == SortOrder.Descending ? " DESC" : "")));

        public QueryOut Query(QueryExpression q, bool member = false)
        {
            QueryOut r;
            switch (q)
            {
                case QuerySpecification qs: r = Spec(qs); break;
                case QueryParenthesisExpression p: r = Query(p.QueryExpression, member); break;
                case BinaryQueryExpression b:
                    {
                        var l = Query(b.FirstQueryExpression, true);
                        var rr = Query(b.SecondQueryExpression, true);
                        var op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? "UNION" : b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? "EXCEPT" : "INTERSECT";
                        r = l;
                        r.Sql = l.Sql + " " + op + (b.All ? " ALL " : " ") + rr.Sql;
                        break;
                    }
                default: throw NotSupported(q);
            }
            var tail = "";
            if (!(q is QueryParenthesisExpression))
            {
                var spec = q as QuerySpecification;
                if (spec == null) tail = OrderBy(q.OrderByClause);
                if (spec?.TopRowFilter != null)
                {
                    var n = Expr(spec.TopRowFilter.Expression);
                    if (!spec.TopRowFilter.Percent) tail += " LIMIT " + n;
                    else if (n != "100" && n != "(100)") tail += " LIMIT (SELECT CAST((count(*) * " + n + " + 99.999) / 100 AS INTEGER) FROM (" + r.Sql + "))";
                }
                else if (q.OffsetClause != null)
                    tail += " LIMIT " + (q.OffsetClause.FetchExpression != null ? Expr(q.OffsetClause.FetchExpression) : "-1") + " OFFSET " + Expr(q.OffsetClause.OffsetExpression);
            }
            r.Sql += tail;
            if (member && (tail.Length > 0 || q.OrderByClause != null)) r.Sql = "SELECT * FROM (" + r.Sql + ")";
            return r;
        }

        QueryOut Spec(QuerySpecification qs)
        {
            var r = new QueryOut();
            var acc = new Dictionary<int, (string Part, string Total)>();
            Push();
            try
            {
                var from = qs.FromClause != null ? " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(TableRef)) : "";
                var items = new List<string>();
                foreach (var el in qs.SelectElements)
                {
                    switch (el)
                    {
                        case SelectStarExpression st:
                            items.Add(st.Qualifier == null ? "*" : Q(st.Qualifier.Identifiers.Last().Value) + ".*");
                            var exp = Expand(st.Qualifier) ?? new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("*", null) };
                            foreach (var c in exp) { r.Names.Add(c.Key); r.Types.Add(c.Value); r.Assign.Add(null); }
                            break;
                        case SelectScalarExpression se:
                            {
                                var alias = se.ColumnName?.Value;
                                var col = se.Expression as ColumnReferenceExpression;
                                var name = alias ?? (col != null && col.ColumnType == ColumnType.Regular ? col.MultiPartIdentifier.Identifiers.Last().Value : "");
                                items.Add(Expr(se.Expression) + (alias != null ? " AS " + Q(alias) : ""));
                                r.Names.Add(name); r.Types.Add(Type(se.Expression)); r.Assign.Add(null);
                                break;
                            }
                        case SelectSetVariable sv:
                            {
                                ScalarExpression e = sv.Expression;
                                if (sv.AssignmentKind != AssignmentKind.Equals)
                                    e = new BinaryExpression { FirstExpression = sv.Variable, SecondExpression = sv.Expression, BinaryExpressionType = Compound(sv.AssignmentKind) };
                                items.Add(Expr(e));
                                if (!F.Vars.ContainsKey(sv.Variable.Name)) throw new EngineException(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".");
                                r.Names.Add(""); r.Types.Add(Type(e)); r.Assign.Add(sv.Variable.Name);
                                // @v = @v + x [+ y ...]: accumulated over the rows, in their order
                                if (WithoutSelf(e, sv.Variable.Name) is ScalarExpression part && (subst == null || !subst.ContainsKey(sv.Variable.Name)))
                                {
                                    var str = EngineTypes.IsStr(F.Vars[sv.Variable.Name].Type) || EngineTypes.IsStr(Type(part));
                                    acc.Add(items.Count - 1, (Expr(part), "(" + Var(sv.Variable.Name) + (str ? " || group_concat(__a{0}, ''))" : " + sum(__a{0}))")));
                                }
                                break;
                            }
                        default: throw NotSupported(el);
                    }
                }
                CheckGrouped(qs);
                var sb = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", items) + from;
                if (qs.WhereClause != null) sb += " WHERE " + Bool(qs.WhereClause.SearchCondition);
                if (qs.GroupByClause != null)
                    sb += " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                        g is ExpressionGroupingSpecification eg ? Expr(eg.Expression) : throw NotSupported(g)));
                if (qs.HavingClause != null) sb += " HAVING " + Bool(qs.HavingClause.SearchCondition);
                r.Sql = sb + OrderBy(qs.OrderByClause);
                if (acc.Count > 0 && qs.FromClause != null)
                {
                    // the rows' values first (in their order), then each variable's total over them
                    var inner = "SELECT " + string.Join(", ", items.Select((x, i) => (acc.TryGetValue(i, out var a) ? a.Part : x) + " AS __a" + i))
                        + r.Sql.Substring(("SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", items)).Length)
                        + " LIMIT " + (qs.TopRowFilter != null ? Expr(qs.TopRowFilter.Expression) : "-1");   // a LIMIT keeps SQLite from dropping the ORDER BY
                    r.Sql = "SELECT * FROM (SELECT " + string.Join(", ", items.Select((x, i) => acc.TryGetValue(i, out var a) ? string.Format(a.Total, i) : "t_last(__a" + i + ")"))
                        + ", count(*) AS __n FROM (" + inner + ")) WHERE __n > 0";
                }
                return r;
            }
            finally { Pop(); }
        }

        #region GROUP BY
        static readonly HashSet<string> Aggregates = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "count", "count_big", "sum", "avg", "min", "max", "stdev", "stdevp", "var", "varp", "string_agg", "checksum_agg", "grouping" };

        static string Text(TSqlFragment f) => f.ScriptTokenStream == null || f.FirstTokenIndex < 0 ? Guid.NewGuid().ToString() :
            string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i])
                .Where(t => t.TokenType != TSqlTokenType.WhiteSpace).Select(t => t.Text.ToLowerInvariant()));

        /// <summary>The operands of an expression (not those of subqueries, whose columns are checked in their own query).</summary>
        static IEnumerable<ScalarExpression> Operands(ScalarExpression e)
        {
            switch (e)
            {
                case FunctionCall f: return f.Parameters;
                case LeftFunctionCall l: return l.Parameters;
                case RightFunctionCall r: return r.Parameters;
                case BinaryExpression b: return new[] { b.FirstExpression, b.SecondExpression };
                case ParenthesisExpression p: return new[] { p.Expression };
                case UnaryExpression u: return new[] { u.Expression };
                case CastCall c: return new[] { c.Parameter };
                case ConvertCall c: return new[] { c.Parameter };
                case SearchedCaseExpression c: return c.WhenClauses.Select(w => w.ThenExpression).Concat(new[] { c.ElseExpression });
                case SimpleCaseExpression c: return new[] { c.InputExpression, c.ElseExpression }.Concat(c.WhenClauses.SelectMany(w => new[] { w.WhenExpression, w.ThenExpression }));
                case CoalesceExpression c: return c.Expressions;
                case NullIfExpression n: return new[] { n.FirstExpression, n.SecondExpression };
            }
            return Enumerable.Empty<ScalarExpression>();
        }

        static bool IsAggregate(ScalarExpression e) => e is FunctionCall f && f.OverClause == null && Aggregates.Contains(f.FunctionName.Value);

        static bool HasAggregate(ScalarExpression e) => e != null && (IsAggregate(e) || Operands(e).Any(HasAggregate));

        /// <summary>
        /// SQL Server's rule for a grouped query: a column of the query's own tables used in the select list outside an
        /// aggregate must be grouped on (error 8120; SQLite would take one row's value).
        /// </summary>
        void CheckGrouped(QuerySpecification qs)
        {
            var items = qs.SelectElements.OfType<SelectScalarExpression>().Select(x => x.Expression).ToList();
            if (qs.GroupByClause == null && !items.Any(HasAggregate)) return;
            var groups = qs.GroupByClause?.GroupingSpecifications.OfType<ExpressionGroupingSpecification>().Select(g => g.Expression).ToList() ?? new List<ScalarExpression>();
            var names = new HashSet<string>(groups.OfType<ColumnReferenceExpression>().Where(c => c.MultiPartIdentifier != null)
                .Select(c => c.MultiPartIdentifier.Identifiers.Last().Value), StringComparer.OrdinalIgnoreCase);
            var texts = new HashSet<string>(groups.Select(Text));
            void Check(ScalarExpression e)
            {
                if (e == null || IsAggregate(e) || e is FunctionCall w && w.OverClause != null || texts.Contains(Text(e))) return;
                if (e is ColumnReferenceExpression c && c.MultiPartIdentifier != null && !names.Contains(c.MultiPartIdentifier.Identifiers.Last().Value) && Local(c.MultiPartIdentifier))
                    throw new EngineException(8120, "Column '" + string.Join(".", c.MultiPartIdentifier.Identifiers.Select(i => i.Value))
                        + "' is invalid in the select list because it is not contained in either an aggregate function or the GROUP BY clause.");
                foreach (var o in Operands(e)) Check(o);
            }
            foreach (var e in items) Check(e);
        }

        /// <summary>Whether a column belongs to one of this query's own tables (not an outer query's).</summary>
        bool Local(MultiPartIdentifier id)
        {
            var ids = id.Identifiers;
            string col = ids[ids.Count - 1].Value, q = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
            foreach (var s in scopes[scopes.Count - 1])
            {
                if (q != null && !Eq(q, s.Alias ?? s.Table) && !Eq(q, s.Table)) continue;
                var cols = s.Cols ?? (s.Table != null ? S.Columns(s.Table) : null);
                if (cols != null && cols.ContainsKey(col)) return true;
            }
            return false;
        }
        #endregion

        /// <summary>x + y of "@v + x + y", or null when the expression does not start by adding to @v.</summary>
        static ScalarExpression WithoutSelf(ScalarExpression e, string v)
        {
            if (!(e is BinaryExpression b) || b.BinaryExpressionType != BinaryExpressionType.Add) return null;
            if (b.FirstExpression is VariableReference self && Eq(self.Name, v)) return b.SecondExpression;
            var rest = WithoutSelf(b.FirstExpression, v);
            return rest == null ? null : new BinaryExpression { FirstExpression = rest, SecondExpression = b.SecondExpression, BinaryExpressionType = BinaryExpressionType.Add };
        }

        public static BinaryExpressionType Compound(AssignmentKind k)
        {
            switch (k)
            {
                case AssignmentKind.SubtractEquals: return BinaryExpressionType.Subtract;
                case AssignmentKind.MultiplyEquals: return BinaryExpressionType.Multiply;
                case AssignmentKind.DivideEquals: return BinaryExpressionType.Divide;
                case AssignmentKind.ModEquals: return BinaryExpressionType.Modulo;
                default: return BinaryExpressionType.Add;
            }
        }

        static List<KeyValuePair<string, string>> ColsOf(QueryOut qo, IList<Identifier> names) =>
            qo.Names.Select((n, i) => new KeyValuePair<string, string>(names != null && i < names.Count ? names[i].Value : n, qo.Types[i])).ToList();

        public string TableRef(TableReference t)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        var name = TableName(n.SchemaObject);
                        var alias = n.Alias?.Value;
                        if (Eq(name, "sys_databases") || Eq(name, "sysdatabases")) name = S.Databases();
                        else if (n.SchemaObject.DatabaseIdentifier != null && S.Attach(n.SchemaObject.DatabaseIdentifier.Value) is string other)
                        {
                            var cols = S.Columns(name, other) ?? throw new EngineException(208, "Invalid object name '" + n.SchemaObject.DatabaseIdentifier.Value + ".dbo." + name + "'.");
                            AddSource(alias ?? name, null, cols.ToList());
                            return Q(other) + "." + Q(name) + (alias != null ? " AS " + Q(alias) : "");
                        }
                        if (n.SchemaObject.Count == 1 && ctes.TryGetValue(name, out var cte)) AddSource(alias ?? name, null, ColsOf(cte, null));
                        else
                        {
                            if (S.Columns(name) == null && !ctes.ContainsKey(name)) throw new EngineException(208, "Invalid object name '" + n.SchemaObject.BaseIdentifier.Value + "'.");
                            AddSource(alias, name, null);
                        }
                        return Q(name) + (alias != null ? " AS " + Q(alias) : "");
                    }
                case VariableTableReference vt:
                    {
                        var name = vt.Variable.Name;
                        AddSource(vt.Alias?.Value ?? name, name, null);
                        return Q(name) + (vt.Alias != null ? " AS " + Q(vt.Alias.Value) : "");
                    }
                case QualifiedJoin j:
                    {
                        var l = TableRef(j.FirstTableReference);
                        var r = TableRef(j.SecondTableReference);
                        var kind = j.QualifiedJoinType == QualifiedJoinType.Inner ? " JOIN " : j.QualifiedJoinType == QualifiedJoinType.LeftOuter ? " LEFT JOIN "
                            : j.QualifiedJoinType == QualifiedJoinType.RightOuter ? " RIGHT JOIN " : " FULL JOIN ";
                        return l + kind + r + " ON " + Bool(j.SearchCondition);
                    }
                case UnqualifiedJoin u:
                    if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw NotSupported(u);
                    return TableRef(u.FirstTableReference) + " CROSS JOIN " + TableRef(u.SecondTableReference);
                case JoinParenthesisTableReference jp: return "(" + TableRef(jp.Join) + ")";
                case QueryDerivedTable d:
                    {
                        var qo = Query(d.QueryExpression);
                        var alias = d.Alias.Value;
                        AddSource(alias, null, ColsOf(qo, d.Columns));
                        return (d.Columns.Count > 0 ? Renamed(qo.Sql, d.Columns.Select(c => c.Value)) : "(" + qo.Sql + ")") + " AS " + Q(alias);
                    }
                case SchemaObjectFunctionTableReference fr:
                    {
                        var fn = S.InlineFunction(TableName(fr.SchemaObject));
                        if (fn == null)
                        {
                            var tf = S.TableFunction(TableName(fr.SchemaObject), fr.Parameters.Select(x => x is DefaultLiteral ? null : S.Eval(x, F)).ToList());
                            var tfAlias = fr.Alias?.Value ?? fr.SchemaObject.BaseIdentifier.Value;
                            AddSource(tfAlias, tf, null);
                            return Q(tf) + " AS " + Q(tfAlias);
                        }
                        var sub = new Translator(S, F, Params) { subst = new Dictionary<string, KeyValuePair<string, string>>(StringComparer.OrdinalIgnoreCase) };
                        for (int i = 0; i < fn.Parameters.Count; i++)
                        {
                            var p = fn.Parameters[i];
                            var arg = i < fr.Parameters.Count && !(fr.Parameters[i] is DefaultLiteral) ? fr.Parameters[i] : p.Value;
                            sub.subst[p.VariableName.Value] = new KeyValuePair<string, string>(Expr(arg), EngineTypes.Of(p.DataType));
                        }
                        var qo = sub.Select(((SelectFunctionReturnType)fn.ReturnType).SelectStatement);
                        var alias = fr.Alias?.Value ?? fr.SchemaObject.BaseIdentifier.Value;
                        AddSource(alias, null, ColsOf(qo, null));
                        return "(" + qo.Sql + ") AS " + Q(alias);
                    }
            }
            throw NotSupported(t);
        }
        #endregion

        #region data modification
        string TargetName(TableReference t) =>
            t is NamedTableReference n ? TableName(n.SchemaObject) : t is VariableTableReference v ? v.Variable.Name : throw NotSupported(t);

        /// <summary>INSERT ... VALUES / SELECT / DEFAULT VALUES (INSERT ... EXEC is run by the session).</summary>
        public string Insert(InsertSpecification ins, out string table, out List<string> cols)
        {
            table = TargetName(ins.Target);
            var tcols = S.Columns(table) ?? throw new EngineException(208, "Invalid object name '" + table + "'.");
            cols = ins.Columns.Count > 0 ? ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList()
                : tcols.Keys.Where(k => !Eq(k, S.IdentityColumn(TargetName(ins.Target)))).ToList();
            foreach (var c in cols) if (!tcols.ContainsKey(c)) throw new EngineException(207, "Invalid column name '" + c + "'.");
            switch (ins.InsertSource)
            {
                case ValuesInsertSource vs when vs.IsDefaultValues:
                    return "INSERT INTO " + Q(table) + " DEFAULT VALUES";
                case ValuesInsertSource vs:
                    {
                        var rowsSql = new List<string>();
                        var cl = cols;
                        if (vs.RowValues.Any(row => row.ColumnValues.Count != cl.Count))
                            throw new EngineException(110, "There are " + (vs.RowValues[0].ColumnValues.Count > cl.Count ? "fewer columns in the INSERT statement than values" : "more columns in the INSERT statement than values") + " specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                        var keep = Enumerable.Range(0, cols.Count).ToList();
                        if (vs.RowValues.Count == 1) keep = keep.Where(i => !(vs.RowValues[0].ColumnValues[i] is DefaultLiteral)).ToList();
                        foreach (var row in vs.RowValues)
                        {
                            rowsSql.Add("(" + string.Join(", ", keep.Select(i => Store(tcols[cl[i]], row.ColumnValues[i]))) + ")");
                        }
                        if (keep.Count == 0) return "INSERT INTO " + Q(table) + " DEFAULT VALUES";
                        return "INSERT INTO " + Q(table) + " (" + string.Join(", ", keep.Select(i => Q(cl[i]))) + ") VALUES " + string.Join(", ", rowsSql);
                    }
                case SelectInsertSource ss:
                    return "INSERT INTO " + Q(table) + " (" + string.Join(", ", cols.Select(Q)) + ") " + StoreAll(Query(ss.Select), cols, tcols);
            }
            throw NotSupported(ins.InsertSource);
        }

        /// <summary>A value stored into a column of SQL type t (dates normalised).</summary>
        string Store(string t, ScalarExpression e) =>
            e is NullLiteral || (e is IntegerLiteral && EngineTypes.IsNum(t)) ? Expr(e) : Store(t, Expr(e), Type(e));

        /// <summary>SQL x of type st stored into a column of SQL type t.</summary>
        static string Store(string t, string x, string st)
        {
            if (EngineTypes.IsDate(t) && !EngineTypes.IsDate(st)) return "t_date(" + x + ")";
            if (EngineTypes.Base(t) == "bit" && EngineTypes.IsStr(st)) return "t_tobit(" + x + ")";
            // '' or '12' into an int column: 0, 12; varbinary: its big-endian value
            if (EngineTypes.IsInt(t) && (EngineTypes.IsStr(st) || EngineTypes.Clr(st, out _) == typeof(byte[]))) return "t_toint(" + x + ")";
            // a decimal column keeps its scale (the sum 0.1 + 0.2 is stored as 0.30, equal to the literal 0.3)
            if (EngineTypes.IsNum(t) && !EngineTypes.IsInt(t) && EngineTypes.Base(t) != "float" && EngineTypes.Base(t) != "real")
            {
                EngineTypes.Clr(t, out int scale);
                return "t_todec(" + x + ", " + scale + ")";
            }
            return x;
        }

        /// <summary>INSERT ... SELECT: the selected values converted as the columns store them.</summary>
        string StoreAll(QueryOut qo, List<string> cols, Dictionary<string, string> tcols)
        {
            if (qo.Names.Count != cols.Count || qo.Names.Contains("*")) return qo.Sql;
            var vals = cols.Select((c, i) => Store(tcols[c], "__s.c" + i, qo.Types[i])).ToList();
            if (vals.Select((v, i) => v == "__s.c" + i).All(same => same)) return qo.Sql;
            return "WITH __s(" + string.Join(", ", cols.Select((c, i) => "c" + i)) + ") AS (" + qo.Sql + ") SELECT " + string.Join(", ", vals) + " FROM __s";
        }

        /// <summary>Flattens an inner-join tree into its tables and ON conditions.</summary>
        static bool Flatten(TableReference t, List<TableReference> tables, List<BooleanExpression> conds)
        {
            if (t is QualifiedJoin j && j.QualifiedJoinType == QualifiedJoinType.Inner)
            {
                conds.Add(j.SearchCondition);
                return Flatten(j.FirstTableReference, tables, conds) && Flatten(j.SecondTableReference, tables, conds);
            }
            if (t is UnqualifiedJoin u && u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin)
                return Flatten(u.FirstTableReference, tables, conds) && Flatten(u.SecondTableReference, tables, conds);
            if (t is JoinParenthesisTableReference p) return Flatten(p.Join, tables, conds);
            tables.Add(t);
            return true;
        }

        static IEnumerable<NamedTableReference> Named(TableReference t) =>
            t is NamedTableReference n ? new[] { n } : t is JoinTableReference j ? Named(j.FirstTableReference).Concat(Named(j.SecondTableReference))
            : t is JoinParenthesisTableReference p ? Named(p.Join) : Enumerable.Empty<NamedTableReference>();

        /// <summary>
        /// UPDATE and DELETE: the target table, its alias, the other tables and the conditions. When the target stands
        /// in an outer join, key is the FROM copy's rowid and from holds the whole FROM clause.
        /// </summary>
        void Target(UpdateDeleteSpecificationBase u, out string table, out string alias, out string from, out string where, out string key)
        {
            var target = TargetName(u.Target);
            Push();
            table = target; alias = null; from = ""; key = null;
            var conds = new List<string>();
            if (u.FromClause != null)
            {
                var tables = new List<TableReference>(); var ons = new List<BooleanExpression>();
                bool flat = u.FromClause.TableReferences.All(r => Flatten(r, tables, ons));
                bool Hit(NamedTableReference n) => Eq(n.Alias?.Value, target) || (n.Alias == null && Eq(TableName(n.SchemaObject), target));
                var hit = flat ? tables.OfType<NamedTableReference>().FirstOrDefault(Hit) : null;
                if (hit != null)
                {
                    table = TableName(hit.SchemaObject); alias = hit.Alias?.Value;
                    AddSource(alias, table, null);
                    var others = tables.Where(x => x != hit).Select(TableRef).ToList();
                    if (others.Count > 0) from = string.Join(", ", others);
                    conds.AddRange(ons.Select(c => "(" + Bool(c) + ")"));
                }
                else
                {
                    hit = u.FromClause.TableReferences.SelectMany(Named).FirstOrDefault(Hit);
                    if (hit != null) table = TableName(hit.SchemaObject);
                    from = string.Join(", ", u.FromClause.TableReferences.Select(TableRef));
                    key = Q(hit?.Alias?.Value ?? table) + ".rowid";
                    alias = "__u";
                    AddSource("__u", table, null);
                }
            }
            else AddSource(null, table, null);
            if (S.Columns(table) == null) throw new EngineException(208, "Invalid object name '" + table + "'.");
            if (u.WhereClause != null)
            {
                if (u.WhereClause.SearchCondition == null) throw NotSupported(u.WhereClause);
                conds.Add("(" + Bool(u.WhereClause.SearchCondition) + ")");
            }
            where = string.Join(" AND ", conds);
            if (u.TopRowFilter != null)
            {
                if (u.TopRowFilter.Percent || from.Length > 0) throw NotSupported(u.TopRowFilter);
                // TOP (n): the first n rows that qualify
                where = "rowid IN (SELECT rowid FROM " + Q(table) + (alias != null ? " AS " + Q(alias) : "") + (where.Length > 0 ? " WHERE " + where : "")
                    + " LIMIT " + Expr(u.TopRowFilter.Expression) + ")";
            }
        }

        public string Update(UpdateSpecification u)
        {
            Target(u, out var table, out var alias, out var from, out var where, out var key);
            try
            {
                var tcols = S.Columns(table);
                var sets = new List<string>();
                foreach (var sc in u.SetClauses)
                {
                    var a = sc as AssignmentSetClause ?? throw NotSupported(sc);
                    if (a.Column == null || a.Variable != null) throw NotSupported(a);
                    var col = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
                    if (!tcols.TryGetValue(col, out var ct)) throw new EngineException(207, "Invalid column name '" + col + "'.");
                    ScalarExpression e = a.NewValue;
                    if (a.AssignmentKind != AssignmentKind.Equals)
                        e = new BinaryExpression { FirstExpression = a.Column, SecondExpression = a.NewValue, BinaryExpressionType = Compound(a.AssignmentKind) };
                    var v = Store(ct, e);
                    // the target in an outer join: each value is read from the joined row of the same rowid
                    if (key != null) v = "(SELECT " + v + " FROM " + from + " WHERE " + key + " = \"__u\".rowid" + (where.Length > 0 ? " AND " + where : "") + " LIMIT 1)";
                    sets.Add(Q(col) + " = " + v);
                }
                var sql = "UPDATE " + Q(table) + (alias != null ? " AS " + Q(alias) : "") + " SET " + string.Join(", ", sets);
                if (key != null) return sql + " WHERE rowid IN (SELECT " + key + " FROM " + from + (where.Length > 0 ? " WHERE " + where : "") + ")";
                return sql + (from.Length > 0 ? " FROM " + from : "") + (where.Length > 0 ? " WHERE " + where : "");
            }
            finally { Pop(); }
        }

        public string Delete(DeleteSpecification d)
        {
            Target(d, out var table, out var alias, out var from, out var where, out var key);
            try
            {
                var w = where.Length > 0 ? " WHERE " + where : "";
                if (key != null) return "DELETE FROM " + Q(table) + " WHERE rowid IN (SELECT " + key + " FROM " + from + w + ")";
                if (from.Length == 0 && alias == null) return "DELETE FROM " + Q(table) + w;
                return "DELETE FROM " + Q(table) + " WHERE rowid IN (SELECT " + Q(alias ?? table) + ".rowid FROM " + Q(table) + (alias != null ? " AS " + Q(alias) : "")
                    + (from.Length > 0 ? ", " + from : "") + w + ")";
            }
            finally { Pop(); }
        }
        #endregion
    }
}
