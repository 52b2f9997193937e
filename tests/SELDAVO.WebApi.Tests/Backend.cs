/*
 * Wires the back-end process into xUnit. Every class marked [Collection("Backend")] shares one
 * Backend, received through its constructor. Tests get their port through NewSettings and find the
 * expected download files through StubFolder.
 */
namespace SELDAVO.WebApi.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// Starts the stand-in back end, built by the same solution build, on a free loopback port
    /// once for all tests, and stops it after them.
    /// </summary>
    public class Backend : IDisposable
    {
        private readonly Process _process;

        public Backend()
        {
            // Port 0 makes the system choose a free loopback port, which is read back and released
            // before the process starts.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // This assembly lies in tests/<project>/bin/<configuration>/net48.
            var output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Five parents up from bin/<configuration>/net48 is the solution root. The output
            // folder's parent names the configuration, so the back end is taken from the same
            // Debug or Release build.
            StubFolder = Path.Combine(output.Parent.Parent.Parent.Parent.Parent.FullName, "stubs", "BackendStub");
            var dll = Path.Combine(StubFolder, "bin", output.Parent.Name, "net10.0", "BackendStub.dll");
            var dotnet = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
            _process = Process.Start(new ProcessStartInfo(dotnet, "\"" + dll + "\" --urls http://127.0.0.1:" + Port) { UseShellExecute = false });
            // Polls every 200 ms until a connection succeeds. Once 150 tries have failed (about 30
            // seconds), the filter lets the SocketException escape.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException) when (tries < 150)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public int Port { get; }

        public string StubFolder { get; }

        public TestSettings NewSettings()
        {
            return new TestSettings { ServerHttpPort = Port.ToString() };
        }

        public void Dispose()
        {
            _process.Kill();
            _process.Dispose();
        }
    }

    [CollectionDefinition("Backend")]
    public class BackendCollection : ICollectionFixture<Backend>
    {
    }
}
