// Stand-in for Microsoft SQL Server (instance SQLEXPRESS), which cannot run on these machines.
// It answers the named-instance lookup (SSRP, UDP 1434) and speaks as much TDS as Mono's
// System.Data.SqlClient uses, on loopback only, and hands every statement to SQLite
// (Microsoft.Data.Sqlite) after adapting the T-SQL that CrmSystems sends (see Sql.cs).
// Usage: SqlServer <database file> [schema script]; a missing database file is created from the
// schema script (default db/CrmSystems.sql).
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Program
{
    public static string DatabasePath;

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: SqlServer <database file> [schema script]");
            return 2;
        }
        DatabasePath = Path.GetFullPath(args[0]);
        string schema = args.Length > 1 ? args[1] : Path.Combine("db", "CrmSystems.sql");
        if (!File.Exists(DatabasePath))
            Sql.CreateDatabase(DatabasePath, File.ReadAllText(schema));

        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
        var listeners = new List<TcpListener> { tcp };
        try
        {
            var tcp6 = new TcpListener(IPAddress.IPv6Loopback, port);
            tcp6.Start();
            listeners.Add(tcp6);
        }
        catch (SocketException) { }
        foreach (var l in listeners)
            new Thread(() => AcceptLoop(l)) { IsBackground = true }.Start();

        var udp = new List<UdpClient> { new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)) };
        try { udp.Add(new UdpClient(new IPEndPoint(IPAddress.IPv6Loopback, 1434))); }
        catch (SocketException) { }
        foreach (var u in udp)
            new Thread(() => BrowserLoop(u, port)) { IsBackground = true }.Start();

        Console.WriteLine($"SQL Server stand-in: SQLEXPRESS on 127.0.0.1:{port}, database {DatabasePath}");
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    // SQL Server Browser: CLNT_UCAST_INST (0x04) or broadcast requests get SVR_RESP (0x05).
    static void BrowserLoop(UdpClient udp, int port)
    {
        while (true)
        {
            IPEndPoint from = null;
            byte[] req = udp.Receive(ref from);
            if (req.Length == 0 || req[0] < 0x02 || req[0] > 0x04)
                continue;
            string text = $"ServerName;{Dns.GetHostName()};InstanceName;SQLEXPRESS;IsClustered;No;Version;15.0.2000.5;tcp;{port};;";
            byte[] body = Encoding.ASCII.GetBytes(text);
            byte[] resp = new byte[3 + body.Length];
            resp[0] = 0x05;
            resp[1] = (byte)(body.Length & 0xFF);
            resp[2] = (byte)(body.Length >> 8);
            body.CopyTo(resp, 3);
            udp.Send(resp, resp.Length, from);
        }
    }

    static void AcceptLoop(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() =>
            {
                try { new TdsSession(client).Run(); }
                catch (Exception e) when (e is IOException || e is SocketException || e is EndOfStreamException) { }
                catch (Exception e) { Console.Error.WriteLine(e); }
                finally { client.Close(); }
            }) { IsBackground = true }.Start();
        }
    }
}
