using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Obdedor.Helpers;
using Xamarin.Forms;
using Xunit;

namespace Obdedor.Tests
{
    /// <summary>
    /// Starts the server stand-in on a free loopback port, starts the Forms platform with its
    /// settings storage in a fresh folder, points Settings.ApiAddress at the server and keeps what
    /// the server prints. A test class takes it as IClassFixture (a fresh server per class) and
    /// joins the collection below, so classes sharing the app's static state run one at a time.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public const string Collection = "Server";

        private readonly Process _process;
        private readonly List<string> _output = new List<string>();
        private readonly string _data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ServerFixture()
        {
            // DependencyService reads the loaded assemblies' [assembly: Dependency] once, so the head (PlatformMethods)
            // is loaded first, as it is in the app's own process.
            System.Reflection.Assembly.Load("Obdedor.Droid");
            Forms.Init(new Android.App.Application(_data), null);
            Application.Current = new Application();

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Settings.ApiAddress = Url;

            // The server is built beside the tests through the project reference.
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ObdedorServer.dll"));
            start.ArgumentList.Add("--urls");
            start.ArgumentList.Add(Url);
            _process = new Process { StartInfo = start };
            _process.OutputDataReceived += (s, e) =>
            {
                lock (_output)
                {
                    if (e.Data != null)
                        _output.Add(e.Data);
                    Monitor.PulseAll(_output);
                }
            };
            _process.Start();
            _process.BeginOutputReadLine();
            try
            {
                WaitForOutput("Now listening on: " + Url);
            }
            catch
            {
                // xunit does not dispose a fixture whose constructor throws.
                _process.Kill();
                throw;
            }
        }

        public string Url { get; }

        /// <summary>
        /// The first line the server printed that contains text, waiting up to ten seconds for it.
        /// </summary>
        public string WaitForOutput(string text)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            lock (_output)
            {
                while (true)
                {
                    var line = _output.Find(l => l.Contains(text));
                    if (line != null)
                        return line;
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || _process.HasExited)
                        throw new TimeoutException("The server printed no line with \"" + text + "\":\n" + string.Join("\n", _output));
                    Monitor.Wait(_output, left);
                }
            }
        }

        public void Dispose()
        {
            _process.Kill();
            _process.Dispose();
            if (Directory.Exists(_data))
                Directory.Delete(_data, true);
        }
    }

    [CollectionDefinition(ServerFixture.Collection, DisableParallelization = true)]
    public class ServerCollection
    {
    }
}
