// Stand-in for Microsoft SQL Server: the contract between the TDS front end (Tds*.cs) and the
// T-SQL engine over SQLite (Engine*.cs). Not part of the project's own code.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    /// <summary>A parameter of an RPC call, or an OUTPUT value handed back.</summary>
    public sealed class SqlParam
    {
        public string Name;          // with the leading '@'; may be empty for positional RPC parameters
        public object Value;         // DBNull.Value for NULL; int, long, short, byte, bool, decimal, double, float, DateTime, string, byte[], Guid
        public bool IsOutput;
        public string TypeName;      // SQL type as declared by the client, e.g. "int", "nvarchar(50)", "decimal(18,2)" (may be null)
    }

    /// <summary>A column of a result set.</summary>
    public sealed class ResultColumn
    {
        public string Name;
        public Type ClrType;         // typeof(int), long, short, byte, bool, decimal, double, DateTime, string, byte[], Guid
        public int Scale = 4;        // for decimal
    }

    /// <summary>One result set.</summary>
    public sealed class ResultSet
    {
        public List<ResultColumn> Columns = new List<ResultColumn>();
        public List<object[]> Rows = new List<object[]>();   // DBNull.Value for NULL
    }

    /// <summary>"N rows affected" of one INSERT/UPDATE/DELETE/SELECT statement (DONE/DONEINPROC count).</summary>
    public sealed class RowCount
    {
        public int Count;
    }

    /// <summary>An error raised while running (the batch or procedure stops there).</summary>
    public sealed class EngineError
    {
        public int Number = 50000;
        public string Message;
        public int Severity = 16;
    }

    /// <summary>What one batch or one RPC call produced, in order.</summary>
    public sealed class ExecResult
    {
        public List<object> Items = new List<object>();     // ResultSet, RowCount, EngineError, in the order they happened
        public int? ReturnStatus;                            // RETURN value of a procedure called by RPC
        public List<SqlParam> OutputParams = new List<SqlParam>();  // OUTPUT parameters of an RPC call, with their final values
    }

    public interface ISqlEngine
    {
        /// <summary>Run a script file's text: batches split on GO lines; CREATE DATABASE and USE switch the database.</summary>
        void RunScript(string scriptText);
        /// <summary>Open a connection-level session on the database named by the login's Initial Catalog.</summary>
        IEngineSession OpenSession(string database);
    }

    public interface IEngineSession : IDisposable
    {
        string Database { get; }
        /// <summary>SQL batch (SQLBatch packet).</summary>
        ExecResult ExecuteBatch(string sql);
        /// <summary>RPC call: a stored procedure by name ([dbo].[X], dbo.X, X, any case) or sp_executesql (first param the statement, second the declarations, then the values).</summary>
        ExecResult ExecuteProcedure(string name, IList<SqlParam> parameters);
        /// <summary>Transaction manager requests (name may be null or empty).</summary>
        void BeginTransaction(string name);
        void CommitTransaction(string name);
        void RollbackTransaction(string name);
        bool InTransaction { get; }
        /// <summary>Connection reset from the pool: roll back an open transaction, drop temp tables.</summary>
        void Reset();
    }
}
