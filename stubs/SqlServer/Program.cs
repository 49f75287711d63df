// Stand-in for SQL Server: listens for TDS on 127.0.0.1 and runs each session's work on PostgreSQL through Npgsql.
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

static class Program
{
    public static string PgBase = "";
    public static string User, Password;

    static int Main(string[] args)
    {
        if (args.Length != 2 && args.Length != 4 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: SqlServer <port> \"<Npgsql connection string without Database>\" [<login> <password>]");
            Console.Error.WriteLine("  e.g. SqlServer 14330 \"Host=127.0.0.1;Port=5433;Username=postgres\" sa Secret1");
            Console.Error.WriteLine("  Without login and password every SQL login is accepted.");
            return 2;
        }
        PgBase = args[1];
        if (args.Length == 4) { User = args[2]; Password = args[3]; }
        EnsureHelpers("postgres");
        // Only the loopback address is listened on, and each connection gets its own background
        // thread until it closes; SQL Server can also take connections on other addresses.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    public static string ConnString(string db) =>
        PgBase + ";Database=" + db + ";Search Path=public,tds;Include Error Detail=true;Timeout=30;Command Timeout=0";

    public static string PgName(string sqlName)
    {
        string n = sqlName.ToLowerInvariant();
        // The system databases master, tempdb, model and msdb all map to the one PostgreSQL
        // database postgres, so unlike SQL Server they share the same objects.
        return n == "master" || n == "tempdb" || n == "model" || n == "msdb" || n == "" ? "postgres" : n;
    }

    /// <summary>Functions, operators, casts and catalog views that let PostgreSQL take the T-SQL subset.</summary>
    public static void EnsureHelpers(string db)
    {
        using var c = new NpgsqlConnection(ConnString(db));
        c.Open();
        // SERVERPROPERTY answers only ProductVersion, Edition and ServerName, each with fixed
        // text. The sysfiles view lists two made-up file names per database rather than real
        // files, unlike SQL Server.
        using (var cmd = new NpgsqlCommand(@"
CREATE EXTENSION IF NOT EXISTS citext SCHEMA public;
CREATE SCHEMA IF NOT EXISTS tds;
CREATE OR REPLACE FUNCTION tds.getdate() RETURNS timestamp(3) LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp()::timestamp(3)';
CREATE OR REPLACE FUNCTION tds.newid() RETURNS uuid LANGUAGE sql VOLATILE AS 'SELECT gen_random_uuid()';
CREATE OR REPLACE FUNCTION tds.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos($2, $1)';
CREATE OR REPLACE FUNCTION tds.serverproperty(text) RETURNS text LANGUAGE sql IMMUTABLE AS
  $$SELECT CASE lower($1) WHEN 'productversion' THEN '15.0.2000.5' WHEN 'edition' THEN 'Express Edition (64-bit)' WHEN 'servername' THEN 'TALSANIX' END$$;
CREATE OR REPLACE FUNCTION tds.concat_op(text, text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 || $2';
CREATE OR REPLACE FUNCTION tds.bool_eq_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION tds.int_eq_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT ($1 <> 0) = $2';
CREATE OR REPLACE FUNCTION tds.bool_ne_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 <> ($2 <> 0)';
DO $$ BEGIN
  CREATE OPERATOR tds.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = tds.concat_op);
  CREATE OPERATOR tds.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tds.bool_eq_int);
  CREATE OPERATOR tds.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tds.int_eq_bool);
  CREATE OPERATOR tds.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tds.bool_ne_int);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
DO $$ BEGIN CREATE DOMAIN tds.nvarchar AS citext; EXCEPTION WHEN duplicate_object THEN NULL; END $$;
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
CREATE OR REPLACE VIEW tds.sysdatabases AS
  SELECT CASE datname WHEN 'postgres' THEN 'master' ELSE datname::text END AS name FROM pg_database WHERE NOT datistemplate;
CREATE OR REPLACE VIEW tds.sysfiles AS
  SELECT current_database()::text AS name, current_database()::text || '.mdf' AS filename
  UNION ALL SELECT current_database()::text || '_Log', current_database()::text || '_log.ldf';
CREATE OR REPLACE VIEW tds.tables AS
  SELECT c.relname::text AS name, c.oid::integer AS object_id FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'p');
