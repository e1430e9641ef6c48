// Stand-in for Microsoft SQL Server: one client connection of the T-SQL engine over SQLite. Runs the
// procedural statements itself, the data statements in SQLite. Not part of the project's own code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>A T-SQL variable.</summary>
    sealed class Var { public string Type; public object Value = DBNull.Value; }

    /// <summary>The variables of a batch, a procedure call or a piece of dynamic SQL.</summary>
    sealed class Frame
    {
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> Tables = new List<string>();   // table variables and a procedure's #temp tables
        public bool IsProc;
    }

    /// <summary>An argument of a procedure call.</summary>
    sealed class Arg
    {
        public string Name, ClientType, Target, Param, DeclType;
        public object Value = DBNull.Value, Result = DBNull.Value;
        public bool Output, IsDefault;
    }

    sealed partial class EngineSession : IEngineSession
    {
        readonly SqliteEngine eng;
        internal SqliteConnection Conn;
        string db;
        ExecResult cur = new ExecResult();
        bool nocount;
        int tranCount, tryDepth;
        readonly List<string> savepoints = new List<string>();
        object identity = DBNull.Value;
        int rowCount, rowLimit;
        EngineError lastError;
        readonly Dictionary<string, Dictionary<string, string>> colCache = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> identCache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public EngineSession(SqliteEngine engine, string database)
        {
            eng = engine;
            Connect(database);
        }

        public string Database => db;
        public bool InTransaction => tranCount > 0;

        void Connect(string database)
        {
            Conn?.Dispose();
            db = database;
            Conn = eng.Open(database);
            Conn.CreateFunction("t_udf", (object[] a) => CallScalar(a), false);
            NonQuery(@"CREATE TEMP VIEW sysobjects AS SELECT name, id, xtype, xtype AS type FROM (
  SELECT name, rowid AS id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\_\_%' ESCAPE '\'
  UNION ALL SELECT name, 1000000 + rowid, kind FROM main.__procs
  UNION ALL SELECT name, 2000000 + rowid, 'U' FROM temp.sqlite_master WHERE type = 'table');
CREATE TEMP VIEW sys_objects AS SELECT name, id AS object_id, xtype AS type FROM sysobjects;
CREATE TEMP VIEW sys_tables AS SELECT name, id AS object_id FROM sysobjects WHERE xtype = 'U';
CREATE TEMP VIEW sys_views AS SELECT name, id AS object_id FROM sysobjects WHERE xtype = 'V';
CREATE TEMP VIEW sys_procedures AS SELECT name, id AS object_id FROM sysobjects WHERE xtype = 'P';
CREATE TEMP VIEW information_schema_tables AS SELECT 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE xtype WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM sysobjects WHERE xtype IN ('U','V');
CREATE TEMP VIEW information_schema_columns AS SELECT 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view');
CREATE TEMP VIEW information_schema_routines AS SELECT name AS ROUTINE_NAME, CASE kind WHEN 'P' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS ROUTINE_TYPE FROM main.__procs;", null);
            ClearCaches();
        }

        void ClearCaches() { colCache.Clear(); identCache.Clear(); }

        public void Dispose() { Conn?.Dispose(); Conn = null; }

        #region client requests
        public ExecResult ExecuteBatch(string sql)
        {
            var res = cur = new ExecResult();
            var f = new Frame();
            ClearCaches();
            try { RunText(sql, f); }
            catch (ReturnSignal) { }
            catch (LoopSignal) { }
            catch (Exception e) { res.Items.Add(Failure(e)); }
            finally { DropTables(f); DropFunctionTables(); }
            return res;
        }

        public ExecResult ExecuteProcedure(string name, IList<SqlParam> parameters)
        {
            var res = cur = new ExecResult();
            ClearCaches();
            var args = parameters.Select(p => new Arg { Name = p.Name, Value = p.Value ?? DBNull.Value, Output = p.IsOutput, ClientType = p.TypeName }).ToList();
            try
            {
                res.ReturnStatus = CallProc(name, args);
                foreach (var a in args.Where(x => x.Output))
                {
                    var t = EngineTypes.Encode(a.ClientType) ?? a.DeclType;
                    object v = a.Result;
                    try { v = EngineTypes.To(v, t); } catch (EngineException) { }
                    res.OutputParams.Add(new SqlParam { Name = a.Name, Value = v, IsOutput = true, TypeName = a.ClientType ?? a.DeclType });
                }
            }
            catch (Exception e) { res.Items.Add(Failure(e)); }
            finally { DropFunctionTables(); }
            return res;
        }

        public void BeginTransaction(string name)
        {
            if (tranCount == 0) NonQuery("BEGIN", null);
            tranCount++;
        }

        public void CommitTransaction(string name)
        {
            if (tranCount == 0) throw new EngineException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--tranCount == 0) { if (Open()) NonQuery("COMMIT", null); savepoints.Clear(); }
        }

        public void RollbackTransaction(string name)
        {
            if (!string.IsNullOrEmpty(name) && savepoints.Contains(name, StringComparer.OrdinalIgnoreCase))
            {
                NonQuery("ROLLBACK TO " + Translator.Q(name), null);
                return;
            }
            if (tranCount == 0) throw new EngineException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = 0;
            savepoints.Clear();
            if (Open()) NonQuery("ROLLBACK", null);
        }

        /// <summary>Whether SQLite still holds the transaction (it may have rolled it back itself after an error).</summary>
        bool Open() => SQLitePCL.raw.sqlite3_get_autocommit(Conn.Handle) == 0;

        [DllImport("e_sqlite3")]
        static extern int sqlite3_txn_state(IntPtr db, [MarshalAs(UnmanagedType.LPUTF8Str)] string schema);

        /// <summary>
        /// READ COMMITTED as on SQL Server: a transaction that has only read so far starts each command on a fresh
        /// snapshot, so that a write committed meanwhile by another connection does not make its own later write fail.
        /// Not inside a user function, whose caller's statement is still running.
        /// </summary>
        void Refresh()
        {
            if (tranCount == 0 || savepoints.Count > 0 || inFunction > 0 || !Open()) return;
            var h = Conn.Handle.DangerousGetHandle();
            if (sqlite3_txn_state(h, null) == 1)   // read, and written to no database (temp tables included)
                using (var c = Conn.CreateCommand()) { c.CommandText = "ROLLBACK; BEGIN"; c.ExecuteNonQuery(); }
        }

        internal int inFunction;

        public void Reset()
        {
            if (tranCount > 0) { tranCount = 1; RollbackTransaction(null); }
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_temp_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'";
                var names = new List<string>();
                using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
                foreach (var n in names) NonQuery("DROP TABLE temp." + Translator.Q(n), null);
            }
            nocount = false; identity = DBNull.Value; rowCount = 0; rowLimit = 0; lastError = null;
            ClearCaches();
        }
        #endregion

        #region SQLite access
        /// <summary>A command with the translator's variables bound.</summary>
        SqliteCommand Cmd(string sql, Translator tr, Frame f)
        {
            Refresh();
            var c = Conn.CreateCommand();
            c.CommandText = sql;
            if (tr != null)
                foreach (var p in tr.Params) c.Parameters.AddWithValue(p, ParamValue(p, f));
            return c;
        }

        object ParamValue(string name, Frame f)
        {
            switch (name.ToLowerInvariant())
            {
                case "@__identity": return EngineTypes.ToSqlite(identity);
                case "@__rowcount": return (long)rowCount;
                case "@__trancount": return (long)tranCount;
                case "@__error": return 0L;
                case "@__errmsg": return (object)lastError?.Message ?? DBNull.Value;
                case "@__errnum": return lastError != null ? (object)(long)lastError.Number : DBNull.Value;
            }
            return EngineTypes.ToSqlite(f.Vars[name].Value);
        }

        int NonQuery(string sql, Translator tr, Frame f = null)
        {
            try { using (var c = Cmd(sql, tr, f)) return c.ExecuteNonQuery(); }
            catch (SqliteException e) { throw Map(e); }
        }

        object Scalar(string sql, Translator tr, Frame f)
        {
            try
            {
                using (var c = Cmd(sql, tr, f))
                using (var r = c.ExecuteReader())
                    return r.Read() && !r.IsDBNull(0) ? r.GetValue(0) : DBNull.Value;
            }
            catch (SqliteException e) { throw Map(e); }
        }

        /// <summary>Any failure as the error the client receives.</summary>
        static EngineError Failure(Exception e) =>
            e is EngineException ee ? ee.Error : e is SqliteException se ? Map(se).Error : new EngineError { Number = 50000, Message = e.Message };

        static EngineException Map(SqliteException e)
        {
            var m = Regex.Match(e.Message, @"'(.*)'\.?$", RegexOptions.Singleline);
            var msg = m.Success ? m.Groups[1].Value : e.Message;
            Match x;
            if ((x = Regex.Match(msg, @"^no such table: (?:\w+\.)?(.+)$")).Success) return new EngineException(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(msg, @"^no such column: (?:.*\.)?""?(.+?)""?(?: - should this be .*)?$")).Success) return new EngineException(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(msg, @"^ambiguous column name: (?:.*\.)?(.+)$")).Success) return new EngineException(209, "Ambiguous column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(msg, @"^UNIQUE constraint failed: (\w+)\.")).Success)
                return new EngineException(2627, "Violation of PRIMARY KEY constraint 'PK_" + x.Groups[1].Value + "'. Cannot insert duplicate key in object 'dbo." + x.Groups[1].Value + "'.", 14);
            if ((x = Regex.Match(msg, @"^NOT NULL constraint failed: (\w+)\.(.+)$")).Success)
                return new EngineException(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table 'dbo." + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
            if ((x = Regex.Match(msg, @"^(?:table|view|index) (.+) already exists$")).Success) return new EngineException(2714, "There is already an object named '" + x.Groups[1].Value.Trim('"') + "' in the database.");
            if (msg.StartsWith("Conversion failed")) return new EngineException(241, msg);
            if (msg.StartsWith("Divide by zero")) return new EngineException(8134, msg);
            if (msg.StartsWith("Subquery returned more than 1 value")) return new EngineException(512, msg);
            if (msg.Contains("database is locked")) return new EngineException(1205, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.", 13);
            return new EngineException(50000, msg);
        }

        /// <summary>Declared column types of a table, view or temp table (null when it does not exist).</summary>
        internal Dictionary<string, string> Columns(string table, string schema = null)
        {
            var keyName = schema == null ? table : schema + "\u0001" + table;
            if (colCache.TryGetValue(keyName, out var d)) return d;
            d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var c = Conn.CreateCommand())
            {
                c.CommandText = "PRAGMA " + (schema != null ? Translator.Q(schema) + "." : "") + "table_info(" + Translator.Q(table) + ")";
                using (var r = c.ExecuteReader())
                    while (r.Read()) { var t = r.GetString(2); d[r.GetString(1)] = t.Length == 0 ? null : t.ToLowerInvariant(); }
            }
            if (d.Count == 0) d = null;
            else if (d.ContainsValue(null) && Columns("__viewcols", schema ?? "main") != null)
                using (var c = Conn.CreateCommand())
                {
                    c.CommandText = "SELECT col, type FROM " + Translator.Q(schema ?? "main") + ".__viewcols WHERE view = @v";
                    c.Parameters.AddWithValue("@v", table);
                    using (var r = c.ExecuteReader())
                        while (r.Read()) if (d.TryGetValue(r.GetString(0), out var t) && t == null) d[r.GetString(0)] = r.GetString(1);
                }
            colCache[keyName] = d;
            return d;
        }

        /// <summary>Another database named in a three-part name (db.dbo.table), attached to this connection.</summary>
        internal string Attach(string database)
        {
            var schema = database.ToLowerInvariant();
            if (schema == db.ToLowerInvariant() || schema == "tempdb") return null;
            if (Convert.ToInt64(Scalar("SELECT count(*) FROM pragma_database_list WHERE name = @n", null, null, ("@n", schema))) == 0)
            {
                if (!eng.Exists(database) || schema == "master") throw new EngineException(911, "Database '" + database + "' does not exist. Make sure that the name is entered correctly.");
                NonQuery("ATTACH DATABASE " + Translator.Lit(eng.FileOf(database)) + " AS " + Translator.Q(schema), null);
            }
            return schema;
        }

        /// <summary>The IDENTITY column of a table, or null.</summary>
        internal string IdentityColumn(string table)
        {
            if (identCache.TryGetValue(table, out var col)) return col.Length == 0 ? null : col;
            var sql = Convert.ToString(Scalar("SELECT sql FROM sqlite_temp_master WHERE name = @n COLLATE NOCASE UNION ALL SELECT sql FROM sqlite_master WHERE name = @n COLLATE NOCASE",
                null, null, ("@n", table)));
            var m = Regex.Match(sql ?? "", "\"((?:[^\"]|\"\")+)\" integer PRIMARY KEY AUTOINCREMENT");
            col = m.Success ? m.Groups[1].Value.Replace("\"\"", "\"") : "";
            identCache[table] = col;
            return col.Length == 0 ? null : col;
        }

        object Scalar(string sql, Translator tr, Frame f, params (string, object)[] prms)
        {
            try
            {
                using (var c = Cmd(sql, tr, f))
                {
                    foreach (var p in prms) c.Parameters.AddWithValue(p.Item1, p.Item2 ?? DBNull.Value);
                    using (var r = c.ExecuteReader())
                        return r.Read() && !r.IsDBNull(0) ? r.GetValue(0) : DBNull.Value;
                }
            }
            catch (SqliteException e) { throw Map(e); }
        }

        internal int? ObjectId(string name, string type)
        {
            if (name == null) return null;
            name = name.Replace("[", "").Replace("]", "");
            name = name.Substring(name.LastIndexOf('.') + 1);
            var v = Scalar("SELECT id FROM sysobjects WHERE name = @n COLLATE NOCASE" + (type != null ? " AND xtype = @t" : ""), null, null,
                ("@n", name), ("@t", type?.Trim().ToUpperInvariant()));
            return v is DBNull ? (int?)null : Convert.ToInt32(v);
        }

        /// <summary>Reads a result set with SQL Server column types.</summary>
        (ResultSet, List<string>) Fetch(SqliteCommand cmd, QueryOut qo)
        {
            var rs = new ResultSet();
            var rows = rs.Rows;
            string[] names, types, hints;
            try
            {
                using (var r = cmd.ExecuteReader())
                {
                    int n = r.FieldCount;
                    names = new string[n]; types = new string[n]; hints = new string[n];
                    for (int i = 0; i < n; i++)
                    {
                        try
                        {
                            var d = r.GetDataTypeName(i);
                            if (d.Any(char.IsLower)) types[i] = d.ToLowerInvariant();
                            else if (d == "INT") types[i] = "int";
                            else hints[i] = d;
                        }
                        catch (Exception) { }
                        names[i] = r.GetName(i);
                    }
                    while ((rowLimit <= 0 || rows.Count < rowLimit) && r.Read())
                    {
                        var row = new object[n];
                        for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? DBNull.Value : r.GetValue(i);
                        rows.Add(row);
                    }
                    if (qo != null)
                    {
                        int star = qo.Names.IndexOf("*"), last = qo.Names.LastIndexOf("*");
                        int head = star < 0 ? (qo.Names.Count == n ? n : 0) : star, tail = star < 0 ? 0 : qo.Names.Count - last - 1;
                        for (int i = 0; i < n; i++)
                        {
                            int k = i < head ? i : i >= n - tail ? qo.Names.Count - (n - i) : -1;
                            if (k < 0 || k >= qo.Names.Count) continue;
                            names[i] = qo.Names[k];
                            types[i] = types[i] ?? qo.Types[k];
                        }
                    }
                }
            }
            catch (SqliteException e) { throw Map(e); }
            for (int i = 0; i < names.Length; i++)
            {
                var t = types[i] ?? EngineTypes.FromValues(rows, i, hints[i]);
                var clr = EngineTypes.Clr(t, out int scale);
                if (clr == null) { t = "nvarchar"; clr = typeof(string); }
                types[i] = t;
                rs.Columns.Add(new ResultColumn { Name = names[i], ClrType = clr, Scale = scale });
                foreach (var row in rows) row[i] = EngineTypes.To(row[i], t);
            }
            return (rs, types.ToList());
        }
        #endregion

        #region running statements
        void RunText(string sql, Frame f)
        {
            var script = (TSqlScript)eng.Parse(sql);
            foreach (var b in script.Batches)
                foreach (var st in b.Statements) Exec(st, f);
        }

        void ExecList(StatementList list, Frame f)
        {
            if (list != null) foreach (var st in list.Statements) Exec(st, f);
        }

        void Rows(int n)
        {
            rowCount = n;
            if (!nocount) cur.Items.Add(new RowCount { Count = n });
        }

        internal object Eval(ScalarExpression e, Frame f)
        {
            switch (e)
            {
                case VariableReference v:
                    if (f.Vars.TryGetValue(v.Name, out var x)) return x.Value;
                    break;
                case IntegerLiteral i: return long.Parse(i.Value, CultureInfo.InvariantCulture);
                case StringLiteral s: return s.Value;
                case NullLiteral _: return DBNull.Value;
            }
            var tr = new Translator(this, f);
            return Scalar("SELECT " + tr.Expr(e), tr, f);
        }

        bool True(BooleanExpression b, Frame f)
        {
            var tr = new Translator(this, f);
            return Convert.ToInt64(Scalar("SELECT CASE WHEN " + tr.Bool(b) + " THEN 1 ELSE 0 END", tr, f)) == 1;
        }

        void SetVar(Frame f, string name, object value)
        {
            if (!f.Vars.TryGetValue(name, out var v)) throw new EngineException(137, "Must declare the scalar variable \"" + name + "\".");
            v.Value = EngineTypes.To(value, v.Type);
        }

        void DropTables(Frame f)
        {
            foreach (var t in f.Tables)
                try { NonQuery("DROP TABLE IF EXISTS temp." + Translator.Q(t), null); } catch (EngineException) { }
            f.Tables.Clear();
        }

        void Exec(TSqlStatement st, Frame f)
        {
            switch (st)
            {
                case SelectStatement s: ExecSelect(s, f); return;
                case InsertStatement i: ExecInsert(i.InsertSpecification, f); return;
                case UpdateStatement u: { var tr = new Translator(this, f); Rows(NonQuery(tr.Update(u.UpdateSpecification), tr, f)); return; }
                case DeleteStatement d: { var tr = new Translator(this, f); Rows(NonQuery(tr.Delete(d.DeleteSpecification), tr, f)); return; }
                case DeclareVariableStatement dv:
                    foreach (var d in dv.Declarations)
                    {
                        var t = EngineTypes.Of(d.DataType);
                        if (f.Vars.TryGetValue(d.VariableName.Value, out var old) && d.Value == null) continue;
                        f.Vars[d.VariableName.Value] = new Var { Type = t, Value = d.Value != null ? EngineTypes.To(Eval(d.Value, f), t) : DBNull.Value };
                    }
                    return;
                case DeclareTableVariableStatement dt:
                    {
                        var name = dt.Body.VariableName.Value;
                        NonQuery("DROP TABLE IF EXISTS temp." + Translator.Q(name), null);
                        CreateTable(name, dt.Body.Definition, true, f);
                        f.Tables.Add(name);
                        return;
                    }
                case SetVariableStatement sv:
                    {
                        if (sv.Expression == null) throw new EngineException(102, "The stand-in does not support this SET.");
                        ScalarExpression e = sv.Expression;
                        if (sv.AssignmentKind != AssignmentKind.Equals)
                            e = new BinaryExpression { FirstExpression = sv.Variable, SecondExpression = sv.Expression, BinaryExpressionType = Translator.Compound(sv.AssignmentKind) };
                        SetVar(f, sv.Variable.Name, Eval(e, f));
                        rowCount = 1;
                        return;
                    }
                case IfStatement i:
                    if (True(i.Predicate, f)) Exec(i.ThenStatement, f);
                    else if (i.ElseStatement != null) Exec(i.ElseStatement, f);
                    return;
                case WhileStatement w:
                    while (True(w.Predicate, f))
                    {
                        try { Exec(w.Statement, f); }
                        catch (LoopSignal l) { if (l.Break) break; }
                    }
                    return;
                case BeginEndBlockStatement be: ExecList(be.StatementList, f); return;
                case BreakStatement _: throw new LoopSignal { Break = true };
                case ContinueStatement _: throw new LoopSignal();
                case ReturnStatement r:
                    {
                        if (r.Expression == null) throw new ReturnSignal();
                        var v = Eval(r.Expression, f);
                        throw new ReturnSignal { Value = v is DBNull ? 0 : Convert.ToInt32(EngineTypes.To(v, "int")), Result = v };
                    }
                case ExecuteStatement ex: ExecExecute(ex.ExecuteSpecification, f); return;
                case PrintStatement _: return;
                case RaiseErrorStatement re: RaiseError(re, f); return;
                case ThrowStatement th:
                    if (th.ErrorNumber == null)
                        throw lastError != null ? new EngineException(lastError.Number, lastError.Message) : new EngineException(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                    throw new EngineException(Convert.ToInt32(EngineTypes.Num(Eval(th.ErrorNumber, f))), Convert.ToString(Eval(th.Message, f)));
                case TryCatchStatement tc:
                    tryDepth++;
                    try { ExecList(tc.TryStatements, f); }
                    catch (Exception e) when (!(e is ReturnSignal) && !(e is LoopSignal))
                    {
                        tryDepth--;
                        lastError = Failure(e);
                        ExecList(tc.CatchStatements, f);
                        return;
                    }
                    tryDepth--;
                    return;
                case BeginTransactionStatement bt: BeginTransaction(NameOf(bt.Name, f)); return;
                case CommitTransactionStatement ct: CommitTransaction(NameOf(ct.Name, f)); return;
                case RollbackTransactionStatement rt: RollbackTransaction(NameOf(rt.Name, f)); return;
                case SaveTransactionStatement sv2:
                    {
                        var n = NameOf(sv2.Name, f);
                        NonQuery("SAVEPOINT " + Translator.Q(n), null);
                        savepoints.Add(n);
                        return;
                    }
                case PredicateSetStatement ps:
                    if ((ps.Options & SetOptions.NoCount) != 0) nocount = ps.IsOn;
                    return;
                case SetRowCountStatement sr:
                    rowLimit = Convert.ToInt32(EngineTypes.Num(Eval(sr.NumberRows, f)));
                    return;
                case SetCommandStatement _: case SetIdentityInsertStatement _: case SetTransactionIsolationLevelStatement _:
                case GrantStatement _: case DenyStatement _: case RevokeStatement _:
                    return;
                case CreateTriggerStatement tg:
                    Console.Error.WriteLine("Warning (" + db + "): trigger " + tg.Name.BaseIdentifier.Value + " ignored: the stand-in does not run triggers.");
                    return;
                case UseStatement us:
                    if (!eng.Exists(us.DatabaseName.Value)) throw new EngineException(911, "Database '" + us.DatabaseName.Value + "' does not exist. Make sure that the name is entered correctly.");
                    Connect(us.DatabaseName.Value);
                    return;
                case CreateDatabaseStatement cd:
                    if (eng.Exists(cd.DatabaseName.Value)) throw new EngineException(1801, "Database '" + cd.DatabaseName.Value + "' already exists. Choose a different database name.");
                    eng.Open(cd.DatabaseName.Value).Dispose();
                    return;
            }
            ExecDdl(st, f);
        }

        string NameOf(IdentifierOrValueExpression n, Frame f) =>
            n == null ? null : n.ValueExpression is VariableReference v ? Convert.ToString(Eval(v, f)) : n.Value;

        void RaiseError(RaiseErrorStatement re, Frame f)
        {
            var first = Eval(re.FirstParameter, f);
            var sev = Convert.ToInt32(EngineTypes.Num(Eval(re.SecondParameter, f)));
            var args = re.OptionalParameters.Select(p => Convert.ToString(Eval(p, f), CultureInfo.InvariantCulture)).ToList();
            int k = 0;
            var msg = first is string s ? Regex.Replace(s, @"%[-+ 0#]*\d*(?:\.\d+)?(?:h|l)?[sdiuxXo]", m => k < args.Count ? args[k++] : m.Value) : "Error " + first + ".";
            if (sev <= 10) return;
            var err = new EngineException(first is string ? 50000 : Convert.ToInt32(first), msg, sev);
            if (tryDepth > 0) throw err;
            cur.Items.Add(err.Error);
        }

        void ExecSelect(SelectStatement s, Frame f)
        {
            var tr = new Translator(this, f);
            var qo = tr.Select(s);
            using (var cmd = Cmd(qo.Sql, tr, f))
            {
                if (qo.Assign.Any(a => a != null))
                {
                    int rows = 0;
                    try
                    {
                        using (var r = cmd.ExecuteReader())
                            while (r.Read())
                            {
                                rows++;
                                for (int i = 0; i < qo.Assign.Count && i < r.FieldCount; i++)
                                    if (qo.Assign[i] != null) SetVar(f, qo.Assign[i], r.IsDBNull(i) ? DBNull.Value : r.GetValue(i));
                            }
                    }
                    catch (SqliteException e) { throw Map(e); }
                    rowCount = rows;
                    return;
                }
                var (rs, types) = Fetch(cmd, qo);
                if (s.Into != null)
                {
                    var name = Translator.TableName(s.Into);
                    NonQuery("CREATE " + (name.StartsWith("#") ? "TEMP " : "") + "TABLE " + Translator.Q(name) + " ("
                        + string.Join(", ", rs.Columns.Select((c, i) => Translator.Q(c.Name.Length > 0 ? c.Name : "Column" + (i + 1)) + " " + types[i] + (EngineTypes.IsStr(types[i]) ? " COLLATE NOCASE" : ""))) + ")", null);
                    if (name.StartsWith("#") && f.IsProc) f.Tables.Add(name);
                    InsertRows(name, rs.Columns.Select(c => c.Name).ToList(), rs);
                    ClearCaches();
                    Rows(rs.Rows.Count);
                    return;
                }
                cur.Items.Add(rs);
                Rows(rs.Rows.Count);
            }
        }

        void InsertRows(string table, List<string> cols, ResultSet rs)
        {
            var sql = "INSERT INTO " + Translator.Q(table) + " (" + string.Join(", ", cols.Select(Translator.Q)) + ") VALUES ("
                + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")";
            foreach (var row in rs.Rows)
            {
                try
                {
                    using (var c = Cmd(sql, null, null))
                    {
                        for (int i = 0; i < cols.Count; i++) c.Parameters.AddWithValue("@p" + i, EngineTypes.ToSqlite(i < row.Length ? row[i] : DBNull.Value));
                        c.ExecuteNonQuery();
                    }
                }
                catch (SqliteException e) { throw Map(e); }
            }
        }

        void ExecInsert(InsertSpecification ins, Frame f)
        {
            string table;
            int n;
            if (ins.InsertSource is ExecuteInsertSource es)
            {
                table = ins.Target is NamedTableReference nt ? Translator.TableName(nt.SchemaObject) : ((VariableTableReference)ins.Target).Variable.Name;
                var tcols = Columns(table) ?? throw new EngineException(208, "Invalid object name '" + table + "'.");
                var cols = ins.Columns.Count > 0 ? ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList()
                    : tcols.Keys.Where(k => !string.Equals(k, IdentityColumn(table), StringComparison.OrdinalIgnoreCase)).ToList();
                var saved = cur;
                var inner = cur = new ExecResult();
                try { ExecExecute(es.Execute, f); }
                finally { cur = saved; }
                foreach (var e in inner.Items.OfType<EngineError>()) cur.Items.Add(e);
                n = 0;
                foreach (var rs in inner.Items.OfType<ResultSet>()) { InsertRows(table, cols, rs); n += rs.Rows.Count; }
            }
            else
            {
                var tr = new Translator(this, f);
                var sql = tr.Insert(ins, out table, out _);
                n = NonQuery(sql, tr, f);
            }
            if (n > 0 && IdentityColumn(table) != null) identity = Scalar("SELECT last_insert_rowid()", null, null);
            Rows(n);
        }
        #endregion
    }
}
