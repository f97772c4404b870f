// Stand-in for Microsoft SQL Server: a TDS server (the protocol System.Data.SqlClient speaks)
// that hands all data work to PostgreSQL. This file is the entry point: it reads the settings
// and accepts client connections on 127.0.0.1.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

/// <summary>Settings read from the command line and the environment.</summary>
public sealed class ServerSettings
{
    public int Port = 1433;
    public string PgHost = "127.0.0.1";
    public int PgPort = 5433;
    /// <summary>PostgreSQL database used when the login names no catalog; shown to clients as "master".</summary>
    public string DefaultDatabase = "postgres";
    public string ServerName = Environment.MachineName;
}

public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        var settings = new ServerSettings();
        string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SQLSTANDIN_PORT");
        if (!string.IsNullOrWhiteSpace(port)) settings.Port = int.Parse(port);
        string pgHost = Environment.GetEnvironmentVariable("PGHOST");
        if (!string.IsNullOrWhiteSpace(pgHost)) settings.PgHost = pgHost;
        string pgPort = Environment.GetEnvironmentVariable("PGPORT");
        if (!string.IsNullOrWhiteSpace(pgPort)) settings.PgPort = int.Parse(pgPort);
        string defDb = Environment.GetEnvironmentVariable("SQLSTANDIN_DEFAULT_DATABASE");
        if (!string.IsNullOrWhiteSpace(defDb)) settings.DefaultDatabase = defDb;

        var listener = new TcpListener(IPAddress.Loopback, settings.Port);
        listener.Start();
        Log.Write($"SQL Server stand-in listening on 127.0.0.1:{settings.Port}, PostgreSQL at {settings.PgHost}:{settings.PgPort}");
        int next = 50;
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            int spid = Interlocked.Increment(ref next);
            _ = Task.Run(() =>
            {
                try
                {
                    using var session = new TdsSession(client, settings, (ushort)spid);
                    session.Run();
                }
                catch (Exception ex)
                {
                    Log.Write($"[{spid}] session ended with error: {ex}");
                }
                finally
                {
                    client.Dispose();
                }
            });
        }
    }
}

public static class Log
{
    static readonly object Gate = new();
    public static bool Verbose = Environment.GetEnvironmentVariable("SQLSTANDIN_VERBOSE") == "1";

    public static void Write(string message)
    {
        lock (Gate) Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}");
    }

    public static void Debug(string message)
    {
        if (Verbose) Write(message);
    }
}
