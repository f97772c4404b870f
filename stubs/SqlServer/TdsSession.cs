// Stand-in for Microsoft SQL Server (TDS server handing work to PostgreSQL).
// One client connection: PRELOGIN, LOGIN7 (checked by logging in to PostgreSQL as that role),
// SQL batches, RPC calls, transaction-manager requests and attention, each answered with TDS tokens.
using System.Net.Sockets;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

public sealed class TdsSession : IDisposable
{
    const byte EnvDatabase = 1, EnvLanguage = 2, EnvPacketSize = 4, EnvCollation = 7, EnvBeginTran = 8, EnvCommitTran = 9, EnvRollbackTran = 10;
    const string SavepointName = "sqlstandin_request";

    readonly TcpClient _client;
    readonly ServerSettings _settings;
    readonly PacketStream _packets;
    readonly ushort _spid;

    NpgsqlConnection _pg;
    string _user, _password, _appName;
    string _loginDatabase;    // the catalog as the client named it at login
    string _currentDatabase;  // the catalog as the client last named it (login or USE)
    bool _inTransaction;
    ulong _transactionDescriptor;
    ulong _transactionCounter;
    long _lastRowCount;

    public TdsSession(TcpClient client, ServerSettings settings, ushort spid)
    {
        _client = client;
        _settings = settings;
        _spid = spid;
        client.NoDelay = true;
        _packets = new PacketStream(client.GetStream()) { Spid = spid };
    }

    public void Dispose()
    {
        _pg?.Dispose();
    }

    // Attention (cancel) can arrive while a request runs: a reader thread takes the client's messages
    // and cancels the PostgreSQL command in progress; the reply to that request is then DONE(ATTN).
    readonly object _gate = new();
    readonly System.Collections.Concurrent.BlockingCollection<PacketStream.Message> _queue = new();
    bool _running;
    bool _attention;
    NpgsqlCommand _currentCommand;

    public void Run()
    {
        // PRELOGIN and LOGIN7 first, one at a time
        while (true)
        {
            var message = _packets.Read();
            if (message == null) return;
            if (message.Type == PacketType.PreLogin) { SendPreLogin(); continue; }
            if (message.Type == PacketType.Login7)
            {
                if (!Login(message.Data)) return;
                break;
            }
            return;
        }
        var reader = new Thread(ReadLoop) { IsBackground = true, Name = "tds-reader-" + _spid };
        reader.Start();
        foreach (var message in _queue.GetConsumingEnumerable())
        {
            if (message.Type == PacketType.Attention)
            {
                Send(w => w.DoneToken(TokenWriter.Done, TokenWriter.DoneAttn, 0, 0));
                continue;
            }
            lock (_gate) { _running = true; _attention = false; }
            var w = new TokenWriter();
            switch (message.Type)
            {
                case PacketType.SqlBatch:
                    ResetIfAsked(message.Status);
                    HandleBatch(message.Data, w);
                    break;
                case PacketType.Rpc:
                    ResetIfAsked(message.Status);
                    HandleRpc(message.Data, w);
                    break;
                case PacketType.TransactionManager:
                    ResetIfAsked(message.Status);
                    HandleTransaction(message.Data, w);
                    break;
                default:
                    w.Message(true, 4002, 1, 16, $"The incoming TDS packet type 0x{message.Type:X2} is not supported.", _settings.ServerName);
                    w.DoneToken(TokenWriter.Done, TokenWriter.DoneError, 0, 0);
                    break;
            }
            bool attention;
            lock (_gate) { _running = false; attention = _attention; _attention = false; _currentCommand = null; }
            if (attention)
            {
                w = new TokenWriter();
                w.DoneToken(TokenWriter.Done, TokenWriter.DoneAttn, 0, 0);
            }
            _packets.Write(PacketType.Reply, w.ToArray());
        }
    }

    void ReadLoop()
    {
        try
        {
            while (true)
            {
                var message = _packets.Read();
                if (message == null) break;
                if (message.Type == PacketType.Attention)
                {
                    lock (_gate)
                    {
                        if (_running)
                        {
                            _attention = true;
                            try { _currentCommand?.Cancel(); } catch (Exception ex) { Log.Write($"[{_spid}] cancel: {ex.Message}"); }
                            continue;
                        }
                    }
                }
                _queue.Add(message);
            }
        }
        catch (Exception ex) when (ex is IOException or ObjectDisposedException or SocketException)
        {
        }
        finally
        {
            _queue.CompleteAdding();
        }
    }

    void Send(Action<TokenWriter> build)
    {
        var w = new TokenWriter();
        build(w);
        _packets.Write(PacketType.Reply, w.ToArray());
    }

    // ---------------------------------------------------------------- login

