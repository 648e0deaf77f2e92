/*
 * Launches a stub NMS server under mono on a free loopback port, waits until it accepts TCP
 * connections, and points WebServiceCreator's NMS URL at it. The constructor gets the port first,
 * hands it to the server on its command line, polls Listening before setting Url, then calls Use.
 * Dispose kills the process and waits for it to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NorvaVo.WebService;

namespace NorvaVo.Tests
{
    /// <summary>
    /// Starts the stub NMS server (stubs/NmsServer) on a free localhost port and points the client at it.
    /// </summary>
    public sealed class NmsStub : IDisposable
    {
        private readonly Process _process;

        public NmsStub()
        {
            // Binding port 0 makes the OS pick an unused port; the listener is stopped so the
            // server process can bind that number itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../stubs/NmsServer/bin/Debug/net48/NmsServer.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port) { UseShellExecute = false });
            // Listening succeeds only once the server has bound the port, so Url is not used
            // before the server can answer.
            while (!Listening())
                Thread.Sleep(50);

            Url = "http://localhost:" + Port;
            Use();
        }

        /// <summary>Points the client at this server.</summary>
        public void Use()
        {
            WebServiceCreator.Instance.WebServiceNmsUrl = Url;
            WebServiceCreator.Instance.SetWebServiceNmsUrl();
        }

        private bool Listening()
        {
            try
            {
                // The connection serves only as a probe and is disposed straight away.
                using (new TcpClient("localhost", Port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public int Port { get; private set; }

        public string Url { get; private set; }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
        }
    }
}