CREATE OR REPLACE VIEW tds.information_tables AS
  SELECT current_database()::text AS table_catalog, 'dbo'::text AS table_schema, table_name::text AS table_name, table_type::text AS table_type
  FROM information_schema.tables WHERE table_schema = 'public';", c))
            cmd.ExecuteNonQuery();
        c.ReloadTypes();
    }

    /// <summary>Runs pg_dump or pg_restore against the PostgreSQL server; returns its error text or null.</summary>
    public static string RunTool(string tool, params string[] args)
    {
        var b = new NpgsqlConnectionStringBuilder(PgBase);
        string path = "/usr/lib/postgresql/15/bin/" + tool;
        var psi = new ProcessStartInfo(File.Exists(path) ? path : tool)
        { RedirectStandardError = true, RedirectStandardOutput = true, UseShellExecute = false };
        foreach (var a in new[] { "-h", b.Host, "-p", b.Port.ToString(), "-U", b.Username }.Concat(args)) psi.ArgumentList.Add(a);
        if (!string.IsNullOrEmpty(b.Password)) psi.Environment["PGPASSWORD"] = b.Password;
        using var p = Process.Start(psi);
        var output = p.StandardOutput.ReadToEndAsync();
        string err = p.StandardError.ReadToEnd();
        p.WaitForExit();
        LastToolOutput = output.Result;
        return p.ExitCode == 0 ? null : err.Trim();
    }
    [ThreadStatic] public static string LastToolOutput;
}

/// <summary>One client connection: its TDS stream, its PostgreSQL connection and its state.</summary>
class Session : ICatalog
{
    readonly TcpClient _client;
    TdsStream _io;
    NpgsqlConnection _pg;
    string _loginDb = "master", _db = "master";
    bool _inTx, _fmtOnly, _browse, _noCount, _rpc;
    long _txId;
    bool _txDdl;
    // table and column names of each database, shared by all sessions; dropped after DDL in any of them
    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Dictionary<string, string>> Names = new();
    void NamesChanged(string pgDb = null) => Names.TryRemove(pgDb ?? _pg.Database, out _);
    (int status, int cmd, long rows)? _pending;

    static readonly bool Trace = Environment.GetEnvironmentVariable("TDS_TRACE") == "1";

    public Session(TcpClient client) { _client = client; }

    public void Run()
    {
        try
        {
            _io = new TdsStream(_client.GetStream());
            while (true)
            {
                var msg = _io.ReadMessage(out byte type, out byte status);
                if (msg == null) break;
                if ((status & 0x18) != 0) Reset();
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(msg)) return; break;
                    case 0x01:
                    {
                        var r = new TdsReader(msg); r.SkipAllHeaders();
                        RunBatch(Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos), null, false);
                        break;
                    }
                    case 0x03: Rpc(msg); break;
                    case 0x0E: Transaction(msg); break;
                    // An attention is read only after the request before it has run to its end, so
                    // it cancels nothing. It is just acknowledged with a DONE carrying the
                    // attention bit, whereas SQL Server stops the running request.
                    case 0x06: _io.Done(0xFD, 0x20, 0, 0); _io.EndMessage(); break;
                    default: Console.Error.WriteLine("unsupported TDS message type " + type); return;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { _pg?.Dispose(); _client.Close(); }
    }

