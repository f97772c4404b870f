// Stand-in for Microsoft SQL Server (TDS server handing work to PostgreSQL).
// The T-SQL to PostgreSQL translator: a lexer and a pragmatic set of rewrites ([brackets], dbo.,
// TOP n, N'..', GETDATE(), ISNULL, @@globals, sysdatabases, @parameters), plus the splitting of a
// batch into statements. It is not a parser: text it does not recognise goes to PostgreSQL as is.
using System.Text;

namespace SqlServerStandIn;

public enum TokKind { Space, Comment, String, QuotedIdent, Word, Number, Variable, Global, Symbol }

public sealed class Tok
{
    public TokKind Kind;
    public string Text;
    public Tok(TokKind kind, string text) { Kind = kind; Text = text; }
    public bool Is(string word) => Kind == TokKind.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsSym(string s) => Kind == TokKind.Symbol && Text == s;
    public bool IsBlank => Kind is TokKind.Space or TokKind.Comment;
    public override string ToString() => Text;
}

public static class SqlTranslator
{
    /// <summary>Splits T-SQL text into tokens. [x] becomes a Word (or a "quoted" identifier), N'..' a plain string.</summary>
    public static List<Tok> Lex(string sql)
    {
        var toks = new List<Tok>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            int start = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < n && char.IsWhiteSpace(sql[i])) i++;
                toks.Add(new Tok(TokKind.Space, sql[start..i]));
            }
            else if (c == '-' && i + 1 < n && sql[i + 1] == '-')
            {
                while (i < n && sql[i] != '\n') i++;
                toks.Add(new Tok(TokKind.Comment, sql[start..i]));
            }
            else if (c == '/' && i + 1 < n && sql[i + 1] == '*')
            {
                int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? n : end + 2;
                toks.Add(new Tok(TokKind.Comment, sql[start..i]));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                int s0 = i;
                i++;
                while (i < n)
                {
                    if (sql[i] == '\'')
                    {
                        if (i + 1 < n && sql[i + 1] == '\'') { i += 2; continue; }
                        i++;
                        break;
                    }
                    i++;
                }
                toks.Add(new Tok(TokKind.String, sql[s0..i]));
            }
            else if (c == '"')
            {
                i++;
                while (i < n && !(sql[i] == '"' && !(i + 1 < n && sql[i + 1] == '"'))) i += sql[i] == '"' ? 2 : 1;
                i = Math.Min(n, i + 1);
                toks.Add(new Tok(TokKind.QuotedIdent, sql[start..i]));
            }
            else if (c == '[')
            {
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (sql[i] == ']')
                    {
                        if (i + 1 < n && sql[i + 1] == ']') { sb.Append(']'); i += 2; continue; }
                        i++;
                        break;
                    }
                    sb.Append(sql[i++]);
                }
                toks.Add(Ident(sb.ToString()));
            }
            else if (c == '@')
            {
                bool global = i + 1 < n && sql[i + 1] == '@';
                i += global ? 2 : 1;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '#' or '$' or '@')) i++;
                toks.Add(new Tok(global ? TokKind.Global : TokKind.Variable, sql[start..i]));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '#' or '$')) i++;
                toks.Add(new Tok(TokKind.Word, sql[start..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] is '+' or '-'))
                {
                    i += 2;
                    while (i < n && char.IsDigit(sql[i])) i++;
                }
                toks.Add(new Tok(TokKind.Number, sql[start..i]));
            }
            else
            {
                string two = i + 1 < n ? sql.Substring(i, 2) : "";
                if (two is "<>" or "<=" or ">=" or "!=" or "::" or "=>" or "||") { toks.Add(new Tok(TokKind.Symbol, two)); i += 2; }
                else { toks.Add(new Tok(TokKind.Symbol, c.ToString())); i++; }
            }
        }
        return toks;
    }

    /// <summary>An identifier from [brackets] or a name: plain when it is a simple name, else "quoted".</summary>
    public static Tok Ident(string name)
    {
        bool simple = name.Length > 0 && (char.IsLetter(name[0]) || name[0] == '_') && name.All(ch => char.IsLetterOrDigit(ch) || ch == '_');
        return simple ? new Tok(TokKind.Word, name) : new Tok(TokKind.QuotedIdent, "\"" + name.Replace("\"", "\"\"") + "\"");
    }

    /// <summary>The identifier text of a name token, without quotes.</summary>
    public static string NameOf(Tok t) => t.Kind == TokKind.QuotedIdent ? t.Text[1..^1].Replace("\"\"", "\"") : t.Text;

    /// <summary>
    /// Statements are split only at ";" outside parentheses. T-SQL statements written one after
    /// another without semicolons, which SQL Server runs separately, therefore reach PostgreSQL as
    /// one text.
    /// </summary>
    public static List<List<Tok>> SplitStatements(List<Tok> toks)
    {
        var result = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        foreach (var t in toks)
        {
            if (t.IsSym("(")) depth++;
            else if (t.IsSym(")")) depth = Math.Max(0, depth - 1);
            if (depth == 0 && t.IsSym(";"))
            {
                if (cur.Any(x => !x.IsBlank)) result.Add(cur);
                cur = new List<Tok>();
                continue;
            }
            cur.Add(t);
        }
        if (cur.Any(x => !x.IsBlank)) result.Add(cur);
        return result;
    }

    public static List<Tok> Significant(List<Tok> toks) => toks.Where(t => !t.IsBlank).ToList();

    public static string Join(IEnumerable<Tok> toks) => string.Concat(toks.Select(t => t.Text));

    /// <summary>Values the rewrite of @@globals and sysdatabases needs from the session.</summary>
    public sealed class Context
    {
        public string ServerName = "";
        public string DefaultDatabase = "postgres";
        public int TranCount;
        public long LastRowCount;
        /// <summary>@name (lower case, with @) to the $n placeholder, for sp_executesql.</summary>
        public Dictionary<string, string> Parameters;
    }

    static readonly HashSet<string> AliasStop = new(StringComparer.OrdinalIgnoreCase)
    {
        "where", "order", "group", "inner", "left", "right", "full", "cross", "join", "on", "union", "except",
        "intersect", "having", "limit", "as", "outer",
    };

    /// <summary>Rewrites one T-SQL statement into PostgreSQL text.</summary>
    public static string Rewrite(List<Tok> input, Context ctx)
    {
        var t = new List<Tok>(input);
        string limit = null;
        int depth = 0;
        bool seenSelect = false;
        for (int i = 0; i < t.Count; i++)
        {
            var tok = t[i];
            if (tok.IsSym("(")) depth++;
            else if (tok.IsSym(")")) depth--;

            switch (tok.Kind)
            {
                case TokKind.String:
                    continue;
                case TokKind.Global:
                    t[i] = new Tok(TokKind.Word, GlobalValue(tok.Text, ctx));
                    continue;
                case TokKind.Variable:
                    if (ctx.Parameters != null && ctx.Parameters.TryGetValue(tok.Text.ToLowerInvariant(), out var ph))
                        t[i] = new Tok(TokKind.Word, ph);
                    continue;
            }
            if (tok.Kind != TokKind.Word) continue;

            // db.dbo.x, dbo.x, db..x  ->  x
            if (tok.Is("dbo") && Next(t, i, out int dot) && t[dot].IsSym("."))
            {
                int from = i;
                if (Prev(t, i, out int pdot) && t[pdot].IsSym(".") && Prev(t, pdot, out int pdb) && t[pdb].Kind is TokKind.Word or TokKind.QuotedIdent)
                    from = pdb;
                t.RemoveRange(from, dot - from + 1);
                i = from - 1;
                continue;
            }
            if (Next(t, i, out int d1) && t[d1].IsSym(".") && d1 + 1 < t.Count && t[d1 + 1].IsSym(".") && !tok.Is("sys"))
            {
                t.RemoveRange(i, d1 + 2 - i);
                i--;
                continue;
            }

            if (tok.Is("select") && depth == 0) { seenSelect = true; continue; }
            // Only the first TOP after a top-level SELECT becomes LIMIT. TOP in subqueries, UPDATE
            // or DELETE is passed on as written, and so are the PERCENT and WITH TIES words after
            // it, while SQL Server applies them.
            if (tok.Is("top") && seenSelect && depth == 0 && limit == null)
            {
                // TOP n / TOP (n) right after SELECT [DISTINCT|ALL]
                int j = i + 1;
                while (j < t.Count && t[j].IsBlank) j++;
                int k = j;
                bool paren = k < t.Count && t[k].IsSym("(");
                if (paren) { k++; while (k < t.Count && t[k].IsBlank) k++; }
                if (k < t.Count && t[k].Kind is TokKind.Number or TokKind.Word && (t[k].Kind == TokKind.Number || t[k].Text.StartsWith('$')))
                {
                    limit = t[k].Text;
                    int end = k;
                    if (paren) { end++; while (end < t.Count && t[end].IsBlank) end++; }
                    t.RemoveRange(i, end - i + 1);
                    t.Insert(i, new Tok(TokKind.Space, " "));
                    continue;
                }
            }

            if (IsCall(t, i, out int close, out bool empty))
            {
                string fn = tok.Text.ToUpperInvariant();
                // LOCALTIMESTAMP is fixed at the start of the PostgreSQL transaction, so GETDATE
                // repeats one time within a transaction, unlike SQL Server. IDENT_CURRENT ignores
                // its table argument and gives this session's last sequence value, whereas SQL
                // Server returns that table's last identity from any session.
                string replacement = fn switch
                {
                    "GETDATE" or "SYSDATETIME" or "CURRENT_TIMESTAMP" when empty => "LOCALTIMESTAMP",
                    "GETUTCDATE" or "SYSUTCDATETIME" when empty => "(now() AT TIME ZONE 'UTC')",
                    "SCOPE_IDENTITY" or "IDENT_CURRENT" => "lastval()",
                    _ => null,
                };
                if (replacement != null)
                {
                    t.RemoveRange(i, close - i + 1);
                    t.Insert(i, new Tok(TokKind.Word, replacement));
                    continue;
                }
                if (fn == "OBJECT_ID")
                {
                    // Only the first string literal among the arguments is used. A variable or
                    // expression as the name gives NULL, and the object-type argument is ignored,
                    // where SQL Server evaluates both.
                    var arg = t.Skip(i + 1).Take(close - i).FirstOrDefault(x => x.Kind == TokKind.String);
                    string objectName = arg == null ? "" : arg.Text[1..^1].Replace("''", "'");
                    t.RemoveRange(i, close - i + 1);
                    t.Insert(i, new Tok(TokKind.Word, ObjectId(objectName)));
                    continue;
                }
                // LENGTH counts the trailing spaces of text that SQL Server's LEN leaves out: 'ab
                // ' gives 4 here and 2 there.
                if (fn == "ISNULL") t[i] = new Tok(TokKind.Word, "COALESCE");
                else if (fn == "LEN") t[i] = new Tok(TokKind.Word, "LENGTH");
                continue;
            }

            // the database list that SqlConnection.GetSchema("Databases") asks for
            if (tok.Is("sysdatabases") || (tok.Is("databases") && Prev(t, i, out int sd) && t[sd].IsSym(".") && Prev(t, sd, out int ss) && t[ss].Is("sys")))
            {
                int from = i;
                while (Prev(t, from, out int p1) && t[p1].IsSym(".") && Prev(t, p1, out int p2) && t[p2].Kind == TokKind.Word) from = p2;
                bool hasAlias = Next(t, i, out int na) && t[na].Kind == TokKind.Word && !AliasStop.Contains(t[na].Text);
                string sub = "(SELECT CASE WHEN d.datname = '" + ctx.DefaultDatabase.Replace("'", "''") + "' THEN 'master' ELSE d.datname::text END AS name, " +
                             "d.oid::int AS dbid, d.oid::int AS database_id, NULL::timestamp AS crdate, NULL::timestamp AS create_date " +
                             "FROM pg_database d WHERE d.datallowconn AND NOT d.datistemplate)" + (hasAlias ? "" : " AS sysdatabases");
                t.RemoveRange(from, i - from + 1);
                t.Insert(from, new Tok(TokKind.Word, sub));
                i = from;
                continue;
            }
        }
        StripSetOperationOrderBy(t);
        string text = Join(t).TrimEnd();
        if (limit != null) text += " LIMIT " + limit;
        return text;
    }

    /// <summary>
    /// SQL Server lets the ORDER BY of a UNION/EXCEPT/INTERSECT name columns as table.column; PostgreSQL
    /// wants the bare result column name, so the qualifiers of that last ORDER BY are dropped.
    /// </summary>
    static void StripSetOperationOrderBy(List<Tok> t)
    {
        int depth = 0, lastSetOp = -1, orderBy = -1;
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].IsSym("(")) depth++;
            else if (t[i].IsSym(")")) depth--;
            else if (depth == 0 && (t[i].Is("UNION") || t[i].Is("EXCEPT") || t[i].Is("INTERSECT"))) lastSetOp = i;
            else if (depth == 0 && t[i].Is("ORDER") && Next(t, i, out int by) && t[by].Is("BY")) orderBy = i;
        }
        if (lastSetOp < 0 || orderBy < lastSetOp) return;
        for (int i = orderBy; i < t.Count; i++)
        {
            if (t[i].Kind is TokKind.Word or TokKind.QuotedIdent && i + 2 < t.Count && t[i + 1].IsSym(".")
                && t[i + 2].Kind is TokKind.Word or TokKind.QuotedIdent)
                t.RemoveRange(i, 2);
        }
    }

    /// <summary>OBJECT_ID('[db].[dbo].name'): the oid of the table, view or function, NULL when there is none.</summary>
    static string ObjectId(string objectName)
    {
        var parts = objectName.Split('.').Select(x => x.Trim().Trim('[', ']', '"')).Where(x => x.Length > 0).ToList();
        if (parts.Count == 0) return "NULL::int";
        string name = parts[^1].ToLowerInvariant();
        if (name is "sysdatabases" or "databases") return "1";
        string schema = parts.Count >= 2 && !parts[^2].Equals("dbo", StringComparison.OrdinalIgnoreCase) ? parts[^2].ToLowerInvariant() : "public";
        string q(string x) => "'" + x.Replace("'", "''") + "'";
        return "(SELECT coalesce((SELECT c.oid::int FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace " +
               $"WHERE lower(c.relname) = {q(name)} AND n.nspname = {q(schema)} LIMIT 1), " +
               "(SELECT p.oid::int FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace " +
               $"WHERE lower(p.proname) = {q(name)} AND n.nspname = {q(schema)} LIMIT 1)))";
    }

    static string GlobalValue(string name, Context ctx) => name.ToUpperInvariant() switch
    {
        "@@VERSION" => "('Microsoft SQL Server stand-in over ' || version())",
        "@@SPID" => "pg_backend_pid()",
        "@@SERVERNAME" => "'" + ctx.ServerName.Replace("'", "''") + "'",
        "@@SERVICENAME" => "'MSSQLSERVER'",
        "@@TRANCOUNT" => ctx.TranCount.ToString(),
        "@@ROWCOUNT" => ctx.LastRowCount.ToString(),
        "@@IDENTITY" => "lastval()",
        "@@ERROR" => "0",
        "@@LANGUAGE" => "'us_english'",
        "@@DATEFIRST" => "7",
        "@@MAX_PRECISION" => "38",
        "@@OPTIONS" => "0",
        _ => throw new TdsException(137, $"Must declare the scalar variable \"{name}\"."),
    };

    static bool Next(List<Tok> t, int i, out int j)
    {
        j = i + 1;
        while (j < t.Count && t[j].IsBlank) j++;
        return j < t.Count;
    }

    static bool Prev(List<Tok> t, int i, out int j)
    {
        j = i - 1;
        while (j >= 0 && t[j].IsBlank) j--;
        return j >= 0;
    }

    /// <summary>Is t[i] a word followed by "(" ... ")"? close is the index of ")".</summary>
    static bool IsCall(List<Tok> t, int i, out int close, out bool empty)
    {
        close = -1; empty = false;
        if (!Next(t, i, out int open) || !t[open].IsSym("(")) return false;
        int depth = 0;
        for (int k = open; k < t.Count; k++)
        {
            if (t[k].IsSym("(")) depth++;
            else if (t[k].IsSym(")") && --depth == 0)
            {
                close = k;
                empty = t.Skip(open + 1).Take(k - open - 1).All(x => x.IsBlank);
                return true;
            }
        }
        return false;
    }

    /// <summary>Identifiers as the query spells them, by lower-case name, to give result columns their case back.</summary>
    public static Dictionary<string, string> Spellings(IEnumerable<Tok> toks)
    {
        var map = new Dictionary<string, string>();
        foreach (var t in toks)
        {
            if (t.Kind != TokKind.Word && t.Kind != TokKind.QuotedIdent) continue;
            string name = NameOf(t);
            map.TryAdd(name.ToLowerInvariant(), name);
        }
        return map;
    }

    /// <summary>Splits a token list at commas outside parentheses.</summary>
    public static List<List<Tok>> SplitArgs(List<Tok> toks)
    {
        var result = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        foreach (var t in toks)
        {
            if (t.IsSym("(")) depth++;
            else if (t.IsSym(")")) depth--;
            if (depth == 0 && t.IsSym(",")) { result.Add(cur); cur = new List<Tok>(); continue; }
            cur.Add(t);
        }
        if (cur.Any(x => !x.IsBlank) || result.Count > 0) result.Add(cur);
        return result;
    }
}
