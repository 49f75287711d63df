// Stand-in for SQL Server: turns the T-SQL that TalsaNix sends into PostgreSQL SQL.
using System.Text;

namespace SqlServerStandIn;

enum TK { Word, Quoted, Str, Num, Var, Op, Raw }

class Tok
{
    public TK K;
    public string T;
    public bool NewName;   // a name being created: quoted as written
    public Tok(TK k, string t) { K = k; T = t; }
    public bool Is(string w) => (K == TK.Word) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => K == TK.Op && T == o;
    public bool IsName => K == TK.Word || K == TK.Quoted;
    public override string ToString() => T;
}

/// <summary>What a translated statement needs at run time.</summary>
class Translated
{
    public string Sql;
    public List<string> ParamOrder = new List<string>();              // parameter names for $1, $2, ...
    public Dictionary<string, string> Spelling = new Dictionary<string, string>();  // lower-case name -> as the query wrote it
    public HashSet<string> Functions = new HashSet<string>();
    public bool IsQuery, IsDdl;
    public string SelectIntoTable, SelectIntoSource;
}

/// <summary>Names of the current database, for giving identifiers the case they were created with.</summary>
interface ICatalog
{
    string CaseOf(string lowerName);            // null when unknown
    List<string> InsertColumns(string table);   // columns without identity, in order
}

