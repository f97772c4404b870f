// Stand-in for Microsoft SQL Server (TDS server handing work to PostgreSQL).
// Stored procedures are PostgreSQL functions: this file finds the function a procedure name means,
// describes its parameters the way sp_procedure_params_100_managed does (for
// SqlCommandBuilder.DeriveParameters), and builds the SQL that calls it.
//
// Naming: [brackets] are dropped; "dbo.X" and "X" mean schema public, "nomina.X" schema nomina;
// schema and function are looked up case-insensitively. A parameter "p_name" or "name" of the
// function is the procedure parameter "@name". OUT and INOUT arguments are output parameters.
using Npgsql;

namespace SqlServerStandIn;

public sealed class PgArg
{
    public int Ord;
    /// <summary>i = in, o = out, b = inout, v = variadic, t = column of RETURNS TABLE.</summary>
    public char Mode;
    public string Name;
    public string TypeName;
    /// <summary>The name as the function's body spells it (case kept), else Name.</summary>
    public string Spelling;
    public bool IsInput => Mode is 'i' or 'b' or 'v';
    public bool IsOutput => Mode is 'o' or 'b';
}

public sealed class PgFunction
{
    public uint Oid;
    public string Schema;
    public string Name;
    public char Kind;
    public bool RetSet;
    public string RetType;
    public char RetTypType;
    public string Source = "";
    public List<PgArg> Args = new();

    public string Qualified => Procedures.Quote(Schema) + "." + Procedures.Quote(Name);
    /// <summary>The arguments a caller can name or pass by position, in order.</summary>
    public List<PgArg> Callable => Args.Where(a => a.Mode != 't').ToList();
}

public enum CallShape { ResultSet, Outputs, Void }

/// <summary>A value given for a procedure argument: SQL text (a literal or a $n placeholder) and, for RPC, the client's parameter.</summary>
public sealed class BoundArg
{
    public string Name;
    public string Expr;
    public RpcParam Source;
}

public sealed class RpcParam
{
    public string Name;
    public bool Output;
    public TypeInfo Type;
    public object Value;
    public int Ordinal;
}

/// <summary>How a PostgreSQL type shows to SqlClient.</summary>
public sealed record SqlTypeMap(short SqlDbType, short OleDbType, int? Size, string Name, short Precision, short Scale);

public static class Procedures
{
    public static string Quote(string ident) => "\"" + ident.Replace("\"", "\"\"") + "\"";

    /// <summary>Splits "db.dbo.[Name];1" into (schema, name). Schema null means dbo/none.</summary>
    public static (string schema, string name) ParseName(string procName)
    {
        // The database part of a three-part name and a ";n" procedure number are dropped.
        // "otherdb.dbo.X;2" therefore finds X in the connected PostgreSQL database, whereas SQL
        // Server would look in otherdb and call numbered procedure 2.
        var parts = new List<string> { "" };
        foreach (var t in SqlTranslator.Lex(procName.Trim()))
        {
            if (t.IsSym(";")) break;
            if (t.IsSym(".")) { parts.Add(""); continue; }
            if (t.IsBlank) continue;
            parts[^1] += SqlTranslator.NameOf(t);
        }
        string name = parts[^1];
        string schema = parts.Count >= 2 ? parts[^2] : null;
        if (string.IsNullOrEmpty(schema) || schema.Equals("dbo", StringComparison.OrdinalIgnoreCase)) schema = null;
        return (schema, name);
    }

    public static PgFunction Find(NpgsqlConnection pg, string procName, bool mustExist = true)
    {
        var (schema, name) = ParseName(procName);
        // An unqualified or dbo name is tried in public first and then in any non-system schema,
        // so a function that exists only in nomina is still found. SQL Server looks only in the
        // default schema and dbo.
        var f = Lookup(pg, schema ?? "public", name) ?? (schema == null ? Lookup(pg, null, name) : null);
        if (f == null && mustExist)
            throw new TdsException(2812, $"Could not find stored procedure '{procName}'.");
        return f;
    }

