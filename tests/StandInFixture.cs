/*
 * Starts the database server process once for the whole "StandIn" collection and blocks until it
 * reports that it is listening. It then writes the connection settings the program reads into
 * Database.xml and creates the current year's catalog. The port comes from binding a loopback
 * listener to port 0 and releasing it, and each run gets its own data folder under the temp path.
 * Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using evveVio.Base;
using Xunit;

namespace evveVio.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a fresh data folder, points the tests'
    /// own Database.xml at it and creates this year's catalog, as the program's first start does.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        /// <summary>
        /// The settings written at start; tests that change Database.xml write this back to restore
        /// them.
        /// </summary>
        public readonly CXML Xml;
        Process m_Server;

        public StandInFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), "evveVio-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            m_Server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "SqlServerStandIn.exe") + "\" --port " + port + " --data \"" + data + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Skips output lines until one starts with "listening". If the output ends first,
            // ReadLine returns null and the constructor throws.
            while (!m_Server.StandardOutput.ReadLine().StartsWith("listening")) { }

            File.Delete(Path.Combine(Application.StartupPath, "MenuItems.xml"));
            Xml = new CXML { Server = "127.0.0.1," + port, Database = "evveVioTest", WorkYear = DateTime.Now.Year.ToString(), UserID = "sa", Password = "test", Authentisation = "SQL", DatabaseVersion = "old" };
            new CGetAndSetXML().SetToXML(Xml);
            CCreateORUpdateDatabase create = new CCreateORUpdateDatabase();
            create.CreateDataBase(Xml);
            Assert.True(create.IsCreate);
        }

        public void Dispose()
        {
            m_Server.Kill();
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
