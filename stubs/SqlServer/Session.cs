// Stand-in for SQL Server, used only for this project's tests and runs.
// One client connection: PRELOGIN, LOGIN7, SQL batches, sp_executesql RPCs, transaction manager
// requests and attention, executed on the client's own SQLite connection to its catalog file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    class Session
    {
        static int nextSpid = 50;
        static long nextTransaction;

        readonly TcpClient client;
        readonly TdsStream tds;
        SqliteConnection db;
        string catalog, loginCatalog;
        bool inTransaction, noCount, rpc;
        long transactionId;
        int packetSize = 4096;   // negotiated at login, used from the answer after it
        TokenWriter w;
        Dictionary<string, object> prms = new Dictionary<string, object>();
        HashSet<string> stringParams = new HashSet<string>();
        readonly Dictionary<string, Dictionary<string, string>> columnCache = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public Session(TcpClient client)
        {
            this.client = client;
            tds = new TdsStream(client.GetStream(), Interlocked.Increment(ref nextSpid));
        }

        public void Run()
        {
            try
            {
                bool loggedIn = false;
                for (byte[] msg; (msg = tds.Read(out byte type)) != null; )
                {
                    w = new TokenWriter();
                    columnCache.Clear();
                    if (type == 0x12) { tds.Send(4, PreLoginAnswer); continue; }
                    if (type == 0x10) loggedIn = Login(msg);
                    else if (!loggedIn) continue;
                    else if (type == 0x06) w.DoneToken(TokenWriter.Done, TokenWriter.Attn, 0, 0);   // attention: the answer was already sent
                    else Request(type, msg);
                    tds.Send(4, w.ToArray());
                    tds.PacketSize = packetSize;
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session failed: " + e); }
            finally
            {
                if (db != null) Store.Close(db, catalog);
                client.Close();
            }
        }

        void Request(byte type, byte[] msg)
        {
            if ((tds.FirstStatus & 0x08) != 0) ResetConnection();
            try
            {
                if (type == 0x01) Batch(msg);
                else if (type == 0x03) Rpc(msg);
                else if (type == 0x0E) TransactionRequest(msg);
                else throw new Exception("TDS request type " + type + " is not supported.");
            }
            catch (Exception e) when (!(e is IOException))
            {
                Console.Error.WriteLine("request failed: " + e);
                w = new TokenWriter();
                w.Message(true, 50000, 16, "SQL Server stand-in: " + e.Message);
                w.FinishBatch();
            }
        }

        // ---- login ----

        /// <summary>PRELOGIN answer: options VERSION 11.0.3128, ENCRYPTION 2 (not supported), INSTOPT, THREADID, MARS off.</summary>
        static readonly byte[] PreLoginAnswer = { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                                                  11, 0, 0x0C, 0x38, 0, 0, 2, 0, 0 };

        /// <summary>LOGIN7: any user and password; the initial catalog must exist (else errors 4060 and 18456).</summary>
        bool Login(byte[] m)
        {
            Func<int, string> field = off => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, off), 2 * BitConverter.ToUInt16(m, off + 2));
            string user = field(40), database = field(68);
            if (database == "") database = "master";
            if (!Store.Exists(database))
            {
                w.Message(true, 4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                w.Message(true, 18456, 14, "Login failed for user '" + user + "'.");
                w.DoneToken(TokenWriter.Done, TokenWriter.Error, 0, 0);
                return false;
            }
            SwitchTo(loginCatalog = database);
            int size = BitConverter.ToInt32(m, 8);
            packetSize = size <= 0 ? 4096 : Math.Max(512, Math.Min(32767, size));
            w.EnvChange(1, database, "master");
            w.Message(false, 5701, 0, "Changed database context to '" + database + "'.");
            w.EnvChange(7, TokenWriter.Collation, new byte[0]);
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            w.DoneToken(TokenWriter.Done, 0, 0, 0);
            return true;
        }

        /// <summary>A pooled connection being reused: like sp_reset_connection, drop the transaction and go back to the login catalog.</summary>
        void ResetConnection()
        {
            if (inTransaction) { try { Store.Exec(db, "ROLLBACK"); } catch (SqliteException) { } }
            inTransaction = noCount = false;
            if (catalog != loginCatalog) SwitchTo(loginCatalog);
        }

        void SwitchTo(string name)
        {
            SqliteConnection next = Store.Open(name);
            if (db != null) Store.Close(db, catalog);
            db = next;
            catalog = name;
        }

        // ---- requests ----

        void Batch(byte[] m)
        {
            rpc = false;
            prms = new Dictionary<string, object>();
            stringParams = new HashSet<string>();
            RunBatch(new TdsReader(m).Rest());
            w.FinishBatch();
        }

        /// <summary>RPC: only sp_executesql (by name or procedure id 10), with typed parameters.</summary>
        void Rpc(byte[] m)
        {
            var r = new TdsReader(m);
            rpc = true;
            ushort nameLen = r.UShort();
            string proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "(procedure id)") : r.Unicode(nameLen);
            r.UShort();
            var names = new List<string>();
            var values = new List<object>();
            prms = new Dictionary<string, object>();
            stringParams = new HashSet<string>();
            try
            {
                while (!r.AtEnd && r.Peek != 0x80 && r.Peek != 0xFF)
                {
                    string name = r.BVarChar().ToLowerInvariant();
                    names.Add(name.StartsWith("@") || name == "" ? name : "@" + name);
                    r.Byte();
                    values.Add(r.Value(out bool isString));
                    if (isString) stringParams.Add(names[names.Count - 1]);
                }
                if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0 || !(values[0] is string))
                    throw new SqlFault(2812, "Could not find stored procedure '" + proc + "'.");
                // Only the parameter values are bound here; the declaration string in the second
                // argument is skipped, so each value keeps the type the client sent. SQL Server
                // instead converts each value to the type declared for it.
                for (int i = 2; i < values.Count; i++) prms[names[i]] = values[i];
                RunBatch((string)values[0]);
            }
            catch (SqlFault f) { Fail(f); }
            w.FinishRpc();
        }

        /// <summary>Transaction manager request: begin (5), commit (7), rollback (8), save (9, ignored).</summary>
        void TransactionRequest(byte[] m)
        {
            var r = new TdsReader(m);
            ushort request = r.UShort();
            rpc = false;
            try
            {
                if (request == 5) BeginTransaction();
                else if (request == 7 || request == 8)
                {
                    r.BVarChar();
                    bool beginAgain = !r.AtEnd && r.Byte() != 0;
                    EndTransaction(request == 7);
                    if (beginAgain) BeginTransaction();
                }
                else if (request != 9) throw new SqlFault(8509, "The SQL Server stand-in supports only local transactions.");
            }
            catch (SqlFault f) { w.Message(true, f.Number, f.Class, f.Message); }
            w.FinishBatch();
        }

        // ---- statements ----

        void RunBatch(string sql)
        {
            try { foreach (Stmt s in Parser.Parse(sql)) Exec(s); }
            catch (SqlFault f) { Fail(f); }   // an error that ends the batch
        }

        void Fail(SqlFault f)
        {
            w.Message(true, f.Number, f.Class, f.Message);
            Done(TokenWriter.Error, 0, 0);
        }

        void Done(ushort status, ushort cmd, long count)
        {
            w.DoneToken(rpc ? TokenWriter.DoneInProc : TokenWriter.Done, (ushort)(TokenWriter.More | status), cmd, count);
        }

        void Exec(Stmt s)
        {
            var i = s as IfStmt;
            var block = s as BlockStmt;
            if (i != null && Condition(i.Cond)) Exec(i.Then);
            else if (i != null) { if (i.Else != null) Exec(i.Else); }
            else if (block != null) foreach (Stmt x in block.Body) Exec(x);
            else
            {
                try { Simple(((SimpleStmt)s).T); }
                catch (SqlFault f) when (!f.Abort) { Fail(f); }
            }
        }

        bool Condition(List<Tok> cond)
        {
            List<Tok> t = Lexer.Lex("SELECT CASE WHEN (");
            t.AddRange(cond);
            t.AddRange(Lexer.Lex(") THEN 1 ELSE 0 END"));
            Translated tr = Translate(t);
            try { using (SqliteCommand cmd = Command(tr.Sql[0], tr.Params)) return Convert.ToInt64(cmd.ExecuteScalar()) == 1; }
            catch (SqliteException e) { throw Map(e, true); }
        }

        void Simple(List<Tok> t)
        {
            string k0 = t[0].U, k1 = t.Count > 1 ? t[1].U : "";
            switch (k0)
            {
                // SAVE TRANSACTION makes no savepoint here, so a later ROLLBACK that names a
                // savepoint rolls back the whole transaction. SQL Server rolls back only to that
                // savepoint. PRINT sends no message here, while SQL Server sends its text as an
                // informational message.
                case "GO": case "PRINT": case "SAVE": return;
                // Only NOCOUNT is honoured here; every other SET option is accepted and has no
                // effect, unlike SQL Server, which applies it.
                case "SET": if (k1 == "NOCOUNT" && t.Count > 2) noCount = t[2].U == "ON"; return;
                case "USE": Use(t.Count > 1 ? t[1].S : ""); return;
                case "BEGIN": BeginTransaction(); Done(0, 0, 0); return;
                case "COMMIT": case "ROLLBACK": EndTransaction(k0 == "COMMIT"); Done(0, 0, 0); return;
                // These statements end the whole batch here with error 50000, while SQL Server
                // runs them.
                case "DECLARE": case "EXEC": case "EXECUTE": case "WHILE": case "RETURN":
                    throw new SqlFault(50000, "The SQL Server stand-in does not support " + k0 + ".", true);
            }
            if ((k0 == "CREATE" || k0 == "DROP") && k1 == "DATABASE")
            {
                string name = t.Count > 2 && t[2].IsName ? t[2].S : "";
                if (k0 == "CREATE") Store.Create(name); else Store.Drop(name);
                Done(0, 0, 0);
                return;
            }
            Translated tr = Translate(t);
            long count = 0;
            try
            {
                foreach (string sql in tr.Sql)
                    using (SqliteCommand cmd = Command(sql, tr.Params))
                    {
                        if (tr.Kind == "SELECT") { Query(cmd, tr); return; }
                        count += Math.Max(0, cmd.ExecuteNonQuery());
                    }
            }
            catch (SqliteException e) { throw Map(e, false); }
            ushort kind = tr.Kind == "INSERT" ? TokenWriter.CmdInsert : tr.Kind == "UPDATE" ? TokenWriter.CmdUpdate :
                          tr.Kind == "DELETE" ? TokenWriter.CmdDelete : (ushort)0;
            Done(kind != 0 && !noCount ? TokenWriter.Count : (ushort)0, kind, count);
        }

        Translated Translate(List<Tok> t)
        {
            Translated tr = new Translator(stringParams, ColumnDecl).Translate(t);
            string missing = tr.Params.FirstOrDefault(p => !prms.ContainsKey(p));
            if (missing != null) throw new SqlFault(137, "Must declare the scalar variable \"" + missing + "\".", true);
            return tr;
        }

        SqliteCommand Command(string sql, List<string> names)
        {
            var cmd = new SqliteCommand(sql, db);
            foreach (string n in names)
            {
                object v = prms[n];
                // Dates reach SQLite as text and decimals as double. A decimal with more
                // significant digits than a double holds loses its last digits here, unlike SQL
                // Server's exact decimal.
                if (v is DateTime) v = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                else if (v is decimal) v = (double)(decimal)v;
                cmd.Parameters.Add(new SqliteParameter(n, v));
            }
            return cmd;
        }

        /// <summary>Runs a SELECT and writes COLMETADATA, ROWs and DONE. A column's type comes from its declared
        /// type, else from the CAST, aggregate or parameter it is, else from the values.</summary>
        void Query(SqliteCommand cmd, Translated tr)
        {
            var rows = new List<object[]>();
            string[] names, decls;
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                names = Enumerable.Range(0, r.FieldCount).Select(i => r.GetName(i)).ToArray();
                decls = Enumerable.Range(0, r.FieldCount).Select(i => r.GetDataTypeName(i)).ToArray();
                while (r.Read()) rows.Add(Enumerable.Range(0, r.FieldCount).Select(i => r.IsDBNull(i) ? null : Value(r, i)).ToArray());
            }
            var cols = new Col[names.Length];
            for (int i = 0; i < cols.Length; i++)
            {
                SelectItem item = tr.Items != null && tr.Items.Count == cols.Length ? tr.Items[i] : new SelectItem { Named = true };
                Col c = Col.FromDecl(decls[i]) ?? Col.FromDecl(item.CastType) ?? (item.Agg != null ? AggregateCol(item, tr.Tables) : null);
                if (c == null && item.Param != null && prms.TryGetValue(item.Param, out object pv))
                    c = pv is DateTime ? Col.DateTime() : pv is decimal ? Col.Decimal(38, (decimal.GetBits((decimal)pv)[3] >> 16) & 0xFF)
                        : Col.FromValues(new List<object[]> { new[] { pv is DBNull ? null : pv } }, 0);
                cols[i] = c ?? Col.FromValues(rows, i);
                if (cols[i].Type == Col.NVarChar && rows.Any(r => r[i] != null && TokenWriter.ToText(r[i]).Length > 4000)) cols[i].Len = Col.Max;
                cols[i].Name = item.Named ? names[i] : "";
            }
            var result = new TokenWriter();   // encoded apart first, so a conversion error cannot leave half a row
            result.ColMetadata(cols);
            foreach (object[] row in rows) result.Row(cols, row);
            w.Append(result);
            Done(TokenWriter.Count, TokenWriter.CmdSelect, rows.Count);
        }

        static object Value(SqliteDataReader r, int i)
        {
            try { return r.GetValue(i); }
            catch (Exception) { try { return r.GetString(i); } catch (Exception) { return null; } }   // a value its declared type cannot hold
        }

        /// <summary>SQL Server's result type of COUNT, MAX/MIN, SUM, AVG, ISNULL and COALESCE over a declared column.</summary>
        Col AggregateCol(SelectItem item, List<string> tables)
        {
            if (item.Agg == "COUNT" || item.Agg == "COUNT_BIG") return Col.Int(item.Agg == "COUNT" ? 4 : 8);
            Col c = item.AggColumn == null ? null : Col.FromDecl(ColumnDecl(item.AggColumn, tables));
            if (c == null || item.Agg != "SUM" && item.Agg != "AVG") return c;
            if (c.Type == Col.IntN) return Col.Int(c.Len == 8 ? 8 : 4);
            if (c.Type == Col.DecimalN) return Col.Decimal(38, item.Agg == "AVG" ? Math.Max((int)c.Scale, 6) : c.Scale);
            return c.Type == Col.FltN || c.Type == Col.MoneyN ? c : null;
        }

        /// <summary>Declared type of a column, looked up in the given tables first, then in every table and view.</summary>
        string ColumnDecl(string column, List<string> tables)
        {
            var all = new List<string>();
            using (var cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type IN ('table','view')", db))
            using (SqliteDataReader r = cmd.ExecuteReader())
                while (r.Read()) all.Add(r.GetString(0));
            foreach (string t in tables.Concat(all).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                if (!columnCache.TryGetValue(t, out Dictionary<string, string> cols))
                {
                    columnCache[t] = cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    using (var cmd = new SqliteCommand("PRAGMA table_info(\"" + t.Replace("\"", "\"\"") + "\")", db))
                    using (SqliteDataReader r = cmd.ExecuteReader())
                        while (r.Read()) cols[Convert.ToString(r.GetValue(1))] = Convert.ToString(r.GetValue(2));
                }
                if (cols.TryGetValue(column, out string decl) && decl != "") return decl;
            }
            return null;
        }

        /// <summary>SQLite's error as the SQL Server error the client code expects.</summary>
        static SqlFault Map(SqliteException e, bool abort)
        {
            string msg = e.Message.Trim();
            msg = msg.Substring(msg.LastIndexOf('\n') + 1);
            Match m;
            if ((m = Regex.Match(msg, @"no such table: (?:\w+\.)?(.+)")).Success) return new SqlFault(208, "Invalid object name '" + m.Groups[1] + "'.", true);
            if ((m = Regex.Match(msg, @"no such column: (.+)")).Success) return new SqlFault(207, "Invalid column name '" + m.Groups[1] + "'.", true);
            if ((m = Regex.Match(msg, @"(?:table|view|index|trigger) ""?([^"" ]+)""? already exists")).Success)
                return new SqlFault(2714, "There is already an object named '" + m.Groups[1] + "' in the database.", abort);
            if ((m = Regex.Match(msg, @"UNIQUE constraint failed: (\w+)")).Success)
                return new SqlFault(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo." + m.Groups[1] + "'.", abort, 14);
            if ((m = Regex.Match(msg, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
                return new SqlFault(515, "Cannot insert the value NULL into column '" + m.Groups[2] + "', table '" + m.Groups[1] + "'; column does not allow nulls. INSERT fails.", abort);
            // Every failed CHECK constraint is reported here as truncation error 8152, whereas SQL
            // Server reports a CHECK violation as error 547, naming the constraint.
            if (msg.Contains("CHECK constraint failed")) return new SqlFault(8152, "String or binary data would be truncated.", abort);
            if (msg.Contains("FOREIGN KEY constraint failed")) return new SqlFault(547, "The statement conflicted with a FOREIGN KEY constraint.", abort);
            if (msg.Contains("locked") || msg.Contains("busy")) return new SqlFault(1222, "Lock request time out period exceeded.", true);
            if ((m = Regex.Match(msg, @"near ""(.*)"": syntax error")).Success) return new SqlFault(102, "Incorrect syntax near '" + m.Groups[1] + "'.", true, 15);
            if ((m = Regex.Match(msg, @"no such function: (\w+)")).Success) return new SqlFault(195, "'" + m.Groups[1] + "' is not a recognized built-in function name.", true, 15);
            return new SqlFault(50000, msg, true);
        }

        // ---- catalogs and transactions ----

        void Use(string name)
        {
            if (!Store.Exists(name)) throw new SqlFault(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.", true);
            if (inTransaction) throw new SqlFault(50000, "The SQL Server stand-in cannot switch catalogs inside a transaction.", true);
            string old = catalog;
            SwitchTo(name);
            w.EnvChange(1, name, old);
            w.Message(false, 5701, 0, "Changed database context to '" + name + "'.");
            Done(0, 0, 0);
        }

        /// <summary>BEGIN IMMEDIATE takes SQLite's write lock at once, so serializable read-then-update sequences serialize.</summary>
        void BeginTransaction()
        {
            if (inTransaction) return;   // nested BEGIN TRAN: SQL Server only counts it
            try { Store.Exec(db, "BEGIN IMMEDIATE"); }
            catch (SqliteException e) { throw Map(e, true); }
            inTransaction = true;
            transactionId = Interlocked.Increment(ref nextTransaction);
            w.EnvChange(8, BitConverter.GetBytes(transactionId), new byte[0]);
        }

        void EndTransaction(bool commit)
        {
            if (!inTransaction)
                throw new SqlFault(commit ? 3902 : 3903, "The " + (commit ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            // Transactions do not nest here. After two BEGINs, the first COMMIT already commits
            // everything. SQL Server commits only when its transaction count falls back to zero.
            try { Store.Exec(db, commit ? "COMMIT" : "ROLLBACK"); }
            catch (SqliteException e) { throw Map(e, true); }
            inTransaction = false;
            w.EnvChange((byte)(commit ? 9 : 10), new byte[0], BitConverter.GetBytes(transactionId));
        }
    }
}
