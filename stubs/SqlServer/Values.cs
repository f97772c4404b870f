// Stand-in for Microsoft SQL Server (TDS server handing work to PostgreSQL).
// Conversions of values between what PostgreSQL (Npgsql) gives and what a TDS type needs.
using System.Globalization;

namespace SqlServerStandIn;

/// <summary>
/// Converts values read from PostgreSQL into the .NET forms a TDS column type needs: integers,
/// booleans, decimals, dates, text and bytes. Text is parsed with the invariant culture, except
/// dates, which use US month/day order.
/// </summary>
public static class Values
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static long ToInt64(object v) => v switch
    {
        bool b => b ? 1 : 0,
        string s => long.Parse(s.Trim(), Inv),
        _ => Convert.ToInt64(v, Inv),
    };

    public static bool ToBoolean(object v) => v switch
    {
        bool b => b,
        string s => s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase),
        _ => Convert.ToDecimal(v, Inv) != 0,
    };

    public static decimal ToDecimal(object v) => v switch
    {
        bool b => b ? 1 : 0,
        string s => decimal.Parse(s.Trim(), NumberStyles.Float, Inv),
        _ => Convert.ToDecimal(v, Inv),
    };

    /// <summary>Dates in text read month/day/year first, as SQL Server's default language does.</summary>
    public static DateTime ToDateTime(object v) => v switch
    {
        DateTime d => d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        string s => DateTime.Parse(s, CultureInfo.GetCultureInfo("en-US")),
        _ => Convert.ToDateTime(v, Inv),
    };

    public static string ToText(object v) => v switch
    {
        string s => s,
        bool b => b ? "1" : "0",
        DateTime d => d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", Inv) : d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv),
        byte[] b => "0x" + Convert.ToHexString(b),
        Array a => "{" + string.Join(",", a.Cast<object>().Select(x => x == null ? "NULL" : ToText(x))) + "}",
        IFormattable f => f.ToString(null, Inv),
        _ => Convert.ToString(v, Inv),
    };

    public static byte[] ToBytes(object v) => v switch
    {
        byte[] b => b,
        string s => System.Text.Encoding.UTF8.GetBytes(s),
        _ => throw new TdsException(257, $"Implicit conversion from data type {v.GetType().Name} to varbinary is not allowed."),
    };
}