static class Translator
{
    static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "select","from","where","and","or","not","null","is","in","like","as","on","join","inner","left","right","outer","full",
        "cross","group","by","order","having","union","all","except","intersect","distinct","top","insert","into","values","update",
        "set","delete","create","table","drop","alter","index","unique","primary","key","foreign","references","constraint","default",
        "check","case","when","then","else","end","between","exists","asc","desc","over","partition","with","cast","nulls","if",
        "begin","commit","rollback","tran","transaction","use","database","exec","execute","declare","any","some","true","false",
        "escape","for","add","column","cascade","no","action","identity","limit","offset","interval","current_timestamp",
        "localtimestamp","date","time","timestamp","int","integer","bigint","smallint","tinyint","bit","char","nchar","varchar",
        "nvarchar","text","ntext","datetime","float","real","decimal","numeric","money","uniqueidentifier","varbinary","binary",
        "image","citext","boolean","double","precision","bytea","uuid","generated","only","first","next","rows","row"
    };
    static readonly HashSet<string> PgReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "user","window","fetch","do","returning","analyse","analyze","both","leading","trailing","placing","lateral","array",
        "variadic","initially","deferrable","symmetric","asymmetric","to","using","grant","collate","current_user","session_user",
        "current_date","current_time","current_role","current_catalog","localtime"
    };

    // ---------- tokens ----------
    public static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder(); i++;
                while (i < s.Length) { if (s[i] == close) { if (At(s, i + 1) == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new Tok(TK.Quoted, sb.ToString()));
                continue;
            }
            if ((c == 'N' || c == 'n') && At(s, i + 1) == '\'') { i++; c = '\''; }
            if (c == '\'')
            {
                int st = ++i;
                while (i < s.Length) { if (s[i] == '\'') { if (At(s, i + 1) == '\'') { i += 2; continue; } break; } i++; }
                r.Add(new Tok(TK.Str, s.Substring(st, Math.Min(i, s.Length) - st))); i++;
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
            {
                int st = i;
                if (c == '0' && (At(s, i + 1) == 'x' || At(s, i + 1) == 'X')) { i += 2; while (i < s.Length && Uri.IsHexDigit(s[i])) i++; }
                else while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.' || ((s[i] == 'e' || s[i] == 'E') && char.IsDigit(At(s, i + 1))))) i++;
                r.Add(new Tok(TK.Num, s.Substring(st, i - st)));
                continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i++;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                r.Add(new Tok(c == '@' ? TK.Var : TK.Word, s.Substring(st, i - st)));
                continue;
            }
            string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||" || two == "::") { r.Add(new Tok(TK.Op, two)); i += 2; continue; }
            r.Add(new Tok(TK.Op, c.ToString())); i++;
        }
        return r;
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';

    /// <summary>Splits a batch into statements: at ';', at GO and where a new statement's first keyword stands.</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var all = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            if (t.IsOp("(")) depth++;
            if (t.IsOp(")")) depth--;
            if (depth == 0 && (t.IsOp(";") || t.Is("GO") || (cur.Count > 0 && StartsNew(cur, t, Get(toks, i + 1), Get(toks, i + 2)))))
            {
                if (cur.Count > 0) all.Add(cur);
                cur = new List<Tok>();
                if (t.IsOp(";") || t.Is("GO")) continue;
            }
            cur.Add(t);
        }
        if (cur.Count > 0) all.Add(cur);
        return all;
    }

    static Tok Get(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : new Tok(TK.Op, "");

    static bool StartsNew(List<Tok> cur, Tok t, Tok next, Tok next2)
    {
        if (t.K != TK.Word) return false;
        string first = cur[0].T.ToUpperInvariant();
        var prev = cur[cur.Count - 1];
        bool topHas(string w) { int d = 0; foreach (var x in cur) { if (x.IsOp("(")) d++; else if (x.IsOp(")")) d--; else if (d == 0 && x.Is(w)) return true; } return false; }
        bool mainPending = (first == "INSERT" || first == "WITH") && !topHas("SELECT") && !topHas("VALUES") && !topHas("UPDATE") && !topHas("DELETE");
        switch (t.T.ToUpperInvariant())
        {
            case "SELECT":
                if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) return false;
                if (mainPending) return false;
                if (first == "CREATE" && topHas("AS")) return false;
                return true;
            case "INSERT": case "DELETE": case "UPDATE":
                return !prev.Is("ON") && !(first == "WITH" && mainPending);
            case "SET":
                return first != "UPDATE" && first != "ALTER";
            case "DROP": case "ALTER":
                return !(first == "ALTER" && (next.Is("CONSTRAINT") || next.Is("COLUMN")));
            case "ROLLBACK":
                return !prev.Is("WITH");
            case "WITH":
                return next.IsName && !next.Is("ROLLBACK") && (next2.IsOp("(") || next2.Is("AS"));
            case "CREATE": case "USE": case "BACKUP": case "RESTORE": case "DBCC": case "DECLARE": case "PRINT": case "EXEC":
            case "EXECUTE": case "TRUNCATE": case "GRANT": case "BEGIN": case "COMMIT": case "IF": case "CHECKPOINT":
                return true;
        }
        return false;
    }

    static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) d++;
            else if (t[i].IsOp(")") && --d == 0) return i;
        }
        return t.Count - 1;
    }

    /// <summary>Index of the first word w at the depth of 'from' (not inside parentheses), or -1.</summary>
    static int Find(List<Tok> t, int from, params string[] words)
    {
        int d = 0;
        for (int i = from; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) d++;
            else if (t[i].IsOp(")")) { if (--d < 0) return -1; }
            else if (d == 0 && words.Any(w => t[i].Is(w))) return i;
        }
        return -1;
    }

    public static string MapType(List<Tok> type)
    {
        string name = type.Count > 0 ? type[0].T.ToLowerInvariant() : "";
        string args = type.Count > 1 ? string.Concat(type.Skip(1).Select(x => x.T)) : "";
        switch (name)
        {
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            // tinyint becomes smallint here, so negative values and values above 255 are stored,
            // unlike SQL Server's tinyint, which holds only 0 to 255.
            case "smallint": case "tinyint": return "smallint";
            case "bit": return "boolean";
            case "char": case "nchar": case "varchar": case "nvarchar": case "sysname":
                // The length given in parentheses is not passed on; only (max) changes the target
                // type.
                return args.Equals("(max)", StringComparison.OrdinalIgnoreCase) ? "citext" : "tds.nvarchar";
            case "text": case "ntext": case "xml": return "citext";
            // All three take millisecond precision here, whereas SQL Server's datetime2 keeps up
            // to seven fractional digits and its smalldatetime rounds to the minute.
            case "datetime": case "datetime2": case "smalldatetime": return "timestamp(3)";
            case "date": return "date";
            case "time": return "time";
            case "uniqueidentifier": return "uuid";
            // rowversion and timestamp become plain bytea, so nothing fills them in on insert or
            // update as SQL Server does.
            case "varbinary": case "binary": case "image": case "rowversion": case "timestamp": return "bytea";
            case "decimal": case "numeric": return "numeric" + args;
            case "money": return "numeric(19,4)";
            case "float": return "double precision";
            case "real": return "real";
        }
        return string.Join(" ", type.Select(x => x.T));
    }

    static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    // ---------- translation ----------
    public static Translated Translate(List<Tok> stmt, ICatalog cat, ICollection<string> paramNames)
    {
        var t = stmt.Select(x => new Tok(x.K, x.T)).ToList();
        var tr = new Translated();
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].IsName) continue;
            if (Get(t, i + 1).IsOp("(")) tr.Functions.Add(t[i].T.ToLowerInvariant());
            else tr.Spelling.TryAdd(t[i].T.ToLowerInvariant(), t[i].T);
        }
        SystemNames(t);
        string first = t[0].T.ToUpperInvariant();
        tr.IsQuery = first == "SELECT" || first == "WITH";
        tr.IsDdl = first == "CREATE" || first == "ALTER" || first == "DROP" || first == "TRUNCATE";

        // TOP n -> LIMIT n at the end of that SELECT
        for (int i = 1; i < t.Count; i++)
        {
            if (!t[i].Is("TOP") || !(t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL"))) continue;
            int end = t[i + 1].IsOp("(") ? Close(t, i + 1) : i + 1;
            var n = t.GetRange(i + 1, end - i);
            t.RemoveRange(i, end - i + 1);
            int stop = Find(t, i, "UNION", "EXCEPT", "INTERSECT");
            int d = 0, pos = t.Count;
            for (int j = i; j < t.Count; j++)
            {
                if (t[j].IsOp("(")) d++;
                else if (t[j].IsOp(")") && --d < 0) { pos = j; break; }
            }
            if (stop >= 0 && stop < pos) pos = stop;
            t.Insert(pos, new Tok(TK.Raw, "LIMIT"));
            t.InsertRange(pos + 1, n);
        }

        // functions: COUNT gives int as in SQL Server (text where SERVERPROPERTY is UNIONed with counts), CAST types, STRING_AGG's order, renames
        bool variant = t.Any(x => x.Is("SERVERPROPERTY"));
        for (int i = t.Count - 2; i >= 0; i--)
        {
            if (!t[i + 1].IsOp("(") || t[i].K != TK.Word) continue;
            string f = t[i].T.ToUpperInvariant();
            int close = Close(t, i + 1);
            if ((f == "COUNT" || (variant && f == "MAX")) && !Get(t, close + 1).Is("OVER"))
            {
                t.InsertRange(close + 1, new[] { new Tok(TK.Raw, "AS"), new Tok(TK.Raw, variant ? "text" : "integer"), new Tok(TK.Op, ")") });
                t.Insert(i, new Tok(TK.Raw, "CAST("));
            }
            else if (f == "CAST")
            {
                int d = 0, asAt = -1;
                for (int j = i + 1; j < close; j++)
                {
                    if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
                    else if (d == 1 && t[j].Is("AS")) asAt = j;
                }
                if (asAt < 0) continue;
                var type = t.GetRange(asAt + 1, close - asAt - 1);
                t.RemoveRange(asAt + 1, close - asAt - 1);
                t.Insert(asAt + 1, new Tok(TK.Raw, MapType(type)));
            }
            else if (f == "STRING_AGG" && Get(t, close + 1).Is("WITHIN"))
            {   // STRING_AGG(x, d) WITHIN GROUP (ORDER BY y) -> string_agg(x, d ORDER BY y)
                int end = Close(t, close + 3);
                var order = t.GetRange(close + 4, end - close - 4);
                t.RemoveRange(close, end - close + 1);
                t.InsertRange(close, order.Append(new Tok(TK.Op, ")")));
            }
            else if (f == "ISNULL") t[i].T = "COALESCE";
            else if (f == "LEN") t[i].T = "LENGTH";
            else if (f == "DATALENGTH") t[i].T = "OCTET_LENGTH";
        }

        switch (first)
        {
            case "CREATE": CreateStatement(t); break;
            case "ALTER": AlterTable(t); break;
            case "UPDATE": UpdateFrom(t); break;
            case "INSERT": InsertColumns(t, cat); break;
            case "DELETE": if (!Get(t, 1).Is("FROM")) t.Insert(1, new Tok(TK.Word, "FROM")); break;
        }
        if (tr.IsQuery)
        {
            int into = Find(t, 0, "INTO");
            if (into > 0 && t[into + 1].IsName)
            {
                t[into + 1].NewName = true;
                tr.SelectIntoTable = t[into + 1].T;
                int from = Find(t, into, "FROM");
                if (from > 0 && t[from + 1].IsName) tr.SelectIntoSource = t[from + 1].T;
                tr.IsDdl = true;
            }
        }
        tr.Sql = Emit(t, cat, paramNames, tr.ParamOrder);
        return tr;
    }

    static void SystemNames(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].IsName && t[i].T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && Get(t, i + 1).IsOp(".")) { t.RemoveRange(i, 2); i--; continue; }
            if (t[i].Is("master") && Get(t, i + 1).IsOp(".") && Get(t, i + 2).IsOp(".")) { t.RemoveRange(i, 3); i--; continue; }
            string two = t[i].IsName && Get(t, i + 1).IsOp(".") && Get(t, i + 2).IsName ? (t[i].T + "." + t[i + 2].T).ToLowerInvariant() : "";
            string repl = two switch { "sys.tables" => "tds.tables", "sys.databases" => "tds.sysdatabases", "information_schema.tables" => "tds.information_tables", _ => null };
            if (repl != null) { t.RemoveRange(i, 3); t.Insert(i, new Tok(TK.Raw, repl)); continue; }
            if (t[i].Is("sysdatabases") || t[i].Is("sysfiles")) t[i] = new Tok(TK.Raw, "tds." + t[i].T.ToLowerInvariant());
        }
    }

    static void CreateStatement(List<Tok> t)
    {
        t.RemoveAll(x => x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ROWGUIDCOL"));
        if (t.Count > 2 && t[1].Is("TABLE")) { CreateTable(t); return; }
        int idx = Find(t, 0, "INDEX");
        if (idx < 0) return;
        t[idx + 1].NewName = true;
        int open = t.FindIndex(idx, x => x.IsOp("("));
        if (open < 0) return;
        int close = Close(t, open);
        int incl = Get(t, close + 1).Is("INCLUDE") ? Close(t, close + 2) : close;
        int with = Find(t, incl + 1, "WITH", "ON");
        if (with > 0) { int w = Find(t, incl + 1, "WHERE"); t.RemoveRange(with, (w > with ? w : t.Count) - with); }
        if (t[1].Is("UNIQUE")) t.Insert(incl + 1, new Tok(TK.Raw, "NULLS NOT DISTINCT"));
    }

    static void CreateTable(List<Tok> t)
    {
        t[2].NewName = true;
        if (!Get(t, 3).IsOp("(")) return;
        int close = Close(t, 3);
        t.RemoveRange(close + 1, t.Count - close - 1);   // ON [PRIMARY] TEXTIMAGE_ON ...
        for (int start = 4; start < t.Count - 1;)
        {
            int end = NextElementEnd(t, start, t.Count - 1), before = t.Count;
            ColumnOrConstraint(t, start, end);
            start = end + t.Count - before + 1;
        }
    }

    static int NextElementEnd(List<Tok> t, int start, int close)
    {
        for (int i = start; i < close; i++)
        {
            if (t[i].IsOp("(")) i = Close(t, i);
            else if (t[i].IsOp(",")) return i;
        }
        return close;
    }

    /// <summary>One element of CREATE TABLE (or ALTER TABLE ADD) between start and end (exclusive).</summary>
    static void ColumnOrConstraint(List<Tok> t, int start, int end)
    {
        bool constraint = t[start].Is("CONSTRAINT") || t[start].Is("PRIMARY") || t[start].Is("UNIQUE") || t[start].Is("FOREIGN") || t[start].Is("CHECK");
        for (int i = start; i < end; i++)
        {
            if (t[i].Is("WITH") && Get(t, i + 1).IsOp("(")) { int c = Close(t, i + 1); t.RemoveRange(i, c - i + 1); end -= c - i + 1; i--; continue; }
            if (t[i].Is("ON") && !Get(t, i + 1).Is("DELETE") && !Get(t, i + 1).Is("UPDATE")) { t.RemoveRange(i, 2); end -= 2; i--; continue; }
            if (t[i].Is("ASC") || t[i].Is("DESC")) { t.RemoveAt(i); end--; i--; continue; }
            if (t[i].Is("COLLATE")) { t.RemoveRange(i, 2); end -= 2; i--; continue; }
            if (t[i].Is("IDENTITY"))
            {
                // The seed and increment of IDENTITY(seed, increment) are dropped, so numbering
                // uses PostgreSQL's default start and step rather than the values SQL Server would
                // use.
                int n = Get(t, i + 1).IsOp("(") ? Close(t, i + 1) - i + 1 : 1;
                t.RemoveRange(i, n); end -= n;
                t.Insert(i, new Tok(TK.Raw, "GENERATED BY DEFAULT AS IDENTITY")); end++;
                continue;
            }
            if (!constraint && i == start + 1)
            {
                int n = Get(t, i + 1).IsOp("(") ? Close(t, i + 1) - i + 1 : 1;
                var type = t.GetRange(i, n);
                t.RemoveRange(i, n); end -= n;
                t.Insert(i, new Tok(TK.Raw, MapType(type))); end++;
                continue;
            }
            if (t[i].IsName && !Get(t, i + 1).IsOp("(") && (t[i].K == TK.Quoted || !Keywords.Contains(t[i].T))) t[i].NewName = true;
            if (t[i].Is("REFERENCES")) { i++; t[i].NewName = false; }
        }
    }

    static void AlterTable(List<Tok> t)
    {
        if (!Get(t, 1).Is("TABLE")) return;
        int add = Find(t, 3, "ADD");
        if (add > 0 && add + 1 < t.Count) ColumnOrConstraint(t, add + 1, t.Count);
    }

    /// <summary>INSERT INTO t SELECT/VALUES without a column list: SQL Server skips the identity column.</summary>
    static void InsertColumns(List<Tok> t, ICatalog cat)
    {
        int n = Get(t, 1).Is("INTO") ? 2 : 1;
        if (n == 1) t.Insert(1, new Tok(TK.Word, "INTO"));
        n = 2;
        if (!t[n].IsName || (Get(t, n + 1).IsOp("(") && !Get(t, n + 2).Is("SELECT"))) return;
        var cols = cat.InsertColumns(t[n].T);
        if (cols.Count > 0) t.Insert(n + 1, new Tok(TK.Raw, "(" + string.Join(", ", cols.Select(Quote)) + ")"));
    }

    /// <summary>UPDATE t SET ... FROM a, t AS x / a JOIN t ON c WHERE ... becomes UPDATE t AS x SET ... FROM a WHERE c AND ...</summary>
    static void UpdateFrom(List<Tok> t)
    {
        int from = Find(t, 1, "FROM");
        if (from < 0) return;
        string target = t[1].T;
        int where = Find(t, from, "WHERE");
        int end = where < 0 ? t.Count : where;
        // items of the FROM list at depth 0, each [start, stop) with the joiner before it
        int i = from + 1;
        while (i < end)
        {
            int itemStart = i;
            bool joined = false;
            if (t[i].IsOp(",")) { i++; itemStart = i; }
            int joinStart = i;
            if (t[i].Is("INNER")) i++;
            if (t[i].Is("JOIN")) { joined = true; i++; }
            int nameAt = i;
            int stop = i + 1;
            while (stop < end && !t[stop].IsOp(",") && !t[stop].Is("INNER") && !t[stop].Is("JOIN") && !t[stop].Is("LEFT"))
                stop = t[stop].IsOp("(") ? Close(t, stop) + 1 : stop + 1;
            if (t[nameAt].IsName && t[nameAt].T.Equals(target, StringComparison.OrdinalIgnoreCase))
            {
                int on = -1;
                for (int j = nameAt + 1; j < stop; j++) if (t[j].Is("ON")) { on = j; break; }
                int aliasAt = nameAt + 1 < stop && !t[nameAt + 1].Is("ON") ? (t[nameAt + 1].Is("AS") ? nameAt + 2 : nameAt + 1) : -1;
                var alias = aliasAt > 0 && aliasAt < stop && t[aliasAt].IsName && !t[aliasAt].Is("ON") ? t[aliasAt] : null;
                List<Tok> cond = null;
                if (joined && on > 0) cond = t.GetRange(on + 1, stop - on - 1);
                int removeFrom = joined ? joinStart : itemStart;
                bool firstItem = itemStart == from + 1;
                if (!joined && !firstItem) removeFrom = itemStart - 1;   // the comma before it
                int removeTo = stop;
                if (firstItem && !joined && stop < end && t[stop].IsOp(",")) removeTo = stop + 1;
                if (firstItem && stop < end && (t[stop].Is("INNER") || t[stop].Is("JOIN")))
                {   // target first, joined to the next item: keep that item, move its ON to WHERE
                    int k = stop; if (t[k].Is("INNER")) k++; k++;
                    int nStop = k + 1;
                    while (nStop < end && !t[nStop].Is("ON")) nStop++;
                    int cEnd = nStop;
                    while (cEnd < end && !t[cEnd].Is("INNER") && !t[cEnd].Is("JOIN")) cEnd = t[cEnd].IsOp("(") ? Close(t, cEnd) + 1 : cEnd + 1;
                    cond = t.GetRange(nStop + 1, cEnd - nStop - 1);
                    t.RemoveRange(nStop, cEnd - nStop);
                    removeTo = k;
                }
                t.RemoveRange(removeFrom, removeTo - removeFrom);
                if (t.Count == from + 1 || t[from + 1].Is("WHERE")) t.RemoveAt(from);
                if (cond != null)
                {
                    int w = Find(t, 1, "WHERE");
                    var ins = new List<Tok> { new Tok(TK.Op, "(") };
                    ins.AddRange(cond); ins.Add(new Tok(TK.Op, ")"));
                    if (w < 0) { t.Add(new Tok(TK.Word, "WHERE")); t.AddRange(ins); }
                    else { ins.Add(new Tok(TK.Word, "AND")); t.InsertRange(w + 1, ins); }
                }
                if (alias != null) { t.Insert(2, new Tok(TK.Word, "AS")); t.Insert(3, alias); }
                return;
            }
            i = stop;
        }
    }

    static string Emit(List<Tok> t, ICatalog cat, ICollection<string> paramNames, List<string> order)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            string s;
            switch (x.K)
            {
                case TK.Word:
                case TK.Quoted:
                    if (x.NewName) s = Quote(x.T);
                    else if (x.K == TK.Word && Get(t, i + 1).IsOp("(") && cat.CaseOf(x.T.ToLowerInvariant()) == null) s = x.T;
                    else if (x.K == TK.Word && Keywords.Contains(x.T)) s = x.T;
                    else
                    {
                        var known = cat.CaseOf(x.T.ToLowerInvariant());
                        s = known != null ? Quote(known) : PgReserved.Contains(x.T) ? Quote(x.T.ToLowerInvariant()) : x.T.ToLowerInvariant();
                        if (known == null && x.K == TK.Quoted && s.Any(ch => !char.IsLetterOrDigit(ch) && ch != '_')) s = Quote(x.T.ToLowerInvariant());
                    }
                    break;
                case TK.Var:
                {
                    string name = x.T.TrimStart('@').ToLowerInvariant();
                    // Every @@ name, such as @@ROWCOUNT or @@IDENTITY, is refused here with error
                    // 137, whereas SQL Server returns the system value.
                    if (x.T.StartsWith("@@") || !paramNames.Contains(name))
                        throw new SqlError(137, "Must declare the scalar variable \"" + x.T + "\".");
                    int k = order.IndexOf(name);
                    if (k < 0) { order.Add(name); k = order.Count - 1; }
                    s = "$" + (k + 1);
                    break;
                }
                case TK.Str: s = "'" + x.T + "'"; break;
                case TK.Num: s = x.T.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? "'\\x" + x.T.Substring(2) + "'::bytea" : x.T; break;
                default: s = x.T; break;
            }
            if (sb.Length > 0 && !x.IsOp(".") && !x.IsOp(",") && !(i > 0 && t[i - 1].IsOp("."))) sb.Append(' ');
            sb.Append(s);
        }
        return sb.ToString();
    }
}

/// <summary>An error to send back with a SQL Server number.</summary>
class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}
