using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Launcher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Launcher.Tests
{
    /// <summary>
    /// A copy of the built install folder in a temporary folder, with the web-server stand-in
    /// started on a free port and the launcher's own start (config, database, pipe) done in it.
    /// </summary>
    public class InstallFixture : IDisposable
    {
        public readonly string Install = Path.Combine(Path.GetTempPath(), "launcher-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        private readonly Process server;

        public InstallFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Launcher.slnx")))
                root = Path.GetDirectoryName(root);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port;
            server = Process.Start(new ProcessStartInfo("python3", "stubs/webserver.py " + port + " 2 player:secret newbie:secret")
            {
                WorkingDirectory = root,
                UseShellExecute = false
            });
            WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } });

            Directory.CreateDirectory(Install);
            Run("cp", "-r " + Path.Combine(root, "install", ".") + " .");
            File.Delete(Path.Combine(Install, "Launcher"));
            string config = Path.Combine(Install, "Data", "config.xml");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8080", Url));
            Environment.CurrentDirectory = Install;

            Config.Load(Install);
            Program.OpenDatabase();
            Program.ListenOnPipe();
        }

        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        /// <summary>
        /// Runs a program of the install folder (or a system command) and waits for it.
        /// </summary>
        public Process Run(string program, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = Install, UseShellExecute = false });
            process.WaitForExit();
            return process;
        }

        /// <summary>
        /// The lines that the installer and crash sender stand-ins wrote down.
        /// </summary>
        public string[] StubCalls()
        {
            string log = Path.Combine(Install, "stubs.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        public void Dispose()
        {
            server.Kill();
            Directory.Delete(Install, true);
        }
    }

    [CollectionDefinition("install")]
    public class InstallCollection : ICollectionFixture<InstallFixture>
    {
    }
}