    void SendPreLogin()
    {
        // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS
        var options = new (byte id, byte[] data)[]
        {
            (0x00, new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 }),
            (0x01, new byte[] { 0x02 }),
            (0x02, new byte[] { 0x00 }),
            (0x03, new byte[] { 0, 0, 0, 0 }),
            (0x04, new byte[] { 0x00 }),
        };
        var w = new TokenWriter();
        int offset = options.Length * 5 + 1;
        foreach (var (id, data) in options)
        {
            w.U8(id);
            w.U8((byte)(offset >> 8)); w.U8((byte)offset);
            w.U8((byte)(data.Length >> 8)); w.U8((byte)data.Length);
            offset += data.Length;
        }
        w.U8(0xFF);
        foreach (var (_, data) in options) w.Bytes(data);
        _packets.Write(PacketType.Reply, w.ToArray());
    }

    bool Login(byte[] data)
    {
        var r = new ByteReader(data);
        r.Pos = 8;
        uint packetSize = r.U32();
        r.Pos = 27;
        byte optionFlags3 = r.U8();
        string Field(int at)
        {
            var fr = new ByteReader(data, at);
            int off = fr.U16(), len = fr.U16();
            return len == 0 ? "" : new ByteReader(data, off).Unicode(len);
        }
        _user = Field(40);
        var pw = new ByteReader(data, 44);
        int pwOff = pw.U16(), pwLen = pw.U16();
        var pwBytes = new byte[pwLen * 2];
        for (int i = 0; i < pwBytes.Length; i++)
        {
            byte b = (byte)(data[pwOff + i] ^ 0xA5);
            pwBytes[i] = (byte)((b << 4) | (b >> 4));
        }
        _password = System.Text.Encoding.Unicode.GetString(pwBytes);
        _appName = Field(48);
        string database = Field(68);

        var w = new TokenWriter();
        try
        {
            _pg = OpenDatabase(database);
        }
        catch (Exception ex)
        {
            Log.Write($"[{_spid}] login refused for '{_user}' to '{database}': {ex.Message}");
            var (number, state, severity, message) = ex switch
            {
                TdsException t => (t.Number, (byte)1, t.Severity, t.Message),
                PostgresException p when p.SqlState is "28P01" or "28000" => (18456, (byte)1, (byte)14, $"Login failed for user '{_user}'. ({p.MessageText})"),
                _ => (18456, (byte)1, (byte)14, $"Login failed for user '{_user}'. ({ex.Message})"),
            };
            w.Message(true, number, state, severity, message, _settings.ServerName);
            w.DoneToken(TokenWriter.Done, TokenWriter.DoneError, 0, 0);
            _packets.Write(PacketType.Reply, w.ToArray());
            return false;
        }
        _loginDatabase = _currentDatabase = string.IsNullOrEmpty(database) ? "master" : database;
        Log.Write($"[{_spid}] login '{_user}' to '{_loginDatabase}' (PostgreSQL {_pg.Database}) from '{_appName}'");

        int size = (int)Math.Clamp(packetSize == 0 ? 4096u : packetSize, 512u, 32767u);
        w.EnvChangeString(EnvDatabase, _currentDatabase, "master");
        w.Message(false, 5701, 2, 0, $"Changed database context to '{_currentDatabase}'.", _settings.ServerName);
        w.EnvChangeBytes(EnvCollation, TypeInfo.DefaultCollation, null);
        w.EnvChangeString(EnvLanguage, "us_english", "");
        w.Message(false, 5703, 1, 0, "Changed language setting to us_english.", _settings.ServerName);
        w.LoginAcknowledgement("Microsoft SQL Server", 13, 0, 4001);
        // The stub answers any feature-extension request with only the terminator byte, so the
        // client sees none of the features it asked for as accepted. SQL Server acknowledges each
        // requested feature that it supports.
        if ((optionFlags3 & 0x10) != 0)
        {
            w.U8(TokenWriter.FeatureExtAck);
            w.U8(0xFF);
        }
        w.EnvChangeString(EnvPacketSize, size.ToString(), "4096");
        w.DoneToken(TokenWriter.Done, TokenWriter.DoneFinal, 0, 0);
        _packets.Write(PacketType.Reply, w.ToArray());
        _packets.PacketSize = size;
        return true;
    }

    /// <summary>Opens a PostgreSQL connection as the login for a catalog name (case-insensitive; "" or master = the default database).</summary>
    NpgsqlConnection OpenDatabase(string catalog)
    {
        var candidates = new List<string>();
        if (string.IsNullOrEmpty(catalog) || catalog.Equals("master", StringComparison.OrdinalIgnoreCase))
            candidates.Add(_settings.DefaultDatabase);
        else
        {
            candidates.Add(catalog.ToLowerInvariant());
            if (catalog != catalog.ToLowerInvariant()) candidates.Add(catalog);
        }
        foreach (var db in candidates)
        {
            var csb = new NpgsqlConnectionStringBuilder
            {
                Host = _settings.PgHost,
                Port = _settings.PgPort,
                Username = _user,
                Password = _password,
                Database = db,
                Pooling = false,
                Timeout = 15,
                CommandTimeout = 0,
                SslMode = SslMode.Disable,
                ApplicationName = "SqlServerStandIn",
                Options = "-c DateStyle=ISO,MDY",
                IncludeErrorDetail = true,
            };
            var conn = new NpgsqlConnection(csb.ConnectionString);
            try
            {
                conn.Open();
                return conn;
            }
            catch (PostgresException ex) when (ex.SqlState == "3D000")
            {
                conn.Dispose();
            }
        }
        throw new TdsException(4060, $"Cannot open database \"{catalog}\" requested by the login. The login failed.", 11);
    }

    void ResetIfAsked(byte status)
    {
        try
        {
            Reset(status);
        }
        catch (Exception ex) when (ex is PostgresException or TdsException)
        {
            Log.Write($"[{_spid}] reset: {ex.Message}");
        }
    }

    void Reset(byte status)
    {
        bool reset = (status & 0x08) != 0, resetKeepTran = (status & 0x10) != 0;
        if (!reset && !resetKeepTran) return;
        if (reset && _inTransaction)
        {
            Exec("ROLLBACK");
            _inTransaction = false;
        }
        if (_currentDatabase != _loginDatabase && !_inTransaction)
        {
            var conn = OpenDatabase(_loginDatabase);
            _pg.Dispose();
            _pg = conn;
            _currentDatabase = _loginDatabase;
        }
        else
        {
            Exec("RESET ALL");
        }
    }

    void Exec(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, _pg);
        cmd.ExecuteNonQuery();
    }

    // ---------------------------------------------------------------- requests

    /// <summary>Runs a request; inside a transaction a failing request is undone alone (as SQL Server does), and errors become ERROR tokens.</summary>
    bool Guarded(TokenWriter w, byte doneToken, Action body, bool useSavepoint = true)
    {
        bool savepoint = _inTransaction && useSavepoint;
        try
        {
            // The stub undoes a failing request as a whole, back to one savepoint. That drops even
            // the earlier statements of the same batch. SQL Server by default undoes only the
            // failing statement, and for some errors, such as a deadlock (1205), it rolls back the
            // whole transaction.
            if (savepoint) Exec("SAVEPOINT " + SavepointName);
            body();
            if (savepoint) Exec("RELEASE SAVEPOINT " + SavepointName);
            return true;
        }
        catch (Exception ex) when (ex is not IOException and not SocketException)
        {
            Log.Write($"[{_spid}] error: {ex.Message}");
            Log.Debug(ex.ToString());
            if (savepoint && _pg.FullState == System.Data.ConnectionState.Open)
            {
                try { Exec("ROLLBACK TO SAVEPOINT " + SavepointName); } catch (Exception rex) { Log.Write($"[{_spid}] {rex.Message}"); }
            }
            WriteError(w, ex);
            w.DoneToken(doneToken, TokenWriter.DoneError, 0, 0);
            if (ex is NpgsqlException && ex is not PostgresException && _pg.FullState != System.Data.ConnectionState.Open)
                throw;
            return false;
        }
    }

    void WriteError(TokenWriter w, Exception ex)
    {
        int number = 50000;
        byte severity = 16;
        string message = ex.Message;
        if (ex is TdsException t) { number = t.Number; severity = t.Severity; }
        else if (ex is PostgresException p)
        {
            message = p.MessageText + (string.IsNullOrEmpty(p.Detail) ? "" : " " + p.Detail);
            number = p.SqlState switch
            {
                "23505" => 2627,
                "23503" => 547,
                "23502" => 515,
                "23514" => 547,
                "42P01" => 208,
                "42703" => 207,
                "42883" => 2812,
                "42601" => 102,
                "22P02" or "22007" or "22008" => 241,
                "22003" => 8115,
                "22012" => 8134,
                "40001" or "40P01" => 1205,
                "57014" => 3617,
                _ => 50000,
            };
        }
        if (message.Length > 4000) message = message[..4000];
        w.Message(true, number, 1, severity, message, _settings.ServerName);
    }

    SqlTranslator.Context NewContext() => new()
    {
        ServerName = _settings.ServerName,
        DefaultDatabase = _settings.DefaultDatabase,
        TranCount = _inTransaction ? 1 : 0,
        LastRowCount = _lastRowCount,
    };

    void HandleBatch(byte[] data, TokenWriter w)
    {
        var r = new ByteReader(data);
        r.SkipAllHeaders();
        string sql = r.Unicode((r.Length - r.Pos) / 2);
        Log.Debug($"[{_spid}] batch: {sql}");
        // An error ends the whole batch here: the exception leaves RunBatch, so the statements
        // after the failing one never run. SQL Server goes on with the next statement after many
        // errors, such as a key violation (2627).
        if (Guarded(w, TokenWriter.Done, () => RunBatch(sql, null, null, w, TokenWriter.Done)))
            w.DoneToken(TokenWriter.Done, TokenWriter.DoneFinal, 0, 0);
    }

    /// <summary>A parameter value for PostgreSQL.</summary>
    sealed record PgValue(object Value, NpgsqlDbType? Type);

    void RunBatch(string sql, Dictionary<string, string> paramMap, List<PgValue> values, TokenWriter w, byte doneToken)
    {
        var toks = SqlTranslator.Lex(sql);
        foreach (var stmt in SqlTranslator.SplitStatements(toks))
            RunStatement(stmt, paramMap, values, w, doneToken);
    }

    /// <summary>
    /// These options are accepted and only answered with DONE; they change nothing. In SQL Server,
    /// NOCOUNT ON drops the row counts from DONE tokens, XACT_ABORT ON makes an error roll back the
    /// whole transaction, ROWCOUNT limits the rows returned, FMTONLY ON returns metadata without
    /// running the statement, and IMPLICIT_TRANSACTIONS ON starts a transaction on the first
    /// statement. None of these happens in this stub.
    /// </summary>
    static readonly HashSet<string> IgnoredSetOptions = new(StringComparer.OrdinalIgnoreCase)
    {
        "NOCOUNT", "ANSI_NULLS", "ANSI_PADDING", "ANSI_WARNINGS", "ANSI_NULL_DFLT_ON", "ANSI_NULL_DFLT_OFF", "ARITHABORT",
        "ARITHIGNORE", "CONCAT_NULL_YIELDS_NULL", "QUOTED_IDENTIFIER", "NUMERIC_ROUNDABORT", "XACT_ABORT", "TEXTSIZE",
        "LANGUAGE", "DEADLOCK_PRIORITY", "LOCK_TIMEOUT", "FMTONLY", "NO_BROWSETABLE", "STATISTICS", "SHOWPLAN_ALL",
        "SHOWPLAN_TEXT", "SHOWPLAN_XML", "IMPLICIT_TRANSACTIONS", "CURSOR_CLOSE_ON_COMMIT", "DATEFIRST", "ANSI_DEFAULTS",
        "ROWCOUNT", "QUERY_GOVERNOR_COST_LIMIT", "FORCEPLAN", "PARSEONLY", "NOEXEC", "CONTEXT_INFO", "IDENTITY_INSERT",
    };

    void RunStatement(List<Tok> stmt, Dictionary<string, string> paramMap, List<PgValue> values, TokenWriter w, byte doneToken)
    {
        var sig = SqlTranslator.Significant(stmt);
        if (sig.Count == 0) return;
        var first = sig[0];
        var ctx = NewContext();
        ctx.Parameters = paramMap;

        if (first.Is("USE") && sig.Count >= 2)
        {
            UseDatabase(SqlTranslator.NameOf(sig[1]), w);
            int after = stmt.IndexOf(sig[1]) + 1;
            var rest = stmt.Skip(after).ToList();
            if (rest.Any(t => !t.IsBlank)) RunBatch(SqlTranslator.Join(rest), paramMap, values, w, doneToken);
            return;
        }
        if (first.Is("SET") && sig.Count >= 2 && sig[1].Kind == TokKind.Word)
        {
            string option = sig[1].Text;
            if (IgnoredSetOptions.Contains(option))
            {
                w.DoneToken(doneToken, TokenWriter.DoneMore, 0, 0);
                return;
            }
            if (option.Equals("DATEFORMAT", StringComparison.OrdinalIgnoreCase) && sig.Count >= 3)
            {
                string f = SqlTranslator.NameOf(sig[2]).Trim('\'').ToUpperInvariant();
                string style = f.StartsWith('D') ? "DMY" : f.StartsWith('Y') ? "YMD" : "MDY";
                Exec($"SET DateStyle = 'ISO, {style}'");
                w.DoneToken(doneToken, TokenWriter.DoneMore, 0, 0);
                return;
            }
            if (option.Equals("TRANSACTION", StringComparison.OrdinalIgnoreCase))
            {
                string level = string.Join(" ", sig.Skip(4).Select(t => t.Text.ToUpperInvariant()));
                if (level == "SNAPSHOT") level = "REPEATABLE READ";
                Exec($"SET SESSION CHARACTERISTICS AS TRANSACTION ISOLATION LEVEL {level}");
                w.DoneToken(doneToken, TokenWriter.DoneMore, 0, 0);
                return;
            }
        }
        if (first.Is("IF"))
        {
            RunIf(stmt, stmt.IndexOf(first) + 1, ctx, values, w, doneToken);
            return;
        }
        if (first.Is("EXEC") || first.Is("EXECUTE"))
        {
            RunExec(stmt.Skip(stmt.IndexOf(first) + 1).ToList(), ctx, values, w, doneToken);
            return;
        }
        if ((first.Is("BEGIN") && sig.Count >= 2 && (sig[1].Is("TRAN") || sig[1].Is("TRANSACTION")))
            || ((first.Is("COMMIT") || first.Is("ROLLBACK")) && (sig.Count == 1 || sig[1].Is("TRAN") || sig[1].Is("TRANSACTION") || sig[1].Is("WORK"))))
        {
            // A transaction begun or ended in batch text goes straight to PostgreSQL. It sends no
            // ENVCHANGE transaction token and leaves _inTransaction unchanged, and a transaction
            // name is dropped. SQL Server reports such transaction changes with ENVCHANGE and
            // nests repeated BEGIN TRAN in @@TRANCOUNT.
            Exec(first.Is("BEGIN") ? "BEGIN" : first.Text.ToUpperInvariant());
            w.DoneToken(doneToken, TokenWriter.DoneMore, 0, 0);
            return;
        }

        string pgSql = SqlTranslator.Rewrite(stmt, ctx);
        Log.Debug($"[{_spid}] pg: {pgSql}");
        ExecuteText(pgSql, values, SqlTranslator.Spellings(stmt), w, doneToken);
    }

    static readonly HashSet<string> StatementStarts = new(StringComparer.OrdinalIgnoreCase)
    {
        "EXEC", "EXECUTE", "SELECT", "INSERT", "UPDATE", "DELETE", "BEGIN", "SET", "RETURN", "PRINT", "DECLARE",
        "CREATE", "DROP", "ALTER", "IF", "RAISERROR", "THROW", "TRUNCATE", "USE", "GRANT",
    };

    /// <summary>IF condition statement [ELSE statement]: the condition is evaluated by PostgreSQL.</summary>
    void RunIf(List<Tok> stmt, int start, SqlTranslator.Context ctx, List<PgValue> values, TokenWriter w, byte doneToken)
    {
        int depth = 0, k = start, condEnd = -1, elseAt = -1, block = 0;
        bool condSeen = false;
        for (; k < stmt.Count; k++)
        {
            var t = stmt[k];
            if (t.IsSym("(")) depth++;
            else if (t.IsSym(")")) depth--;
            else if (depth == 0 && t.Kind == TokKind.Word)
            {
                if (condEnd < 0)
                {
                    if (condSeen && StatementStarts.Contains(t.Text)) { condEnd = k; k--; continue; }
                }
                else if (t.Is("CASE") || (t.Is("BEGIN") && !NextIsTran(stmt, k))) block++;
                else if (t.Is("END")) block--;
                else if (t.Is("ELSE") && block == 0) { elseAt = k; break; }
            }
            if (!t.IsBlank) condSeen = true;
        }
        if (condEnd < 0) throw new TdsException(102, "Incorrect syntax near the end of an IF statement.");
        string cond = SqlTranslator.Rewrite(stmt.Skip(start).Take(condEnd - start).ToList(), ctx);
        bool truth;
        using (var cmd = Command($"SELECT CASE WHEN {cond} THEN 1 ELSE 0 END", _pg, values))
            truth = Convert.ToInt32(cmd.ExecuteScalar()) == 1;
        var part = truth
            ? stmt.Skip(condEnd).Take((elseAt < 0 ? stmt.Count : elseAt) - condEnd).ToList()
            : elseAt < 0 ? new List<Tok>() : stmt.Skip(elseAt + 1).ToList();
        var sig = SqlTranslator.Significant(part);
        if (sig.Count >= 2 && sig[0].Is("BEGIN") && sig[^1].Is("END") && !NextIsTran(part, part.IndexOf(sig[0])))
            part = part.Skip(part.IndexOf(sig[0]) + 1).Take(part.LastIndexOf(sig[^1]) - part.IndexOf(sig[0]) - 1).ToList();
        if (part.Any(t => !t.IsBlank)) RunBatch(SqlTranslator.Join(part), ctx.Parameters, values, w, doneToken);
        else w.DoneToken(doneToken, TokenWriter.DoneMore, 0, 0);
    }

    static bool NextIsTran(List<Tok> toks, int i)
    {
        var next = toks.Skip(i + 1).FirstOrDefault(t => !t.IsBlank);
        return next != null && (next.Is("TRAN") || next.Is("TRANSACTION"));
    }

    void UseDatabase(string name, TokenWriter w)
    {
        if (_inTransaction)
            throw new TdsException(3902, "USE cannot change the database inside a transaction in the SQL Server stand-in.");
        var conn = OpenDatabase(name);
        _pg.Dispose();
        _pg = conn;
        string old = _currentDatabase;
        _currentDatabase = name;
        w.EnvChangeString(EnvDatabase, name, old);
        w.Message(false, 5701, 1, 0, $"Changed database context to '{name}'.", _settings.ServerName);
        w.DoneToken(TokenWriter.Done, TokenWriter.DoneMore, 0, 0);
    }

    NpgsqlCommand Command(string sql, NpgsqlConnection pg, List<PgValue> values)
    {
        var cmd = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
        lock (_gate) _currentCommand = cmd;
        if (values != null)
        {
            var used = System.Text.RegularExpressions.Regex.Matches(sql, @"\$(\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToHashSet();
            int max = used.Count == 0 ? 0 : used.Max();
            for (int i = 0; i < Math.Min(max, values.Count); i++)
            {
                var v = values[i];
                var p = new NpgsqlParameter { Value = v.Value ?? DBNull.Value };
                if (v.Type.HasValue) p.NpgsqlDbType = v.Type == NpgsqlDbType.Unknown && !used.Contains(i + 1) ? NpgsqlDbType.Text : v.Type.Value;
                cmd.Parameters.Add(p);
            }
        }
        return cmd;
    }

    void ExecuteText(string pgSql, List<PgValue> values, Dictionary<string, string> spellings, TokenWriter w, byte doneToken)
    {
        using var cmd = Command(pgSql, _pg, values);
        bool anyResult = false;
        long affected;
        using (var rd = cmd.ExecuteReader())
        {
            do
            {
                if (rd.FieldCount > 0)
                {
                    WriteResultSet(rd, spellings, w, doneToken);
                    anyResult = true;
                }
            } while (rd.NextResult());
            rd.Close();
            affected = rd.RecordsAffected;
        }
        if (affected >= 0) _lastRowCount = affected;
        if (!anyResult || affected >= 0)
        {
            string verb = pgSql.TrimStart().Split(' ', 2)[0].ToUpperInvariant();
            ushort curCmd = verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, "SELECT" => 0xC1, _ => 0x00 };
            w.DoneToken(doneToken, (ushort)(TokenWriter.DoneMore | (affected >= 0 ? TokenWriter.DoneCount : 0)), curCmd, affected);
        }
    }

    void WriteResultSet(NpgsqlDataReader rd, Dictionary<string, string> spellings, TokenWriter w, byte doneToken)
    {
        int n = rd.FieldCount;
        var rows = new List<object[]>();
        while (rd.Read())
        {
            var values = new object[n];
            for (int i = 0; i < n; i++) values[i] = rd.IsDBNull(i) ? DBNull.Value : rd.GetValue(i);
            rows.Add(values);
        }
        var columns = new List<ColumnSpec>(n);
        for (int i = 0; i < n; i++)
        {
            string name = rd.GetName(i);
            if (name == "?column?") name = "";
            else if (spellings != null && name == name.ToLowerInvariant() && spellings.TryGetValue(name, out var spelled)) name = spelled;
            columns.Add(new ColumnSpec(name, ResultType(rd.GetFieldType(i), rd.GetDataTypeName(i), rows.Select(r => r[i]))));
        }
        w.Columns(columns);
        foreach (var row in rows) w.RowValues(columns, row);
        _lastRowCount = rows.Count;
        w.DoneToken(doneToken, TokenWriter.DoneMore | TokenWriter.DoneCount, 0xC1, rows.Count);
    }

    /// <summary>The SQL Server type a PostgreSQL result column is sent as.</summary>
    static TypeInfo ResultType(Type clr, string pgType, IEnumerable<object> values)
    {
        // Column types are chosen from the CLR type and from the values actually fetched, not from
        // the declared columns as in SQL Server. For example, decimals become decimal(38, s), with
        // s the largest scale seen, capped at 28. Text becomes nvarchar(4000), or nvarchar(max)
        // once any value is longer than 4000 characters. Timestamps go out as datetime.
        var present = values.Where(v => v is not DBNull);
        if (clr == typeof(bool)) return TypeInfo.BitOf();
        if (clr == typeof(short)) return TypeInfo.IntOf(2);
        if (clr == typeof(int)) return TypeInfo.IntOf(4);
        if (clr == typeof(long) || clr == typeof(uint)) return TypeInfo.IntOf(8);
        if (clr == typeof(byte)) return TypeInfo.IntOf(1);
        if (clr == typeof(decimal))
        {
            int scale = present.Select(v => TypeInfo.ScaleOf((decimal)v)).DefaultIfEmpty(0).Max();
            return TypeInfo.DecimalOf(38, (byte)Math.Min(scale, 28));
        }
        if (clr == typeof(double)) return TypeInfo.FloatOf(8);
        if (clr == typeof(float)) return TypeInfo.FloatOf(4);
        if (clr == typeof(DateTime)) return pgType == "date" ? TypeInfo.DateOf() : TypeInfo.DateTimeOf();
        if (clr == typeof(DateOnly)) return TypeInfo.DateOf();
        if (clr == typeof(byte[])) return TypeInfo.VarBinaryOf(present.All(v => ((byte[])v).Length <= 8000) ? 8000 : -1);
        return TypeInfo.NVarCharOf(present.All(v => Values.ToText(v).Length <= 4000) ? 4000 : -1);
    }

    // ---------------------------------------------------------------- EXEC in a batch

    void RunExec(List<Tok> toks, SqlTranslator.Context ctx, List<PgValue> values, TokenWriter w, byte doneToken)
    {
        var sig = SqlTranslator.Significant(toks);
        int i = 0;
        // EXEC('dynamic sql') / EXEC(@sql)
        if (sig.Count > 0 && (sig[0].IsSym("(") || sig[0].Kind == TokKind.String))
        {
            // Only the first string literal inside EXEC(...) is run, so EXEC('SELECT ' + @x) runs
            // just 'SELECT '. SQL Server evaluates the whole expression, including variables.
            var str = sig.FirstOrDefault(t => t.Kind == TokKind.String);
            if (str == null) throw new TdsException(102, "EXEC of a variable is not supported by the SQL Server stand-in.");
            RunBatch(str.Text[1..^1].Replace("''", "'"), ctx.Parameters, values, w, doneToken);
            return;
        }
        // @status = name
        if (sig.Count > 2 && sig[0].Kind == TokKind.Variable && sig[1].IsSym("=")) i = 2;
        // the procedure name: parts joined by dots
        var name = new System.Text.StringBuilder();
        int k = toks.IndexOf(sig[i]);
        while (k < toks.Count)
        {
            var t = toks[k];
            if (t.Kind is TokKind.Word or TokKind.QuotedIdent) name.Append(t.Text);
            else if (t.IsSym(".")) name.Append('.');
            else break;
            k++;
            if (k < toks.Count && !toks[k].IsSym(".") && !(name.Length > 0 && name[^1] == '.')) break;
        }
        var argToks = toks.Skip(k).ToList();
        var argSig = SqlTranslator.Significant(argToks);
        if (argSig.Count >= 2 && argSig[0].IsSym("(") && argSig[^1].IsSym(")"))
        {
            int open = argToks.IndexOf(argSig[0]), close = argToks.LastIndexOf(argSig[^1]);
            argToks = argToks.Skip(open + 1).Take(close - open - 1).ToList();
        }
        var bound = new List<BoundArg>();
        var rawArgs = new List<(string name, List<Tok> toks)>();
        foreach (var arg in SqlTranslator.SplitArgs(argToks))
        {
            var a = SqlTranslator.Significant(arg);
            if (a.Count == 0) continue;
            string argName = null;
            if (a.Count > 2 && a[0].Kind == TokKind.Variable && a[1].IsSym("="))
            {
                argName = a[0].Text;
                a = a.Skip(2).ToList();
            }
            if (a.Count > 1 && (a[^1].Is("OUTPUT") || a[^1].Is("OUT"))) a = a.Take(a.Count - 1).ToList();
            if (a.Count == 1 && a[0].Is("DEFAULT")) continue;
            var valueToks = arg.SkipWhile(t => t != a[0]).TakeWhile(t => true).ToList();
            int last = valueToks.IndexOf(a[^1]);
            valueToks = valueToks.Take(last + 1).ToList();
            rawArgs.Add((argName, valueToks));
            bound.Add(new BoundArg { Name = argName, Expr = SqlTranslator.Rewrite(valueToks, ctx) });
        }
        if (Procedures.ParseName(name.ToString()).name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            // EXEC sp_executesql N'statement', N'@a int, ...', @a = value, ...
            var stmtTok = rawArgs.Count > 0 ? SqlTranslator.Significant(rawArgs[0].toks).FirstOrDefault() : null;
            if (stmtTok == null || stmtTok.Kind != TokKind.String)
                throw new TdsException(102, "sp_executesql needs the statement as a string literal in the SQL Server stand-in.");
            var inner = new Dictionary<string, string>();
            foreach (var b in bound.Skip(1).Where(b => b.Name != null)) inner[b.Name.ToLowerInvariant()] = "(" + b.Expr + ")";
            RunBatch(stmtTok.Text[1..^1].Replace("''", "'"), inner, values, w, doneToken);
            return;
        }
        var f = Procedures.Find(_pg, name.ToString());
        var (sql, shape, _) = Procedures.BuildCall(f, bound);
        Log.Debug($"[{_spid}] exec: {sql}");
        using var cmd = Command(sql, _pg, values);
        using var rd = cmd.ExecuteReader();
        if (shape == CallShape.ResultSet)
        {
            do
            {
                if (rd.FieldCount > 0) WriteResultSet(rd, null, w, doneToken);
            } while (rd.NextResult());
        }
        else
        {
            while (rd.NextResult()) { }
            w.DoneToken(doneToken, TokenWriter.DoneMore, 0, 0);
        }
    }

    // ---------------------------------------------------------------- RPC

    void HandleRpc(byte[] data, TokenWriter w)
    {
        var r = new ByteReader(data);
        r.SkipAllHeaders();
        while (!r.AtEnd)
        {
            string procName;
            ushort procId = 0;
            ushort nameLen = r.U16();
            if (nameLen == 0xFFFF) { procId = r.U16(); procName = null; }
            else procName = r.Unicode(nameLen);
            r.U16(); // option flags
            var prms = new List<RpcParam>();
            while (!r.AtEnd && r.Peek() != 0x80 && r.Peek() != 0xFF && r.Peek() != 0xFE)
            {
                var p = new RpcParam { Ordinal = prms.Count, Name = r.BVarChar() };
                p.Output = (r.U8() & 0x01) != 0;
                p.Type = TypeInfo.Read(r);
                p.Value = p.Type.ReadValue(r);
                prms.Add(p);
            }
            if (!r.AtEnd) r.U8(); // batch separator
            bool more = !r.AtEnd;
            Log.Debug($"[{_spid}] rpc: {procName ?? "#" + procId} ({string.Join(", ", prms.Select(p => p.Name + "=" + Values.ToText(p.Value)))})");
            RunRpc(procName, procId, prms, w, more);
        }
    }

    void RunRpc(string procName, ushort procId, List<RpcParam> prms, TokenWriter w, bool more)
    {
        var outputs = new List<(RpcParam p, object value)>();
        bool ok = Guarded(w, TokenWriter.DoneProc, () =>
        {
            string simple = procName == null ? null : Procedures.ParseName(procName).name.ToLowerInvariant();
            if (procId == 10 || simple == "sp_executesql")
                ExecuteSql(prms, w, outputs);
            else if (procId != 0)
                throw new TdsException(2812, $"System procedure #{procId} is not supported by the SQL Server stand-in.");
            else if (simple is "sp_procedure_params_100_managed" or "sp_procedure_params_managed" or "sp_procedure_params_rowset")
                DescribeProcedure(prms, w);
            else
                CallProcedure(procName, prms, w, outputs);
        });
        if (!ok) return;
        // The return status is always 0, where SQL Server sends the value the procedure gave in
        // RETURN.
        w.ReturnStatusToken(0);
        foreach (var (p, value) in outputs) w.ReturnValueToken((ushort)p.Ordinal, p.Name, p.Type, value);
        w.DoneToken(TokenWriter.DoneProc, more ? TokenWriter.DoneMore : TokenWriter.DoneFinal, 0xE0, 0);
    }

    static PgValue ToPg(object value)
    {
        return value switch
        {
            null or DBNull => new PgValue(DBNull.Value, NpgsqlDbType.Unknown),
            string s => new PgValue(s, NpgsqlDbType.Unknown),
            DateTime d => new PgValue(DateTime.SpecifyKind(d, DateTimeKind.Unspecified), NpgsqlDbType.Timestamp),
            byte b => new PgValue((short)b, NpgsqlDbType.Smallint),
            _ => new PgValue(value, null),
        };
    }

    void ExecuteSql(List<RpcParam> prms, TokenWriter w, List<(RpcParam, object)> outputs)
    {
        if (prms.Count == 0) throw new TdsException(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
        string stmt = Values.ToText(prms[0].Value);
        var map = new Dictionary<string, string>();
        var values = new List<PgValue>();
        foreach (var p in prms.Skip(2))
        {
            values.Add(ToPg(p.Value));
            map[p.Name.ToLowerInvariant()] = "$" + values.Count;
            // An output parameter of sp_executesql is sent back with the value the client sent in.
            // The statement never assigns it, whereas SQL Server returns the value set inside the
            // statement.
            if (p.Output) outputs.Add((p, p.Value));
        }
        Log.Debug($"[{_spid}] sp_executesql: {stmt}");
        RunBatch(stmt, map, values, w, TokenWriter.DoneInProc);
    }

    void DescribeProcedure(List<RpcParam> prms, TokenWriter w)
    {
        object Get(string name) => prms.FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase))?.Value;
        string proc = Get("@procedure_name") as string ?? (prms.Count > 0 ? prms[0].Value as string : null) ?? "";
        string schema = Get("@procedure_schema") as string;
        string full = string.IsNullOrEmpty(schema) ? proc : schema + "." + proc;
        var f = Procedures.Find(_pg, full, mustExist: false);
        var (columns, rows) = Procedures.DescribeParameters(f, _currentDatabase);
        w.Columns(columns);
        foreach (var row in rows) w.RowValues(columns, row);
        w.DoneToken(TokenWriter.DoneInProc, TokenWriter.DoneMore | TokenWriter.DoneCount, 0xC1, rows.Count);
    }

    void CallProcedure(string procName, List<RpcParam> prms, TokenWriter w, List<(RpcParam, object)> outputs)
    {
        var f = Procedures.Find(_pg, procName);
        var values = new List<PgValue>();
        var bound = new List<BoundArg>();
        foreach (var p in prms)
        {
            values.Add(ToPg(p.Value));
            bound.Add(new BoundArg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Expr = "$" + values.Count, Source = p });
        }
        var (sql, shape, targets) = Procedures.BuildCall(f, bound);
        Log.Debug($"[{_spid}] call: {sql}");
        object[] outRow = null;
        using (var cmd = Command(sql, _pg, values))
        using (var rd = cmd.ExecuteReader())
        {
            if (shape == CallShape.ResultSet)
            {
                do
                {
                    if (rd.FieldCount > 0) WriteResultSet(rd, null, w, TokenWriter.DoneInProc);
                } while (rd.NextResult());
            }
            else
            {
                if (shape == CallShape.Outputs && rd.FieldCount > 0 && rd.Read())
                {
                    outRow = new object[rd.FieldCount];
                    for (int i = 0; i < outRow.Length; i++) outRow[i] = rd.IsDBNull(i) ? DBNull.Value : rd.GetValue(i);
                }
                while (rd.Read()) { }
                while (rd.NextResult()) { }
            }
        }
        var outArgs = f.Kind == 'p' ? f.Args.Where(a => a.IsOutput).ToList() : f.Args.Where(a => a.IsOutput).ToList();
        foreach (var b in bound.Where(b => b.Source.Output))
        {
            var arg = targets[b];
            object value = b.Source.Value;
            int idx = outArgs.IndexOf(arg);
            if (idx >= 0) value = outRow != null && idx < outRow.Length ? outRow[idx] : DBNull.Value;
            outputs.Add((b.Source, value));
        }
    }

    // ---------------------------------------------------------------- transaction manager

    void HandleTransaction(byte[] data, TokenWriter w)
    {
        var r = new ByteReader(data);
        r.SkipAllHeaders();
        ushort request = r.U16();
        Guarded(w, TokenWriter.Done, () =>
        {
            switch (request)
            {
                case 5: // TM_BEGIN_XACT
                    {
                        byte iso = r.U8();
                        if (!r.AtEnd) r.BVarChar();
                        Begin(iso, w);
                        break;
                    }
                case 7: // TM_COMMIT_XACT
                case 8: // TM_ROLLBACK_XACT
                    {
                        if (!r.AtEnd) r.BVarChar();
                        byte flags = r.AtEnd ? (byte)0 : r.U8();
                        if (!_inTransaction) throw new TdsException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                        Exec(request == 7 ? "COMMIT" : "ROLLBACK");
                        _inTransaction = false;
                        w.EnvChangeBytes(request == 7 ? EnvCommitTran : EnvRollbackTran, null, BitConverter.GetBytes(_transactionDescriptor));
                        Log.Debug($"[{_spid}] {(request == 7 ? "commit" : "rollback")}");
                        if ((flags & 0x01) != 0)
                        {
                            byte iso = r.AtEnd ? (byte)0 : r.U8();
                            Begin(iso, w);
                        }
                        break;
                    }
                case 9: // TM_SAVE_XACT
                    Exec("SAVEPOINT " + Procedures.Quote(r.AtEnd ? "sp" : r.BVarChar()));
                    break;
                default:
                    throw new TdsException(8501, "Distributed transactions are not supported by the SQL Server stand-in (one connection per TransactionScope).");
            }
            w.DoneToken(TokenWriter.Done, TokenWriter.DoneFinal, 0, 0);
        }, useSavepoint: false);
    }

    void Begin(byte isolation, TokenWriter w)
    {
        if (_inTransaction) throw new TdsException(3902, "A transaction is already active on this connection.");
        // Level 5 (snapshot) maps to PostgreSQL REPEATABLE READ, which also reads from one
        // snapshot. The isolation level SQL Server calls snapshot has no separate counterpart
        // here.
        string level = isolation switch
        {
            1 => "READ UNCOMMITTED",
            3 => "REPEATABLE READ",
            4 => "SERIALIZABLE",
            5 => "REPEATABLE READ",
            _ => "READ COMMITTED",
        };
        Exec("BEGIN ISOLATION LEVEL " + level);
        _inTransaction = true;
        _transactionDescriptor = ((ulong)_spid << 32) | ++_transactionCounter;
        w.EnvChangeBytes(EnvBeginTran, BitConverter.GetBytes(_transactionDescriptor), null);
        Log.Debug($"[{_spid}] begin {level}");
    }
}
