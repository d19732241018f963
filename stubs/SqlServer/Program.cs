// Stand-in for SQL Server, used only for this project's tests and runs.
// Usage: mono SqlServerStandIn.exe [--port 1433] [--data <folder>]
// Listens on 127.0.0.1, speaks enough TDS for System.Data.SqlClient and keeps every catalog in
// <data>/<catalog>.sqlite. Prints "listening on 127.0.0.1:<port>" when ready and runs until killed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 1433;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--data" && i + 1 < args.Length) data = Path.GetFullPath(args[++i]);
                else { Console.Error.WriteLine("usage: SqlServerStandIn.exe [--port N] [--data folder]"); return 2; }
            }
            Store.Init(data);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var thread = new Thread(() => new Session(client).Run()) { IsBackground = true };
                thread.Start();
            }
        }
    }
}