    static PgFunction Lookup(NpgsqlConnection pg, string schema, string name)
    {
        const string sql = @"
SELECT p.oid, n.nspname::text, p.proname::text, p.prokind::text, p.proretset, format_type(p.prorettype, NULL), t.typtype::text,
       coalesce(p.prosrc, '')
FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace JOIN pg_type t ON t.oid = p.prorettype
WHERE lower(p.proname) = lower($1)
  AND (($2::text IS NULL AND n.nspname NOT IN ('pg_catalog', 'information_schema')) OR lower(n.nspname) = lower($2::text))
ORDER BY (p.proname = $1) DESC, (n.nspname = 'public') DESC, p.oid
LIMIT 1";
        PgFunction f;
        using (var cmd = new NpgsqlCommand(sql, pg))
        {
            cmd.Parameters.Add(new NpgsqlParameter { Value = name });
            cmd.Parameters.Add(new NpgsqlParameter { Value = (object)schema ?? DBNull.Value, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text });
            using var rd = cmd.ExecuteReader();
            if (!rd.Read()) return null;
            f = new PgFunction
            {
                Oid = rd.GetFieldValue<uint>(0),
                Schema = rd.GetString(1),
                Name = rd.GetString(2),
                Kind = rd.GetString(3)[0],
                RetSet = rd.GetBoolean(4),
                RetType = rd.GetString(5),
                RetTypType = rd.GetString(6)[0],
                Source = rd.GetString(7),
            };
        }
        const string argsSql = @"
SELECT a.ord::int, a.mode::text, coalesce(a.name, ''), format_type(a.typ, NULL)
FROM pg_proc p,
     LATERAL unnest(coalesce(p.proallargtypes, p.proargtypes::oid[]),
                    coalesce(p.proargmodes, array_fill('i'::""char"", ARRAY[p.pronargs::int])),
                    coalesce(p.proargnames, array_fill(''::text, ARRAY[p.pronargs::int])))
        WITH ORDINALITY AS a(typ, mode, name, ord)
WHERE p.oid = $1 AND a.typ IS NOT NULL
ORDER BY a.ord";
        using (var cmd = new NpgsqlCommand(argsSql, pg))
        {
            cmd.Parameters.Add(new NpgsqlParameter { Value = f.Oid, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Oid });
            using var rd = cmd.ExecuteReader();
            while (rd.Read())
                f.Args.Add(new PgArg { Ord = rd.GetInt32(0), Mode = rd.GetString(1)[0], Name = rd.GetString(2), TypeName = rd.GetString(3) });
        }
        // An unquoted argument name is stored in lower case; the body usually spells it as written (p_IdPersonal).
        foreach (var a in f.Args.Where(a => a.Name.Length > 0 && a.Name == a.Name.ToLowerInvariant()))
        {
            var m = System.Text.RegularExpressions.Regex.Match(f.Source, @"(?<![\w$])" + System.Text.RegularExpressions.Regex.Escape(a.Name) + @"(?![\w$])",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            a.Spelling = m.Success ? m.Value : a.Name;
        }
        return f;
    }

    /// <summary>The @name SqlClient sees for an argument: "p_" prefix removed.</summary>
    public static string ParamName(PgArg a)
    {
        if (string.IsNullOrEmpty(a.Name)) return "@Param" + a.Ord;
        string name = a.Spelling ?? a.Name;
        string n = name.StartsWith("p_", StringComparison.OrdinalIgnoreCase) && name.Length > 2 ? name[2..] : name;
        return "@" + n;
    }

    static bool Matches(PgArg a, string clientName)
    {
        string key = clientName.TrimStart('@');
        return !string.IsNullOrEmpty(a.Name) &&
               (a.Name.Equals(key, StringComparison.OrdinalIgnoreCase) ||
                ParamName(a).TrimStart('@').Equals(key, StringComparison.OrdinalIgnoreCase));
    }

    public static SqlTypeMap MapType(string pgType)
    {
        string t = pgType.ToLowerInvariant();
        if (t.EndsWith("[]")) return new SqlTypeMap(12, 202, -1, "nvarchar", 0, 0);
        int paren = t.IndexOf('(');
        if (paren > 0) t = t[..paren].Trim() + (t.Contains(')') ? t[(t.IndexOf(')') + 1)..] : "");
        return t switch
        {
            "integer" => new SqlTypeMap(8, 3, null, "int", 10, 0),
            "smallint" => new SqlTypeMap(16, 2, null, "smallint", 5, 0),
            "bigint" => new SqlTypeMap(0, 20, null, "bigint", 19, 0),
            "boolean" => new SqlTypeMap(2, 11, null, "bit", 1, 0),
            "numeric" => new SqlTypeMap(5, 131, null, "decimal", 0, 0),
            "double precision" => new SqlTypeMap(6, 5, null, "float", 53, 0),
            "real" => new SqlTypeMap(13, 4, null, "real", 24, 0),
            "timestamp without time zone" => new SqlTypeMap(4, 135, null, "datetime", 23, 3),
            "date" => new SqlTypeMap(31, 133, null, "date", 10, 0),
            "bytea" => new SqlTypeMap(21, 204, -1, "varbinary", 0, 0),
            _ => new SqlTypeMap(12, 202, -1, "nvarchar", 0, 0),
        };
    }

    static readonly string[] ParamsColumns =
    {
        "PROCEDURE_CATALOG", "PROCEDURE_SCHEMA", "PROCEDURE_NAME", "PARAMETER_NAME", "ORDINAL_POSITION", "PARAMETER_TYPE",
        "PARAMETER_HASDEFAULT", "PARAMETER_DEFAULT", "IS_NULLABLE", "DATA_TYPE", "CHARACTER_MAXIMUM_LENGTH",
        "CHARACTER_OCTET_LENGTH", "NUMERIC_PRECISION", "NUMERIC_SCALE", "DESCRIPTION", "TYPE_CATALOG_NAME", "TYPE_SCHEMA_NAME",
        "TYPE_NAME", "LOCAL_TYPE_NAME", "SS_DATETIME_PRECISION", "MANAGED_DATA_TYPE", "XML_SCHEMACOLLECTION_CATALOG_NAME",
        "XML_SCHEMACOLLECTION_SCHEMA_NAME", "XML_SCHEMACOLLECTION_NAME", "UDT_NAME",
    };

    /// <summary>The result set of sp_procedure_params_100_managed for a function (empty when there is none).</summary>
    public static (List<ColumnSpec> columns, List<object[]> rows) DescribeParameters(PgFunction f, string catalog)
    {
        var columns = ParamsColumns.Select(name => new ColumnSpec(name, name switch
        {
            "ORDINAL_POSITION" or "PARAMETER_TYPE" or "DATA_TYPE" or "NUMERIC_PRECISION" or "NUMERIC_SCALE"
                or "SS_DATETIME_PRECISION" or "MANAGED_DATA_TYPE" => TypeInfo.IntOf(2),
            "PARAMETER_HASDEFAULT" or "IS_NULLABLE" => TypeInfo.BitOf(),
            "CHARACTER_MAXIMUM_LENGTH" or "CHARACTER_OCTET_LENGTH" => TypeInfo.IntOf(4),
            _ => TypeInfo.NVarCharOf(256),
        })).ToList();
        var rows = new List<object[]>();
        if (f == null) return (columns, rows);
        string schema = f.Schema == "public" ? "dbo" : f.Schema;
        object[] Row(string name, short ordinal, short direction, SqlTypeMap m)
        {
            object size = m.Size.HasValue ? m.Size.Value : DBNull.Value;
            object octets = m.Size.HasValue ? (m.Size.Value < 0 ? -1 : m.Size.Value * 2) : DBNull.Value;
            return new object[]
            {
                catalog, schema, f.Name, name, ordinal, direction, false, DBNull.Value, true, m.OleDbType, size, octets,
                m.Precision, m.Scale, DBNull.Value, DBNull.Value, DBNull.Value, m.Name, m.Name,
                m.SqlDbType is 4 or 31 ? m.Scale : DBNull.Value, m.SqlDbType, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            };
        }
        rows.Add(Row("@RETURN_VALUE", 0, 4, MapType("integer")));
        short ord = 1;
        foreach (var a in f.Callable)
            rows.Add(Row(ParamName(a), ord++, (short)(a.IsOutput ? 2 : 1), MapType(a.TypeName)));
        return (columns, rows);
    }

    /// <summary>Binds the given arguments to the function and builds the SQL that calls it.</summary>
    public static (string sql, CallShape shape, Dictionary<BoundArg, PgArg> targets) BuildCall(PgFunction f, List<BoundArg> bound)
    {
        var callable = f.Callable;
        var assigned = new Dictionary<PgArg, BoundArg>();
        var targets = new Dictionary<BoundArg, PgArg>();
        int pos = 0;
        foreach (var b in bound)
        {
            PgArg target;
            if (!string.IsNullOrEmpty(b.Name))
            {
                target = callable.FirstOrDefault(a => Matches(a, b.Name))
                         ?? throw new TdsException(8145, $"{b.Name} is not a parameter for procedure {f.Name}.");
            }
            else
            {
                if (pos >= callable.Count)
                    throw new TdsException(8144, $"Procedure or function {f.Name} has too many arguments specified.");
                target = callable[pos];
            }
            pos++;
            // A parameter named twice is silently bound to its last value here; SQL Server rejects
            // this with error 8143.
            assigned[target] = b;
            targets[b] = target;
        }

        string Cast(string expr, PgArg a) => "(" + expr + ")::" + a.TypeName;
        var parts = new List<string>();
        if (f.Kind == 'p')
        {
            foreach (var a in callable)
                parts.Add(a.IsInput && assigned.TryGetValue(a, out var b) ? Cast(b.Expr, a) : "NULL::" + a.TypeName);
            return ($"CALL {f.Qualified}({string.Join(", ", parts)})", CallShape.Outputs, targets);
        }
        bool named = callable.Where(a => a.IsInput).All(a => !string.IsNullOrEmpty(a.Name));
        foreach (var a in callable.Where(a => a.IsInput))
        {
            if (assigned.TryGetValue(a, out var b))
                parts.Add(named ? Quote(a.Name) + " => " + Cast(b.Expr, a) : Cast(b.Expr, a));
            else if (!named)
                parts.Add("NULL::" + a.TypeName);
        }
        string args = string.Join(", ", parts);
        if (f.RetSet || f.Args.Any(a => a.Mode == 't'))
            return ($"SELECT * FROM {f.Qualified}({args})", CallShape.ResultSet, targets);
        if (f.Args.Any(a => a.IsOutput))
            return ($"SELECT * FROM {f.Qualified}({args})", CallShape.Outputs, targets);
        if (f.RetType == "void")
            return ($"SELECT {f.Qualified}({args})", CallShape.Void, targets);
        if (f.RetTypType == 'c')
            return ($"SELECT * FROM {f.Qualified}({args})", CallShape.ResultSet, targets);
        return ($"SELECT {f.Qualified}({args}) AS {Quote(f.Name)}", CallShape.ResultSet, targets);
    }
}
