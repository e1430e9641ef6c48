// Stand-in for Microsoft SQL Server: the program. Runs the T-SQL scripts named on its command line, then
// serves the TDS protocol on 127.0.0.1 to the project's SqlClient, one thread per connection.
// Not part of the project's own code.
//   SqlServerStandIn [--port 1433] [--data <folder>] [script.sql ...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            int port = 1433;
            string data = "data";
            var scripts = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else scripts.Add(args[i]);
            }
            ISqlEngine engine = new SqliteEngine(data);
            int failed = 0;
            foreach (var path in scripts)
            {
                try { engine.RunScript(File.ReadAllText(path)); }
                catch (Exception e) { failed++; Console.Error.WriteLine(path + ": " + e.Message); }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port + (failed > 0 ? " (" + failed + " script(s) failed)" : ""));
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new TdsConnection(client, engine).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
