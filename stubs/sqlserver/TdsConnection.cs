// Stand-in for Microsoft SQL Server: one client connection speaking TDS 7.4 (pre-login without encryption,
// LOGIN7, SQL batches, RPC calls, transaction manager requests, attention, connection reset) over an
// IEngineSession. Not part of the project's own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Serves one TDS client connection until it closes.</summary>
    sealed class TdsConnection
    {
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        const int DONE_MORE = 0x1, DONE_ERROR = 0x2, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
        const int CMD_SELECT = 0xC1, CMD_DML = 0xC5;

        readonly TcpClient client;
        readonly Stream stream;
        readonly ISqlEngine engine;
        IEngineSession session;
        string database, loginDatabase;
        int packetSize = 4096;
        byte packetId;
        long transactionId;

        public TdsConnection(TcpClient client, ISqlEngine engine)
        {
            this.client = client;
            this.engine = engine;
            stream = client.GetStream();
        }

        #region 消息循环

        public void Run()
        {
            try
            {
                while (ReadMessage(out byte type, out byte status, out byte[] data))
                {
                    if (type == 0x12) Send(PreLogin());
                    else if (type == 0x10) { if (!Login(data)) break; }
                    else if (type == 0x06) Send(Done(new TdsWriter(), DONE, DONE_ATTN, 0, 0));
                    else
                    {
                        bool wasInTran = session.InTransaction;
                        var w = new TdsWriter();
                        try
                        {
                            if ((status & 0x08) != 0) { Reset(); wasInTran = false; }
                            if (type == 0x01) Batch(w, data, wasInTran);
                            else if (type == 0x03) Rpc(w, data, wasInTran);
                            else if (type == 0x0E) TransactionRequest(w, data, wasInTran);
                            else throw new NotSupportedException("TDS message type " + type + " is not supported");
                        }
                        catch (Exception e)
                        {
                            w = new TdsWriter();
                            Error(w, new EngineError { Message = e.Message }, null);
                            Done(w, DONE, DONE_ERROR, 0, 0);
                        }
                        Send(w);
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine("connection: " + e); }
            finally
            {
                session?.Dispose();
                client.Close();
            }
        }

        /// <summary>Connection reset from the pool: the session is reset and goes back to the login's database.</summary>
        void Reset()
        {
            session.Reset();
            if (!string.Equals(session.Database, loginDatabase, StringComparison.OrdinalIgnoreCase))
                session.ExecuteBatch("USE [" + loginDatabase + "]");
            database = session.Database;
        }

        /// <summary>Reads one message (its packets up to END OF MESSAGE); false when the client has gone.</summary>
        bool ReadMessage(out byte type, out byte status, out byte[] data)
        {
            type = status = 0; data = null;
            var body = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFully(header, 8)) return false;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int len = header[2] << 8 | header[3];
                var part = new byte[len - 8];
                if (!ReadFully(part, part.Length)) return false;
                body.Write(part, 0, part.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            data = body.ToArray();
            return true;
        }

        bool ReadFully(byte[] b, int n)
        {
            for (int got = 0, k; got < n; got += k)
                if ((k = stream.Read(b, got, n - got)) <= 0) return false;
            return true;
        }

        /// <summary>Sends a token stream as tabular-result packets of the negotiated size.</summary>
        void Send(TdsWriter w)
        {
            var data = w.ToArray();
            int chunk = packetSize - 8, pos = 0;
            do
            {
                int n = Math.Min(chunk, data.Length - pos);
                bool last = pos + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = 0x04; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = 0; p[5] = 51; p[6] = ++packetId; p[7] = 0;
                Buffer.BlockCopy(data, pos, p, 8, n);
                stream.Write(p, 0, p.Length);
                pos += n;
            } while (pos < data.Length);
            stream.Flush();
        }

        #endregion

        #region 登录

        /// <summary>PRELOGIN answer: version 15.0, ENCRYPT_NOT_SUP (no TLS), no instance, no MARS.</summary>
        static TdsWriter PreLogin()
        {
            var w = new TdsWriter();
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte(i); w.Byte(offset >> 8); w.Byte(offset); w.Byte(options[i].Length >> 8); w.Byte(options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (var o in options) w.Bytes(o);
            return w;
        }

        /// <summary>LOGIN7: opens the session on the Initial Catalog; LOGINACK and the environment.</summary>
        bool Login(byte[] d)
        {
            string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
            int requested = BitConverter.ToInt32(d, 8);
            string db = Field(68);
            if (db.Length == 0) db = "master";
            var w = new TdsWriter();
            try { session = engine.OpenSession(db); }
            catch (Exception e)
            {
                Error(w, new EngineError { Number = 4060, Severity = 11, Message = e.Message }, null);
                Send(Done(w, DONE, DONE_ERROR, 0, 0));
                return false;
            }
            database = loginDatabase = session.Database ?? db;
            EnvChange(w, 1, database, "master");
            w.Token(0xE3, t => { t.Byte(7); t.Byte(5); t.Bytes(TdsType.ServerCollation); t.Byte(0); });
            w.Token(0xAD, t =>
            {
                t.Byte(1); t.Bytes(new byte[] { 0x74, 0, 0, 0x04 });
                t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            int size = requested >= 512 && requested <= 32767 ? requested : 4096;
            EnvChange(w, 4, size.ToString(), packetSize.ToString());
            Send(Done(w, DONE, 0, 0, 0));
            packetSize = size;
            return true;
        }

        void EnvChange(TdsWriter w, int type, string newValue, string oldValue) =>
            w.Token(0xE3, t => { t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue); });

        #endregion

        #region 批处理、存储过程与事务

        void Batch(TdsWriter w, byte[] data, bool wasInTran)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            string sql = r.Unicode((data.Length - r.Pos) / 2);
            var res = Run(() => session.ExecuteBatch(sql));
            Log(res, sql);
            Environment(w, wasInTran, res);
            if (!WriteItems(w, res.Items, DONE, null)) Done(w, DONE, 0, 0, 0);
        }

        void Rpc(TdsWriter w, byte[] data, bool wasInTran)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            while (!r.Eof)
            {
                int nameLen = r.UShort();
                string name = nameLen == 0xFFFF ? ProcName(r.UShort()) : r.Unicode(nameLen);
                r.UShort();   // option flags (WithRecomp, NoMetaData)
                var ps = new List<SqlParam>();
                var types = new List<TdsType>();
                while (!r.Eof && r.Peek() != 0xFF && r.Peek() != 0xFE && r.Peek() != 0x80)
                {
                    var p = new SqlParam { Name = r.BVarChar() };
                    p.IsOutput = (r.Byte() & 0x01) != 0;
                    var t = TdsType.Read(r);
                    p.TypeName = t.Name;
                    p.Value = t.ReadValue(r);
                    ps.Add(p); types.Add(t);
                }
                bool more = !r.Eof;
                if (more) r.Byte();
                var res = Run(() => session.ExecuteProcedure(name, ps));
                Log(res, name == "sp_executesql" && ps.Count > 0 ? Convert.ToString(ps[0].Value) : "EXEC " + name);
                Environment(w, wasInTran, res);
                wasInTran = session.InTransaction;
                bool error = res.Items.Exists(i => i is EngineError e && e.Severity > 10);
                WriteItems(w, res.Items, DONEINPROC, name);
                w.Byte(0x79); w.Int(res.ReturnStatus ?? 0);
                for (int k = 0; k < ps.Count; k++)
                {
                    if (!ps[k].IsOutput) continue;
                    var o = res.OutputParams.Find(x => string.Equals(Bare(x.Name), Bare(ps[k].Name), StringComparison.OrdinalIgnoreCase));
                    var t = types[k].ForReturn();
                    w.Byte(0xAC); w.UShort(k); w.BVarChar(ps[k].Name); w.Byte(0x01); w.Int(0); w.UShort(0x0001);
                    t.WriteInfo(w);
                    t.WriteValue(w, o != null ? o.Value : ps[k].Value);
                }
                Done(w, DONEPROC, (error ? DONE_ERROR : 0) | (more ? DONE_MORE : 0), 0, 0);
            }
        }

        static string Bare(string name) => (name ?? "").TrimStart('@');

        static string ProcName(int id) => id == 10 ? "sp_executesql" : "sp_procid_" + id;

        /// <summary>Transaction manager request: TM_BEGIN_XACT (5), TM_COMMIT_XACT (7), TM_ROLLBACK_XACT (8); names are byte-length prefixed.</summary>
        void TransactionRequest(TdsWriter w, byte[] data, bool wasInTran)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            int request = r.UShort();
            var res = Run(() =>
            {
                if (request == 5) { r.Byte(); session.BeginTransaction(r.Unicode(r.Byte() / 2)); }
                else if (request == 7 || request == 8)
                {
                    string name = r.Unicode(r.Byte() / 2);
                    if (request == 7) session.CommitTransaction(name); else session.RollbackTransaction(name);
                    if (!r.Eof && (r.Byte() & 0x01) != 0)
                    {
                        Environment(w, wasInTran, new ExecResult());
                        wasInTran = session.InTransaction;
                        r.Byte(); session.BeginTransaction(r.Unicode(r.Byte() / 2));
                    }
                }
                else throw new NotSupportedException("transaction manager request " + request + " is not supported");
                return new ExecResult();
            });
            Environment(w, wasInTran, res);
            if (!WriteItems(w, res.Items, DONE, null)) Done(w, DONE, 0, 0, 0);
        }

        ExecResult Run(Func<ExecResult> f)
        {
            try { return f() ?? new ExecResult(); }
            catch (Exception e)
            {
                var res = new ExecResult();
                res.Items.Add(new EngineError { Message = e.Message });
                return res;
            }
        }

        /// <summary>The errors a request ends with, on the console as the script errors are (what the client was refused).</summary>
        void Log(ExecResult res, string request)
        {
            foreach (var e in res.Items)
                if (e is EngineError err && err.Severity > 10)
                    Console.Error.WriteLine("Msg " + err.Number + " (" + session.Database + "): " + err.Message + "\n  in: " + Shorten(string.Join(" ", request.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))));
        }

        static string Shorten(string s) => s.Length > 500 ? s.Substring(0, 500) + " ..." : s;

        /// <summary>ENVCHANGE for a database switched by USE and for a transaction begun or ended by the request.</summary>
        void Environment(TdsWriter w, bool wasInTran, ExecResult res)
        {
            if (session.Database != null && !string.Equals(session.Database, database, StringComparison.OrdinalIgnoreCase))
            {
                EnvChange(w, 1, session.Database, database);
                database = session.Database;
            }
            bool inTran = session.InTransaction;
            if (inTran == wasInTran) return;
            byte type = (byte)(inTran ? 8 : res.Items.Exists(i => i is EngineError) ? 10 : 9);
            if (inTran) transactionId++;
            w.Token(0xE3, t =>
            {
                t.Byte(type);
                if (!inTran) t.Byte(0);
                t.Byte(8); t.Long(transactionId);
                if (inTran) t.Byte(0);
            });
        }

        #endregion

        #region 结果

        /// <summary>Writes result sets, row counts and errors; false when the last DONE still has to be written.</summary>
        bool WriteItems(TdsWriter w, List<object> items, byte doneToken, string procName)
        {
            bool finished = false;
            for (int i = 0; i < items.Count; i++)
            {
                int more = doneToken != DONE || i < items.Count - 1 ? DONE_MORE : 0;
                switch (items[i])
                {
                    case ResultSet rs:
                        WriteResultSet(w, rs);
                        if (i + 1 < items.Count && items[i + 1] is RowCount own && own.Count == rs.Rows.Count)
                        {
                            i++;
                            more = doneToken != DONE || i < items.Count - 1 ? DONE_MORE : 0;
                        }
                        Done(w, doneToken, more | DONE_COUNT, CMD_SELECT, rs.Rows.Count);
                        break;
                    case RowCount rc:
                        Done(w, doneToken, more | DONE_COUNT, CMD_DML, rc.Count);
                        break;
                    case EngineError e:
                        Error(w, e, procName);
                        if (e.Severity <= 10 && more != 0) continue;
                        Done(w, doneToken, more | (e.Severity > 10 ? DONE_ERROR : 0), 0, 0);
                        break;
                    default: continue;
                }
                finished = more == 0;
            }
            return finished;
        }

        void WriteResultSet(TdsWriter w, ResultSet rs)
        {
            var types = new TdsType[rs.Columns.Count];
            w.Byte(0x81); w.UShort(rs.Columns.Count);
            for (int c = 0; c < types.Length; c++)
            {
                types[c] = TdsType.ForColumn(rs.Columns[c], rs.Rows, c);
                w.Int(0); w.UShort(0x0001 | 0x0008);
                types[c].WriteInfo(w);
                w.BVarChar(rs.Columns[c].Name ?? "");
            }
            foreach (var row in rs.Rows)
            {
                w.Byte(0xD1);
                for (int c = 0; c < types.Length; c++) types[c].WriteValue(w, row[c]);
            }
        }

        static void Error(TdsWriter w, EngineError e, string procName) =>
            w.Token((byte)(e.Severity > 10 ? 0xAA : 0xAB), t =>
            {
                t.Int(e.Number); t.Byte(1); t.Byte(e.Severity);
                t.USVarChar(e.Message); t.BVarChar("localhost"); t.BVarChar(procName ?? ""); t.Int(1);
            });

        static TdsWriter Done(TdsWriter w, byte token, int status, int curCmd, long count)
        {
            w.Byte(token); w.UShort(status); w.UShort(curCmd); w.Long(count);
            return w;
        }

        #endregion
    }
}
