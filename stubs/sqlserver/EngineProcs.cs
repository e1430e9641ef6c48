// Stand-in for Microsoft SQL Server: DDL, stored procedures, functions, EXEC and sp_executesql of the
// T-SQL engine over SQLite. Not part of the project's own code.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed partial class EngineSession
    {
        #region DDL
        void ExecDdl(TSqlStatement st, Frame f)
        {
            ClearCaches();
            switch (st)
            {
                case CreateTableStatement ct:
                    {
                        if (ct.Definition == null) throw new EngineException(102, "The stand-in does not support CREATE TABLE AS SELECT.");
                        var name = Translator.TableName(ct.SchemaObjectName);
                        CreateTable(name, ct.Definition, name.StartsWith("#"), f);
                        if (name.StartsWith("#") && f.IsProc) f.Tables.Add(name);
                        break;
                    }
                case AlterTableAddTableElementStatement at:
                    {
                        var table = Translator.TableName(at.SchemaObjectName);
                        var tr = new Translator(this, f);
                        foreach (var cd in at.Definition.ColumnDefinitions)
                        {
                            var col = ColumnSql(cd, tr, new List<string>(), null, out var ident);
                            if (ident || col.EndsWith(" NOT NULL")) Rebuild(table, x => ident ? x.Replace("PRIMARY KEY (", "UNIQUE (") : x, col);
                            else NonQuery("ALTER TABLE " + Translator.Q(table) + " ADD COLUMN " + col, null);
                        }
                        // ADD CONSTRAINT ... DEFAULT x FOR col: the column's declaration gets the default
                        foreach (var d in at.Definition.TableConstraints.OfType<DefaultConstraintDefinition>())
                        {
                            var head = Translator.Q(d.Column.Value) + " ";
                            if (Columns(table)?.ContainsKey(d.Column.Value) != true) throw new EngineException(1752, "Column '" + d.Column.Value + "' in table '" + table + "' is invalid for creating a default constraint.");
                            Rebuild(table, x => x.StartsWith(head, StringComparison.OrdinalIgnoreCase) ? x + " DEFAULT (" + tr.Expr(d.Expression) + ")" : x, null);
                        }
                        foreach (var c in at.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
                            NonQuery("CREATE UNIQUE INDEX " + Translator.Q(table + "_" + (c.ConstraintIdentifier?.Value ?? Guid.NewGuid().ToString("N"))) + " ON " + Translator.Q(table)
                                + " (" + string.Join(", ", c.Columns.Select(x => Translator.Q(x.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")", null);
                        break;
                    }
                case AlterTableDropTableElementStatement ad:
                    foreach (var el in ad.AlterTableDropTableElements.Where(x => x.TableElementType == TableElementType.Column))
                        NonQuery("ALTER TABLE " + Translator.Q(Translator.TableName(ad.SchemaObjectName)) + " DROP COLUMN " + Translator.Q(el.Name.Value), null);
                    break;
                case AlterTableStatement _: break;
                case ViewStatementBody v:
                    {
                        var name = Translator.TableName(v.SchemaObjectName);
                        if (!(v is CreateViewStatement)) NonQuery("DROP VIEW IF EXISTS " + Translator.Q(name), null);
                        var tr = new Translator(this, f);
                        var qo = tr.Select(v.SelectStatement);
                        if (tr.Params.Count > 0) throw new EngineException(4104, "A view cannot use variables.");
                        NonQuery("CREATE VIEW " + Translator.Q(name) + (v.Columns.Count > 0 ? "(" + string.Join(", ", v.Columns.Select(c => Translator.Q(c.Value))) + ")" : "") + " AS " + qo.Sql, null);
                        // SQL Server types of the view's computed columns (SQLite knows only those of plain column references)
                        NonQuery("CREATE TABLE IF NOT EXISTS main.__viewcols (view TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, type TEXT); DELETE FROM main.__viewcols WHERE view = " + Translator.Lit(name), null);
                        for (int i = 0; i < qo.Names.Count; i++)
                        {
                            var col = i < v.Columns.Count ? v.Columns[i].Value : qo.Names[i];
                            if (qo.Types[i] != null && col != "" && col != "*")
                                NonQuery("INSERT INTO main.__viewcols VALUES (" + Translator.Lit(name) + ", " + Translator.Lit(col) + ", " + Translator.Lit(qo.Types[i]) + ")", null);
                        }
                        break;
                    }
                case ProcedureStatementBody p: StoreProc(Translator.TableName(p.ProcedureReference.Name), "P", p, !(p is CreateProcedureStatement)); break;
                case FunctionStatementBody fn:
                    {
                        var kind = fn.ReturnType is SelectFunctionReturnType ? "IF" : fn.ReturnType is ScalarFunctionReturnType ? "FN" : "TF";
                        StoreProc(Translator.TableName(fn.Name), kind, fn, !(fn is CreateFunctionStatement));
                        break;
                    }
                case CreateIndexStatement ci:
                    {
                        var table = Translator.TableName(ci.OnName);
                        NonQuery("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + Translator.Q(table + "_" + ci.Name.Value) + " ON " + Translator.Q(table) + " ("
                            + string.Join(", ", ci.Columns.Select(c => Translator.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")", null);
                        break;
                    }
                case DropIndexStatement di:
                    foreach (var c in di.DropIndexClauses.OfType<DropIndexClause>())
                        NonQuery("DROP INDEX " + (di.IsIfExists ? "IF EXISTS " : "") + Translator.Q(Translator.TableName(c.Object) + "_" + c.Index.Value), null);
                    break;
                case DropProcedureStatement _:
                case DropFunctionStatement _:
                    foreach (var o in ((DropObjectsStatement)st).Objects)
                    {
                        var name = Translator.TableName(o);
                        if (NonQuery("DELETE FROM main.__procs WHERE name = " + Translator.Lit(name), null) == 0 && !((DropObjectsStatement)st).IsIfExists)
                            throw new EngineException(3701, "Cannot drop the " + (st is DropProcedureStatement ? "procedure" : "function") + " '" + name + "', because it does not exist or you do not have permission.", 11);
                    }
                    break;
                case DropTableStatement _:
                case DropViewStatement _:
                    {
                        var d = (DropObjectsStatement)st;
                        var kind = st is DropTableStatement ? "TABLE" : "VIEW";
                        foreach (var o in d.Objects)
                        {
                            var name = Translator.TableName(o);
                            if (!d.IsIfExists && Columns(name) == null)
                                throw new EngineException(3701, "Cannot drop the " + kind.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", 11);
                            NonQuery("DROP " + kind + " IF EXISTS " + (name.StartsWith("#") ? "temp." : "") + Translator.Q(name), null);
                        }
                        break;
                    }
                case TruncateTableStatement tt:
                    {
                        var name = Translator.TableName(tt.TableName);
                        if (Columns(name) == null) throw new EngineException(208, "Invalid object name '" + name + "'.");
                        NonQuery("DELETE FROM " + Translator.Q(name), null);
                        if (IdentityColumn(name) != null) NonQuery("DELETE FROM " + (name.StartsWith("#") ? "temp." : "main.") + "sqlite_sequence WHERE name = " + Translator.Lit(name), null);
                        break;
                    }
                default:
                    throw new EngineException(102, "The stand-in does not support " + st.GetType().Name.Replace("Statement", "") + " statements.");
            }
            ClearCaches();
        }

        /// <summary>
        /// ALTER TABLE that SQLite cannot do in place (a column with IDENTITY or NOT NULL without a default, a DEFAULT
        /// constraint): the table is built anew from its definitions changed by edit, with the new column after the
        /// others, its rows copied (an IDENTITY numbers them in order) and its indexes remade.
        /// </summary>
        void Rebuild(string table, Func<string, string> edit, string colSql)
        {
            var sql = Convert.ToString(Scalar("SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = @n COLLATE NOCASE", null, null, ("@n", table)));
            var indexes = new List<string>();
            using (var c = Conn.CreateCommand())
            {
                c.CommandText = "SELECT sql FROM main.sqlite_master WHERE type = 'index' AND sql IS NOT NULL AND tbl_name = @n COLLATE NOCASE";
                c.Parameters.AddWithValue("@n", table);
                using (var r = c.ExecuteReader()) while (r.Read()) indexes.Add(r.GetString(0) + ";");
            }
            // the column definitions and table constraints of the CREATE TABLE text, split at its top-level commas
            var items = new List<string>();
            int depth = 0, start = sql.IndexOf('(') + 1;
            char quote = '\0';
            for (int i = start; i < sql.Length; i++)
            {
                char ch = sql[i];
                if (quote != '\0') { if (ch == quote) quote = '\0'; }
                else if (ch == '\'' || ch == '"') quote = ch;
                else if (ch == '(') depth++;
                else if ((ch == ',' && depth == 0) || (ch == ')' && depth-- == 0)) { items.Add(sql.Substring(start, i - start).Trim()); start = i + 1; }
            }
            var cols = items.Where(x => x.StartsWith("\"")).Select(edit).ToList();
            if (colSql != null) cols.Add(colSql);
            var cons = items.Where(x => !x.StartsWith("\"")).Select(edit);
            var names = string.Join(", ", Columns(table).Keys.Select(Translator.Q));
            NonQuery("PRAGMA legacy_alter_table = ON; CREATE TABLE \"__rebuild\" (" + string.Join(", ", cols.Concat(cons)) + ");"
                + " INSERT INTO \"__rebuild\" (" + names + ") SELECT " + names + " FROM " + Translator.Q(table) + " ORDER BY rowid;"
                + " DROP TABLE " + Translator.Q(table) + "; ALTER TABLE \"__rebuild\" RENAME TO " + Translator.Q(table) + "; PRAGMA legacy_alter_table = OFF; "
                + string.Concat(indexes), null);
            ClearCaches();
        }

        /// <summary>CREATE TABLE / DECLARE @t TABLE / #temp: T-SQL column types kept in the declarations.</summary>
        void CreateTable(string name, TableDefinition def, bool temp, Frame f)
        {
            var tr = new Translator(this, f);
            var pk = new List<string>();
            var extra = new List<string>();
            foreach (var c in def.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = c.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                if (c.IsPrimaryKey) pk = cols;
                else extra.Add("UNIQUE (" + string.Join(", ", cols.Select(Translator.Q)) + ")");
            }
            var defaults = def.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null)
                .ToDictionary(d => d.Column.Value, d => d.Expression, StringComparer.OrdinalIgnoreCase);
            string ident = null;
            long seed = 1;
            var cols2 = new List<string>();
            foreach (var cd in def.ColumnDefinitions)
            {
                cols2.Add(ColumnSql(cd, tr, pk, defaults, out var isIdent));
                if (isIdent)
                {
                    ident = cd.ColumnIdentifier.Value;
                    if (cd.IdentityOptions?.IdentitySeed != null) seed = (long)EngineTypes.Num(Eval(cd.IdentityOptions.IdentitySeed, f));
                }
            }
            if (pk.Count > 0 && !(ident != null && pk.Count == 1 && pk[0].Equals(ident, StringComparison.OrdinalIgnoreCase)))
                extra.Insert(0, (ident != null ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", pk.Select(Translator.Q)) + ")");
            NonQuery("CREATE " + (temp ? "TEMP " : "") + "TABLE " + Translator.Q(name) + " (" + string.Join(", ", cols2.Concat(extra)) + ")", null);
            if (ident != null && seed != 1)
                NonQuery("INSERT INTO " + (temp ? "temp." : "main.") + "sqlite_sequence (name, seq) VALUES (" + Translator.Lit(name) + ", " + (seed - 1) + ")", null);
            ClearCaches();
        }

        string ColumnSql(ColumnDefinition cd, Translator tr, List<string> pk, Dictionary<string, ScalarExpression> defaults, out bool ident)
        {
            var name = cd.ColumnIdentifier.Value;
            if (cd.DataType == null) throw new EngineException(102, "The stand-in does not support computed column '" + name + "'.");
            var type = EngineTypes.Of(cd.DataType);
            ident = cd.IdentityOptions != null;
            var sb = Translator.Q(name) + " " + (ident ? "integer PRIMARY KEY AUTOINCREMENT" : type + (EngineTypes.IsStr(type) ? " COLLATE NOCASE" : ""));
            foreach (var c in cd.Constraints)
            {
                if (c is NullableConstraintDefinition n && !n.Nullable && !ident) sb += " NOT NULL";
                else if (c is UniqueConstraintDefinition u)
                {
                    if (u.IsPrimaryKey) { if (!ident) pk.Add(name); }
                    else sb += " UNIQUE";
                }
            }
            ScalarExpression dflt = cd.DefaultConstraint?.Expression;
            if (dflt == null && defaults != null) defaults.TryGetValue(name, out dflt);
            if (dflt != null) sb += " DEFAULT (" + tr.Expr(dflt) + ")";
            return sb;
        }
        #endregion

        /// <summary>sys.databases: the database files of the data folder.</summary>
        internal string Databases()
        {
            var names = eng.DatabaseNames();
            NonQuery("DROP TABLE IF EXISTS temp.sys_databases; CREATE TEMP TABLE sys_databases (name nvarchar_128 COLLATE NOCASE, database_id int);"
                + string.Concat(names.Select((n, i) => "INSERT INTO temp.sys_databases VALUES (" + Translator.Lit(n) + ", " + (i + 1) + ");")), null);
            ClearCaches();
            return "sys_databases";
        }

        internal int? DatabaseId(string name)
        {
            int i = eng.DatabaseNames().FindIndex(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
            return i < 0 ? (int?)null : i + 1;
        }

        #region procedures and functions
        static string ProcName(string raw)
        {
            var n = raw.Trim();
            if (n.Any(char.IsWhiteSpace)) return n;   // not a name (a statement sent as one): "Could not find stored procedure" with it whole
            int semi = n.IndexOf(';');
            if (semi > 0) n = n.Substring(0, semi);
            n = n.Replace("[", "").Replace("]", "");
            return n.Substring(n.LastIndexOf('.') + 1);
        }

        void StoreProc(string name, string kind, TSqlStatement st, bool replace)
        {
            var body = string.Concat(Enumerable.Range(st.FirstTokenIndex, st.LastTokenIndex - st.FirstTokenIndex + 1).Select(i => st.ScriptTokenStream[i].Text));
            if (!replace && ObjectId(name, null) != null)
                throw new EngineException(2714, "There is already an object named '" + name + "' in the database.");
            NonQuery("INSERT OR REPLACE INTO main.__procs (name, kind, body) VALUES (" + Translator.Lit(name) + ", '" + kind + "', " + Translator.Lit(body) + ")", null);
        }

        ProcedureStatementBodyBase LoadProc(string name, string kinds)
        {
            string kind = null, body = null;
            try
            {
                using (var c = Conn.CreateCommand())
                {
                    c.CommandText = "SELECT kind, body FROM main.__procs WHERE name = @n";
                    c.Parameters.AddWithValue("@n", name);
                    using (var r = c.ExecuteReader()) if (r.Read()) { kind = r.GetString(0); body = r.GetString(1); }
                }
            }
            catch (Microsoft.Data.Sqlite.SqliteException e) { throw Map(e); }
            if (kind == null || !kinds.Contains(kind)) return null;
            var script = (TSqlScript)eng.Parse(body);
            return (ProcedureStatementBodyBase)script.Batches[0].Statements[0];
        }

        /// <summary>Runs a multi-statement table-valued function; its rows stay in a temp table until the request ends.</summary>
        internal string TableFunction(string name, List<object> values)
        {
            var fn = (FunctionStatementBody)LoadProc(ProcName(name), "TF") ?? throw new EngineException(208, "Invalid object name '" + name + "'.");
            var ret = ((TableValuedFunctionReturnType)fn.ReturnType).DeclareTableVariableBody;
            var f = new Frame { IsProc = true };
            Bind(fn.Parameters, values.Select(v => new Arg { Value = v ?? DBNull.Value, IsDefault = v == null }).ToList(), f, name);
            var tv = ret.VariableName.Value;
            NonQuery("DROP TABLE IF EXISTS temp." + Translator.Q(tv), null);
            CreateTable(tv, ret.Definition, true, f);
            var saved = cur;
            cur = new ExecResult();
            try { ExecList(fn.StatementList, f); }
            catch (ReturnSignal) { }
            finally { cur = saved; DropTables(f); }
            var tmp = "__tf" + (++tfCount);
            NonQuery("ALTER TABLE temp." + Translator.Q(tv) + " RENAME TO " + Translator.Q(tmp), null);
            tfTables.Add(tmp);
            ClearCaches();
            return tmp;
        }

        int tfCount;
        readonly List<string> tfTables = new List<string>();

        /// <summary>Drops the rows of table-valued functions at the end of a request.</summary>
        void DropFunctionTables()
        {
            foreach (var t in tfTables) try { NonQuery("DROP TABLE IF EXISTS temp." + Translator.Q(t), null); } catch (EngineException) { }
            tfTables.Clear();
        }

        internal FunctionStatementBody InlineFunction(string name) => (FunctionStatementBody)LoadProc(ProcName(name), "IF");

        internal Tuple<string, FunctionStatementBody> ScalarFunction(string name)
        {
            var fn = (FunctionStatementBody)LoadProc(ProcName(name), "FN");
            return fn == null ? null : Tuple.Create(EngineTypes.Of(((ScalarFunctionReturnType)fn.ReturnType).DataType), fn);
        }

        /// <summary>Binds call arguments (by name or by position) to a procedure's parameters.</summary>
        void Bind(IList<ProcedureParameter> ps, IList<Arg> args, Frame f, string name)
        {
            for (int i = 0; i < ps.Count; i++)
            {
                var p = ps[i];
                var pname = p.VariableName.Value;
                var type = EngineTypes.Of(p.DataType);
                var a = args.FirstOrDefault(x => !string.IsNullOrEmpty(x.Name) && x.Name.Equals(pname, StringComparison.OrdinalIgnoreCase))
                    ?? (i < args.Count && string.IsNullOrEmpty(args[i].Name) ? args[i] : null);
                object v;
                if (a != null && !a.IsDefault) v = EngineTypes.To(a.Value, type);
                else if (p.Value != null) v = EngineTypes.To(Eval(p.Value, f), type);
                else throw new EngineException(201, "Procedure or function '" + name + "' expects parameter '" + pname + "', which was not supplied.");
                f.Vars[pname] = new Var { Type = type, Value = v };
                if (a != null) { a.Param = pname; a.DeclType = type; a.Output &= p.Modifier == ParameterModifier.Output || a.Target == null; }
            }
            foreach (var a in args.Where(x => !string.IsNullOrEmpty(x.Name) && x.Param == null))
                throw new EngineException(8145, a.Name + " is not a parameter for procedure " + name + ".");
        }

        void Collect(IList<Arg> args, Frame f)
        {
            foreach (var a in args) if (a.Param != null && f.Vars.TryGetValue(a.Param, out var v)) a.Result = v.Value;
        }

        /// <summary>Runs a stored procedure (or sp_executesql); returns its RETURN value.</summary>
        int CallProc(string rawName, IList<Arg> args)
        {
            var name = ProcName(rawName);
            var f = new Frame { IsProc = true };
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                if (args.Count == 0) throw new EngineException(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                var rest = args.Skip(2).ToList();
                if (args.Count > 1 && !(args[1].Value is DBNull) && Convert.ToString(args[1].Value).Trim().Length > 0)
                {
                    var decl = (TSqlScript)eng.Parse("CREATE PROCEDURE __p " + args[1].Value + " AS RETURN");
                    Bind(((ProcedureStatementBody)decl.Batches[0].Statements[0]).Parameters, rest, f, name);
                }
                f.IsProc = false;
                try { RunText(Convert.ToString(args[0].Value), f); }
                catch (ReturnSignal) { }
                finally { DropTables(f); }
                Collect(rest, f);
                return 0;
            }
            var body = LoadProc(name, "P") as ProcedureStatementBody
                ?? throw new EngineException(2812, "Could not find stored procedure '" + name + "'.");
            Bind(body.Parameters, args, f, name);
            bool saved = nocount;
            int ret = 0;
            try { ExecList(body.StatementList, f); }
            catch (ReturnSignal r) { ret = r.Value ?? 0; }
            finally { nocount = saved; DropTables(f); }
            Collect(args, f);
            return ret;
        }

        /// <summary>A scalar user function called from SQL (t_udf('name', args...)).</summary>
        object CallScalar(object[] a)
        {
            var fn = ScalarFunction(Convert.ToString(a[0]));
            var f = new Frame { IsProc = true };
            Bind(fn.Item2.Parameters, a.Skip(1).Select(x => new Arg { Value = x ?? DBNull.Value }).ToList(), f, Convert.ToString(a[0]));
            var saved = cur;
            cur = new ExecResult();
            inFunction++;
            try { ExecList(fn.Item2.StatementList, f); }
            catch (ReturnSignal r) { return EngineTypes.ToSqlite(EngineTypes.To(r.Result, fn.Item1)); }
            finally { cur = saved; DropTables(f); inFunction--; }
            return DBNull.Value;
        }

        /// <summary>EXEC proc ..., EXEC @r = proc ..., EXEC (@sql).</summary>
        void ExecExecute(ExecuteSpecification spec, Frame f)
        {
            if (spec.ExecutableEntity is ExecutableStringList sl)
            {
                var text = string.Concat(sl.Strings.Select(s => Convert.ToString(Eval(s, f))));
                var f2 = new Frame { IsProc = true };   // its #temp tables end with it, as on SQL Server
                try { RunText(text, f2); }
                catch (ReturnSignal) { }
                finally { DropTables(f2); }
                return;
            }
            var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
            var name = pr.ProcedureReference.ProcedureReference != null
                ? Translator.TableName(pr.ProcedureReference.ProcedureReference.Name)
                : Convert.ToString(Eval(pr.ProcedureReference.ProcedureVariable, f));
            var args = pr.Parameters.Select(p => new Arg
            {
                Name = p.Variable?.Name,
                IsDefault = p.ParameterValue is DefaultLiteral,
                Value = p.ParameterValue is DefaultLiteral ? DBNull.Value : p.ParameterValue is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers.Last().Value : Eval(p.ParameterValue, f),
                Output = p.IsOutput,
                Target = p.IsOutput ? (p.ParameterValue as VariableReference)?.Name : null,
            }).ToList();
            int ret = CallProc(name, args);
            foreach (var a in args.Where(x => x.Output && x.Target != null && x.Param != null)) SetVar(f, a.Target, a.Result);
            if (spec.Variable != null) SetVar(f, spec.Variable.Name, ret);
        }
        #endregion
    }
}