    // ---------- connection set-up ----------
    void PreLogin()
    {
        // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS
        var opts = new (byte token, byte[] data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[4]), (4, new byte[] { 0 }) };
        // Encryption is answered as not supported, so the stub never takes part in TLS, unlike SQL
        // Server, which can encrypt the login or the whole connection.
        int off = opts.Length * 5 + 1;
        foreach (var (token, data) in opts)
        {
            _io.Byte(token); _io.Byte(off >> 8); _io.Byte(off); _io.Byte(data.Length >> 8); _io.Byte(data.Length);
            off += data.Length;
        }
        _io.Byte(0xFF);
        foreach (var o in opts) _io.Bytes(o.data);
        _io.EndMessage();
    }

    bool Login(byte[] m)
    {
        string Field(int at)
        {
            int o = BitConverter.ToUInt16(m, at), n = BitConverter.ToUInt16(m, at + 2);
            return Encoding.Unicode.GetString(m, o, n * 2);
        }
        int packetSize = BitConverter.ToInt32(m, 8);
        string user = Field(40), db = Field(68), attach = Field(82);
        int po = BitConverter.ToUInt16(m, 44), pn = BitConverter.ToUInt16(m, 46);
        var pw = new byte[pn * 2];
        for (int i = 0; i < pw.Length; i++) { int b = m[po + i] ^ 0xA5; pw[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
        string password = Encoding.Unicode.GetString(pw);
        // A database file to attach only lends its file name as the database name; no file is
        // attached, so that database must already exist in PostgreSQL.
        if (db == "" && attach != "") db = Path.GetFileNameWithoutExtension(attach.Replace('\\', '/'));
        if (db == "") db = "master";
        bool integrated = (m[25] & 0x80) != 0;
        // Integrated logins are always refused. Without a login given on the command line, any SQL
        // login and password is accepted, where SQL Server checks both.
        if (integrated || (Program.User != null && (!user.Equals(Program.User, StringComparison.OrdinalIgnoreCase) || password != Program.Password)))
            return LoginFailed(18456, "Login failed for user '" + user + "'.");
        try { Open(db); }
        catch (SqlError e) { return LoginFailed(e.Number, e.Message); }
        _loginDb = db;
        if (packetSize >= 512 && packetSize <= 32767) _io.PacketSize = packetSize;
        _io.EnvChange(1, db, "master");
        _io.EnvChangeBytes(7, TdsStream.Collation, Array.Empty<byte>());
        _io.LoginAck();
        _io.EnvChange(4, _io.PacketSize.ToString(), "4096");
        _io.Done(0xFD, 0, 0, 0);
        _io.EndMessage();
        return true;
    }

    bool LoginFailed(int number, string text)
    {
        _io.Message(true, number, 14, text);
        _io.Done(0xFD, 2, 0, 0);
        _io.EndMessage();
        return false;
    }

    void Open(string db)
    {
        var c = new NpgsqlConnection(Program.ConnString(Program.PgName(db)));
        try { c.Open(); }
        catch (PostgresException e) when (e.SqlState == "3D000")
        {
            c.Dispose();
            throw new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
        }
        _pg?.Dispose();
        _pg = c; _db = db;
    }

    void Reset()
    {
        if (_inTx) { Exec("ROLLBACK"); _inTx = false; }
        if (_txDdl) { NamesChanged(); _txDdl = false; }
        _fmtOnly = _browse = _noCount = false;
        if (!_db.Equals(_loginDb, StringComparison.OrdinalIgnoreCase)) Open(_loginDb);
    }

    // ---------- requests ----------
    void Rpc(byte[] msg)
    {
        var r = new TdsReader(msg); r.SkipAllHeaders();
        int nameLen = r.UShort();
        // Only sp_executesql is run, named either by text or by procedure id; every other
        // procedure gives error 2812, as if SQL Server had no such stored procedure.
        string proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLen);
        r.UShort();
        var ps = new List<TdsParam>();
        try { while (r.More) ps.Add(r.Param()); }
        catch (NotSupportedException e) { ps = null; proc = e.Message; }
        if (ps == null || !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0)
        {
            _rpc = true;
            Error(ps == null ? 8016 : 2812, ps == null ? proc : "Could not find stored procedure '" + proc + "'.");
            Finish(true);
            return;
        }
        var named = new Dictionary<string, TdsParam>();
        foreach (var p in ps.Skip(2)) named[p.Name.TrimStart('@').ToLowerInvariant()] = p;
        RunBatch(ps[0].Value as string ?? "", named, true);
    }

    void Transaction(byte[] msg)
    {
        var r = new TdsReader(msg); r.SkipAllHeaders();
        int req = r.UShort();
        _rpc = false;
        try
        {
            if (req == 5) BeginTx();
            else if (req == 7 || req == 8)
            {
                string name = r.BVarChar().Replace("\"", "");
                if (req == 8 && name != "" && _inTx) Exec("ROLLBACK TO SAVEPOINT \"" + name + "\"");
                else
                {
                    if (_inTx) EndTx(req == 7);
                    if (r.More && (r.Byte() & 1) != 0) BeginTx();
                }
            }
            else if (req == 9) Exec("SAVEPOINT \"" + r.BVarChar().Replace("\"", "") + "\"");
            else throw new SqlError(8501, "Distributed transactions are not supported by this server.");
            Done(0, 0, -1);
        }
        catch (Exception e) { SendException(e); }
        Finish(false);
    }

    void BeginTx()
    {
        if (_inTx) return;
        Exec("BEGIN");
        _inTx = true;
        Flush(true);
        _io.EnvChangeBytes(8, BitConverter.GetBytes(++_txId), Array.Empty<byte>());
    }

    void EndTx(bool commit)
    {
        _inTx = false;
        Exec(commit ? "COMMIT" : "ROLLBACK");
        if (_txDdl) { NamesChanged(); _txDdl = false; }
        Flush(true);
        _io.EnvChangeBytes(commit ? 9 : 10, Array.Empty<byte>(), BitConverter.GetBytes(_txId));
    }

    void RunBatch(string sql, Dictionary<string, TdsParam> prms, bool rpc)
    {
        _rpc = rpc;
        prms ??= new Dictionary<string, TdsParam>();
        if (Trace) Console.Error.WriteLine((rpc ? "RPC> " : "SQL> ") + sql);
        List<List<Tok>> stmts;
        try { stmts = Translator.Split(Translator.Tokenize(sql)); }
        catch (Exception e) { SendException(e); Finish(rpc); return; }
        bool skip = false;
        foreach (var st in stmts)
        {
            if (skip) { skip = false; continue; }
            // IF @@TRANCOUNT > 0 runs the statement after it only inside a transaction.
            if (st.Count == 4 && st[0].Is("IF") && st[1].T.Equals("@@TRANCOUNT", StringComparison.OrdinalIgnoreCase) && st[2].IsOp(">") && st[3].T == "0") { skip = !_inTx; continue; }
            try { Statement(st, prms); }
            catch (Exception e) { SendException(e); }
        }
        Finish(rpc);
    }

    /// <summary>Ends the reply: last DONE without DONE_MORE (or RETURNSTATUS and DONEPROC after an RPC).</summary>
    void Finish(bool rpc)
    {
        if (rpc) { Flush(true); _io.ReturnStatus(0); _io.Done(0xFE, 0, 0xE0, 0); }
        else { if (_pending == null) Done(0, 0, -1); Flush(false); }
        _io.EndMessage();
    }

    void Done(int status, int cmd, long rows)
    {
        Flush(true);
        if (rows >= 0 && !_noCount) status |= 0x10;
        _pending = (status, cmd, Math.Max(rows, 0));
    }

    void Flush(bool more)
    {
        if (_pending is not { } p) return;
        _io.Done(_rpc ? 0xFF : 0xFD, p.status | (more ? 1 : 0), p.cmd, p.rows);
        _pending = null;
    }

    void Error(int number, string text)
    {
        Flush(true);
        _io.Message(true, number, 16, text);
        _pending = (2, 0, 0);
    }

    void SendException(Exception e)
    {
        switch (e)
        {
            case SqlError s: Error(s.Number, s.Message); break;
            case PostgresException p: Error(MapNumber(p, out string text), text); break;
            default: Error(50000, e.Message); break;
        }
    }

    /// <summary>
    /// Only the PostgreSQL states listed below get a SQL Server error number. Any other error goes
    /// out as 50000 with PostgreSQL's own message text, unlike SQL Server's specific numbers.
    /// </summary>
    static int MapNumber(PostgresException p, out string text)
    {
        string obj = "'dbo." + p.TableName + "'";
        string d = p.Detail ?? "";
        int a = d.IndexOf(")=("), b = d.LastIndexOf(") already exists");
        string dup = a >= 0 && b > a ? " The duplicate key value is (" + d.Substring(a + 3, b - a - 3) + ")." : "";
        switch (p.SqlState)
        {
            case "23505":
                if (p.ConstraintName.EndsWith("_pkey") || p.ConstraintName.StartsWith("PK", StringComparison.OrdinalIgnoreCase))
                {
                    text = "Violation of PRIMARY KEY constraint '" + p.ConstraintName + "'. Cannot insert duplicate key in object " + obj + "." + dup;
                    return 2627;
                }
                text = "Cannot insert duplicate key row in object " + obj + " with unique index '" + p.ConstraintName + "'." + dup;
                return 2601;
            case "23502":
                text = "Cannot insert the value NULL into column '" + p.ColumnName + "', table 'dbo." + p.TableName + "'; column does not allow nulls. INSERT fails.";
                return 515;
            case "42P01": text = "Invalid object name '" + Between(p.MessageText, "\"") + "'."; return 208;
            case "42703": text = "Invalid column name '" + Between(p.MessageText, "\"").Split('.').Last() + "'."; return 207;
            case "42P07": text = "There is already an object named '" + Between(p.MessageText, "\"") + "' in the database."; return 2714;
            case "42P04": text = "Database '" + Between(p.MessageText, "\"") + "' already exists. Choose a different database name."; return 1801;
            case "3D000": text = "Database '" + Between(p.MessageText, "\"") + "' does not exist. Make sure that the name is entered correctly."; return 911;
            case "55006": text = "Cannot drop database \"" + Between(p.MessageText, "\"") + "\" because it is currently in use."; return 3702;
            case "22001": text = "String or binary data would be truncated."; return 8152;
            case "23503": text = "The statement conflicted with the FOREIGN KEY constraint \"" + p.ConstraintName + "\"."; return 547;
            case "42601": text = "Incorrect syntax: " + p.MessageText; return 102;
        }
        text = p.MessageText;
        return 50000;
    }

    static string Between(string s, string q)
    {
        int a = s.IndexOf(q), b = a < 0 ? -1 : s.IndexOf(q, a + 1);
        return b > a ? s.Substring(a + 1, b - a - 1) : s;
    }

    // ---------- statements ----------
    void Statement(List<Tok> st, Dictionary<string, TdsParam> prms)
    {
        string W(int i) => i < st.Count ? st[i].T.ToUpperInvariant() : "";
        string Name(int i) => i < st.Count ? st[i].T : "";
        switch (W(0))
        {
            case "USE":
                if (_inTx) throw new SqlError(574, "USE statement is not allowed within a transaction here.");
                string old = _db;
                try { Open(Name(1)); }
                catch (SqlError) { throw new SqlError(911, "Database '" + Name(1) + "' does not exist. Make sure that the name is entered correctly."); }
                Flush(true);
                _io.EnvChange(1, _db, old);
                Done(0, 0, -1);
                return;
            case "SET":
                bool on = W(st.Count - 1) == "ON";
                // Only FMTONLY, NO_BROWSETABLE and NOCOUNT change anything; every other SET option
                // is accepted and has no effect, unlike SQL Server.
                if (W(1) == "FMTONLY") _fmtOnly = on;
                else if (W(1) == "NO_BROWSETABLE") _browse = on;
                else if (W(1) == "NOCOUNT") _noCount = on;
                Done(0, 0, -1);
                return;
            case "BEGIN":
                if (W(1).StartsWith("TRAN")) { BeginTx(); Done(0, 0, -1); return; }
                break;
            case "COMMIT":
            case "ROLLBACK":
                if (!_inTx) throw new SqlError(W(0) == "COMMIT" ? 3902 : 3903, "The " + W(0) + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                EndTx(W(0) == "COMMIT");
                Done(0, 0, -1);
                return;
            // DBCC and CHECKPOINT do nothing here, and PRINT sends no text to the client, whereas
            // SQL Server returns PRINT's text as an informational message.
            case "DBCC": case "CHECKPOINT": case "PRINT":
                Done(0, 0, -1);
                return;
            case "ALTER":
                // ALTER DATABASE is accepted and ignored, whatever options it names.
                if (W(1) == "DATABASE") { Done(0, 0, -1); return; }
                break;
            case "CREATE":
                if (W(1) == "DATABASE")
                {
                    // Only the database name is read; file and option clauses of CREATE DATABASE
                    // are ignored, unlike SQL Server.
                    string pgName = Program.PgName(Name(2));
                    try { Exec("CREATE DATABASE \"" + pgName + "\""); }
                    catch (PostgresException e) when (e.SqlState == "42P04")
                    { throw new SqlError(1801, "Database '" + Name(2) + "' already exists. Choose a different database name."); }
                    Program.EnsureHelpers(pgName);
                    NamesChanged(pgName);
                    Done(0, 0, -1);
                    return;
                }
                break;
            case "DROP":
                if (W(1) == "DATABASE")
                {
                    bool ifExists = W(2) == "IF";
                    for (int i = ifExists ? 4 : 2; i < st.Count; i += 2)
                    {
                        NamesChanged(Program.PgName(Name(i)));
                        // WITH (FORCE) drops the database even while other sessions use it, where
                        // SQL Server refuses a database in use with error 3702.
                        try { Exec("DROP DATABASE " + (ifExists ? "IF EXISTS " : "") + "\"" + Program.PgName(Name(i)) + "\" WITH (FORCE)"); }
                        catch (PostgresException e) when (e.SqlState == "3D000")
                        { throw new SqlError(3701, "Cannot drop the database '" + Name(i) + "', because it does not exist or you do not have permission."); }
                    }
                    NpgsqlConnection.ClearAllPools();
                    Done(0, 0, -1);
                    return;
                }
                break;
            case "BACKUP": Backup(st); return;
            case "RESTORE": Restore(st); return;
        }
        RunTranslated(st, prms);
    }

    string DiskPath(List<Tok> st)
    {
        var s = st.FirstOrDefault(x => x.K == TK.Str) ?? throw new SqlError(3201, "No backup device was given.");
        return s.T.Replace("''", "'").Replace('\\', '/');
    }

    void Backup(List<Tok> st)
    {
        string db = Program.PgName(st[2].T), path = DiskPath(st);
        // The backup is a pg_dump custom-format archive, not a SQL Server backup file, so SQL
        // Server cannot restore it.
        string err = Program.RunTool("pg_dump", "-Fc", "-f", path, db);
        if (err != null) throw new SqlError(3201, "Cannot open backup device '" + path + "'. BACKUP DATABASE is terminating abnormally. " + err);
        Done(0, 0, -1);
    }

    void Restore(List<Tok> st)
    {
        string path = DiskPath(st);
        if (!File.Exists(path)) throw new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.).");
        if (st[1].Is("FILELISTONLY") || st[1].Is("HEADERONLY"))
        {
            string err = Program.RunTool("pg_restore", "-l", path);
            if (err != null) throw new SqlError(3241, "The media family on device '" + path + "' is incorrectly formed. " + err);
            var line = Program.LastToolOutput.Split('\n').FirstOrDefault(l => l.Trim(';', ' ').StartsWith("dbname:", StringComparison.OrdinalIgnoreCase));
            string name = line == null ? "data" : line.Substring(line.IndexOf(':') + 1).Trim();
            // FILELISTONLY and HEADERONLY both return the same three-column file list built from
            // the archive's database name. SQL Server returns many more columns, and HEADERONLY
            // there describes backup sets instead.
            RunTranslated(Translator.Split(Translator.Tokenize(
                "SELECT '" + name + "' AS [LogicalName], '" + name + ".mdf' AS [PhysicalName], 'D' AS [Type] UNION ALL " +
                "SELECT '" + name + "_Log', '" + name + "_log.ldf', 'L'"))[0], new Dictionary<string, TdsParam>());
            return;
        }
        if (_inTx) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
        string db = Program.PgName(st[2].T);
        bool reopen = _pg.Database == db;
        if (reopen) { _pg.Dispose(); _pg = new NpgsqlConnection(Program.ConnString("postgres")); _pg.Open(); }
        try
        {
            // WITH options such as MOVE or REPLACE are never read; the existing database is always
            // dropped and made again from template0, unlike SQL Server.
            Exec("DROP DATABASE IF EXISTS \"" + db + "\" WITH (FORCE)");
            NpgsqlConnection.ClearAllPools();
            Exec("CREATE DATABASE \"" + db + "\" TEMPLATE template0");
            string err = Program.RunTool("pg_restore", "--no-owner", "-d", db, path);
            if (err != null) throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally. " + err);
            Program.EnsureHelpers(db);
            NamesChanged(db);
        }
        finally { if (reopen) Open(_db); }
        Done(0, 0, -1);
    }

    void Exec(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, _pg);
        cmd.ExecuteNonQuery();
    }

    void RunTranslated(List<Tok> st, Dictionary<string, TdsParam> prms)
    {
        Translated tr;
        for (int attempt = 0; ; attempt++)
        {
            try
            {   // the catalog look-ups of Translate use the PostgreSQL session too
                tr = Translator.Translate(st, this, prms.Keys);
                if (Trace) Console.Error.WriteLine("PG> " + tr.Sql);
                if (_fmtOnly && !tr.IsQuery) { Done(0, 0, -1); return; }
                RunOnPg(tr, prms);
                break;
            }
            catch (NpgsqlException) when (attempt == 0 && !_inTx && _pg.State != System.Data.ConnectionState.Open)
            {
                Open(_db);   // the PostgreSQL session was ended (a restore or drop elsewhere): open again and retry once
            }
        }
        if (tr.IsDdl) { NamesChanged(); _txDdl |= _inTx; }
        if (tr.SelectIntoTable != null && tr.SelectIntoSource != null) CopyIdentity(tr.SelectIntoSource, tr.SelectIntoTable);
    }

    void RunOnPg(Translated tr, Dictionary<string, TdsParam> prms)
    {
        if (_inTx) Exec("SAVEPOINT tds_stmt");
        try
        {
            using (var cmd = new NpgsqlCommand(tr.Sql, _pg))
            {
                foreach (var n in tr.ParamOrder) cmd.Parameters.Add(ToNpgsql(prms[n]));
                List<TdsColumn> browseCols = null;
                List<string> tables = null;
                if (_browse || _fmtOnly)
                {   // browse information first (key columns may need a catalog query, which cannot run beside an open reader)
                    using (var rd0 = cmd.ExecuteReader(System.Data.CommandBehavior.SchemaOnly | System.Data.CommandBehavior.KeyInfo))
                        if (rd0.FieldCount > 0) browseCols = Columns(rd0, tr, true, out tables);
                    if (browseCols != null) UniqueKeysWithoutPrimary(browseCols, tables);
                    if (_fmtOnly)
                    {
                        if (browseCols != null) { Flush(true); _io.ColMetadata(browseCols, tables); }
                        Done(0, 0xC1, -1);
                        return;
                    }
                }
                using var rd = cmd.ExecuteReader();
                bool any = false;
                do
                {
                    if (rd.FieldCount == 0) continue;
                    var cols = !any && browseCols != null ? browseCols : Columns(rd, tr, false, out tables);
                    if (!any && browseCols == null) tables = null;
                    any = true;
                    Flush(true);
                    _io.ColMetadata(cols, tables);
                    Done(0, 0xC1, SendRows(rd, cols));
                    tables = null;
                } while (rd.NextResult());
                rd.Close();
                if (!any) Done(0, tr.IsDdl ? 0 : 0xC3, rd.RecordsAffected);
            }
            if (_inTx) Exec("RELEASE SAVEPOINT tds_stmt");
        }
        catch (PostgresException) when (_inTx)
        {
            Exec("ROLLBACK TO SAVEPOINT tds_stmt; RELEASE SAVEPOINT tds_stmt");
            throw;
        }
    }

    static NpgsqlParameter ToNpgsql(TdsParam p)
    {
        var type = p.Kind switch
        {
            ColKind.Bit => NpgsqlDbType.Boolean, ColKind.Int4 => NpgsqlDbType.Integer, ColKind.Int8 => NpgsqlDbType.Bigint,
            ColKind.Float8 => NpgsqlDbType.Double, ColKind.Decimal => NpgsqlDbType.Numeric, ColKind.Binary => NpgsqlDbType.Bytea,
            ColKind.DateTime => NpgsqlDbType.Timestamp, ColKind.Date => NpgsqlDbType.Date, _ => NpgsqlDbType.Unknown
        };
        return new NpgsqlParameter { NpgsqlDbType = type, Value = p.Value ?? DBNull.Value };
    }

    /// <summary>Result columns; with the reader opened for KeyInfo also base tables, key and identity columns.</summary>
    static List<TdsColumn> Columns(NpgsqlDataReader rd, Translated tr, bool keyInfo, out List<string> tables)
    {
        var cols = new List<TdsColumn>();
        tables = keyInfo ? new List<string>() : null;
        var schema = keyInfo ? rd.GetColumnSchema() : null;
        for (int i = 0; i < rd.FieldCount; i++)
        {
            var c = new TdsColumn { Name = ResultName(rd.GetName(i), tr) };
            var t = rd.GetFieldType(i);
            string pgType = rd.GetDataTypeName(i);
            c.Kind = t == typeof(bool) ? ColKind.Bit : t == typeof(short) ? ColKind.Int2 : t == typeof(int) ? ColKind.Int4
                   : t == typeof(long) ? ColKind.Int8 : t == typeof(float) ? ColKind.Float4 : t == typeof(double) ? ColKind.Float8
                   : t == typeof(byte[]) ? ColKind.Binary : t == typeof(Guid) ? ColKind.Guid
                   : t == typeof(DateOnly) ? ColKind.Date : t == typeof(DateTime) ? ColKind.DateTime : ColKind.Text;
            if (t == typeof(decimal))
            {
                var m = System.Text.RegularExpressions.Regex.Match(pgType, @"\((\d+),(\d+)\)");
                if (m.Success) { c.Kind = ColKind.Decimal; c.Precision = byte.Parse(m.Groups[1].Value); c.Scale = byte.Parse(m.Groups[2].Value); }
                else c.Kind = ColKind.Float8;
            }
            if (schema != null && schema[i].BaseTableName != null && schema[i].BaseColumnName != null && schema[i].TableOID != 0)
            {
                var s = schema[i];
                int ti = tables.IndexOf(s.BaseTableName);
                if (ti < 0) { tables.Add(s.BaseTableName); ti = tables.Count - 1; }
                c.TableIndex = ti + 1;
                c.BaseName = s.BaseColumnName;
                c.Key = s.IsKey == true;
                if (c.Kind == ColKind.Text && s.DataTypeName == "tds.nvarchar") c.Kind = ColKind.ShortText;
                c.Identity = s.IsIdentity == true || s.IsAutoIncrement == true;
                c.ReadOnly = c.Identity;
                c.Nullable = s.AllowDBNull != false || c.Kind == ColKind.Guid || c.Kind == ColKind.Decimal || c.Kind == ColKind.Date;
            }
            cols.Add(c);
        }
        return cols;
    }

    long SendRows(NpgsqlDataReader rd, List<TdsColumn> cols)
    {
        long n = 0;
        var values = new object[cols.Count];
        while (rd.Read())
        {
            for (int i = 0; i < values.Length; i++)
                values[i] = rd.IsDBNull(i) ? DBNull.Value : cols[i].Kind == ColKind.Date ? rd.GetDateTime(i)
                          : cols[i].Kind == ColKind.Text && rd.GetFieldType(i) != typeof(string) ? rd.GetValue(i)?.ToString() : rd.GetValue(i);
            _io.Row(cols, values);
            n++;
        }
        return n;
    }

    /// <summary>A table without a primary key: its first unique index gives the key columns, as SQL Server's browse mode does.</summary>
    void UniqueKeysWithoutPrimary(List<TdsColumn> cols, List<string> tables)
    {
        for (int t = 1; t <= tables.Count; t++)
        {
            if (cols.Any(c => c.TableIndex == t && c.Key)) continue;
            using var cmd = new NpgsqlCommand(@"SELECT a.attname FROM pg_index i JOIN pg_class c ON c.oid = i.indrelid
                JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum = ANY(i.indkey)
                WHERE c.relname = $1 AND c.relnamespace = 'public'::regnamespace AND i.indisunique
                  AND i.indexrelid = (SELECT min(indexrelid) FROM pg_index WHERE indrelid = c.oid AND indisunique)", _pg);
            cmd.Parameters.Add(new NpgsqlParameter { Value = tables[t - 1] });
            var keys = new List<string>();
            using (var rd = cmd.ExecuteReader()) while (rd.Read()) keys.Add(rd.GetString(0));
            foreach (var c in cols) if (c.TableIndex == t && keys.Contains(c.BaseName)) c.Key = true;
        }
    }

    /// <summary>Gives result columns the name the query or the schema gives them; unnamed expressions get no name.</summary>
    static string ResultName(string pg, Translated tr)
    {
        if (pg.Any(char.IsUpper)) return pg;
        if (tr.Spelling.TryGetValue(pg, out var s)) return s;
        return pg == "?column?" || tr.Functions.Contains(pg) || pg == "case" ? "" : pg;
    }

    /// <summary>SELECT ... INTO keeps the identity column of its source, as in SQL Server.</summary>
    void CopyIdentity(string source, string target)
    {
        var cols = new List<string>();
        using (var cmd = new NpgsqlCommand(@"SELECT a.attname FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
              WHERE c.relnamespace = 'public'::regnamespace AND lower(c.relname) = lower($1) AND a.attidentity <> ''
                AND EXISTS (SELECT 1 FROM pg_attribute b WHERE b.attrelid = $2::regclass AND b.attname = a.attname)", _pg))
        {
            cmd.Parameters.Add(new NpgsqlParameter { Value = source });
            cmd.Parameters.Add(new NpgsqlParameter { Value = "\"" + target + "\"" });
            using var rd = cmd.ExecuteReader();
            while (rd.Read()) cols.Add(rd.GetString(0));
        }
        foreach (var c in cols)
            Exec("ALTER TABLE \"" + target + "\" ALTER COLUMN \"" + c + "\" SET NOT NULL, ALTER COLUMN \"" + c + "\" ADD GENERATED BY DEFAULT AS IDENTITY");
    }

    // ---------- ICatalog ----------
    public string CaseOf(string lowerName)
    {
        var names = Names.GetOrAdd(_pg.Database, _ =>
        {
            var d = new Dictionary<string, string>();
            using var cmd = new NpgsqlCommand(@"SELECT c.relname FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r','v','p','i')
                UNION ALL SELECT a.attname FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
                WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r','v','p') AND a.attnum > 0 AND NOT a.attisdropped", _pg);
            using var rd = cmd.ExecuteReader();
            while (rd.Read()) d.TryAdd(rd.GetString(0).ToLowerInvariant(), rd.GetString(0));
            return d;
        });
        return names.TryGetValue(lowerName, out var n) ? n : null;
    }

    public List<string> InsertColumns(string table)
    {
        var cols = new List<string>();
        using var cmd = new NpgsqlCommand(@"SELECT a.attname FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
            WHERE c.relnamespace = 'public'::regnamespace AND lower(c.relname) = lower($1) AND a.attnum > 0 AND NOT a.attisdropped AND a.attidentity = ''
            ORDER BY a.attnum", _pg);
        cmd.Parameters.Add(new NpgsqlParameter { Value = table });
        using var rd = cmd.ExecuteReader();
        while (rd.Read()) cols.Add(rd.GetString(0));
        return cols;
    }
}
