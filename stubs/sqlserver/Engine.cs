// Stand-in for Microsoft SQL Server: the T-SQL engine over SQLite. Each database (Initial Catalog)
// is one SQLite file in the data folder. Not part of the project's own code.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>T-SQL engine: parses with ScriptDom, runs the procedural part itself and the data statements in SQLite.</summary>
    public sealed class SqliteEngine : ISqlEngine
    {
        internal readonly string DataFolder;
        internal readonly ConcurrentDictionary<string, TSqlFragment> ParseCache = new ConcurrentDictionary<string, TSqlFragment>();

        public SqliteEngine(string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
        }

        internal string FileOf(string db) => Path.Combine(DataFolder, db.ToLowerInvariant() + ".db");

        internal bool Exists(string db) => db.Equals("master", StringComparison.OrdinalIgnoreCase) || File.Exists(FileOf(db));

        internal List<string> DatabaseNames() =>
            new[] { "master" }.Concat(Directory.GetFiles(DataFolder, "*.db").Select(Path.GetFileNameWithoutExtension).Where(n => n != "master")).ToList();

        public void RunScript(string scriptText)
        {
            using (var s = new EngineSession(this, "master"))
            {
                foreach (var batch in SplitBatches(scriptText))
                {
                    var r = s.ExecuteBatch(batch);
                    foreach (var e in r.Items.OfType<EngineError>())
                        Console.Error.WriteLine("Msg " + e.Number + " (" + s.Database + "): " + e.Message + "\n  in: " + batch.Trim().Split('\n')[0]);
                }
            }
        }

        public IEngineSession OpenSession(string database)
        {
            if (string.IsNullOrEmpty(database)) database = "master";
            if (!Exists(database))
                throw new InvalidOperationException("Cannot open database \"" + database + "\" requested by the login. The login failed.");
            return new EngineSession(this, database);
        }

        /// <summary>Splits a script on its GO lines.</summary>
        internal static IEnumerable<string> SplitBatches(string text)
        {
            var sb = new StringBuilder();
            foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (Regex.IsMatch(line, @"^\s*go\s*(\d+)?\s*;?\s*(--.*)?$", RegexOptions.IgnoreCase))
                {
                    if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
                    sb.Clear();
                }
                else sb.Append(line).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
        }

        /// <summary>Opens a database file with the engine's functions and catalogue.</summary>
        internal SqliteConnection Open(string db)
        {
            var c = new SqliteConnection("Data Source=" + FileOf(db) + ";Default Timeout=30;Pooling=False");
            c.Open();
            // an unknown "name" is an error as on SQL Server, not a string literal
            SQLitePCL.raw.sqlite3_db_config(c.Handle, SQLitePCL.raw.SQLITE_DBCONFIG_DQS_DML, 0, out _);
            SQLitePCL.raw.sqlite3_db_config(c.Handle, SQLitePCL.raw.SQLITE_DBCONFIG_DQS_DDL, 0, out _);
            EngineFunctions.Register(c);
            // Chinese_PRC_CI_AS compares as NOCASE and, like SQL Server's =, ignores trailing spaces
            c.CreateCollation("NOCASE", EngineFunctions.CompareCi);
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE name='__procs'";
                if (Convert.ToInt64(cmd.ExecuteScalar()) == 0)
                {
                    cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, body TEXT)";
                    cmd.ExecuteNonQuery();
                }
            }
            return c;
        }

        /// <summary>Parses T-SQL text (cached).</summary>
        internal TSqlFragment Parse(string sql)
        {
            if (ParseCache.TryGetValue(sql, out var f)) return f;
            var parser = new TSql160Parser(true);
            IList<ParseError> errors;
            using (var rd = new StringReader(sql)) f = parser.Parse(rd, out errors);
            if (errors.Count > 0)
                throw new EngineException(102, errors[0].Message);
            if (ParseCache.Count > 5000) ParseCache.Clear();
            ParseCache[sql] = f;
            return f;
        }
    }

    /// <summary>An error that stops the batch.</summary>
    sealed class EngineException : Exception
    {
        public readonly EngineError Error;
        public EngineException(int number, string message, int severity = 16) : base(message)
        {
            Error = new EngineError { Number = number, Message = message, Severity = severity };
        }
    }

    /// <summary>RETURN of a procedure or batch.</summary>
    sealed class ReturnSignal : Exception { public int? Value; public object Result = DBNull.Value; }

    /// <summary>BREAK / CONTINUE of a WHILE loop.</summary>
    sealed class LoopSignal : Exception { public bool Break; }
}
