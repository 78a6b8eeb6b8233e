using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ShootingUpGame.Tests
{
    // The download's Yes with a good address and the About Us buttons only hand an address to
    // Process.Start, and Retry's Yes is Application.Restart: they have no test here.
    public class UpdateTests : IDisposable
    {
        private readonly GameDir dir = new GameDir();
        private readonly Form1 form = new Form1();
        private readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
        private readonly int port;
        private Process server;

        public UpdateTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The game asks the author's host; the request goes through this proxy to the stand-in.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            form.Show();
        }

        public void Dispose()
        {
            if (server != null) server.Kill();
            WebRequest.DefaultWebProxy = oldProxy;
            form.Dispose();
            dir.Dispose();
        }

        /// <summary>Starts stubs/update_server.py serving the given version and address.</summary>
        private void Serve(string version, string address)
        {
            Directory.CreateDirectory(Path.Combine(dir.Dir, "updates", "game"));
            File.WriteAllText(Path.Combine(dir.Dir, "updates", "game", "shgver.txt"), version);
            File.WriteAllText(Path.Combine(dir.Dir, "updates", "game", "shgadd.txt"), address);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "update_server.py");
            server = Process.Start(new ProcessStartInfo("python3", script + " " + port + " " + Path.Combine(dir.Dir, "updates")) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return; }
                catch (SocketException) { System.Threading.Thread.Sleep(50); }
            }
        }

        private string Check(DialogResult answer)
        {
            return GameDir.Answer(() => GameDir.Call(form, "btnUpdate_Click", null, EventArgs.Empty), answer);
        }

        [Fact]
        public void SameVersionIsTheLast()
        {
            Serve("3.0 Beta", "http://www.gameauthor.example/download/shootingupgame.zip");
            // Twice: a check that leaves its downloads open makes the next one wait for ever.
            Assert.Equal("Update notice: You are using the last version\n", Check(DialogResult.OK));
            Assert.Equal("Update notice: You are using the last version\n", Check(DialogResult.OK));
        }

        [Fact]
        public void OtherVersionAsksAndRefusesAnAddressThatIsNotWeb()
        {
            Serve("3.1", "ftp://files.gameauthor.example/game.zip");
            string boxes = Check(DialogResult.Yes);
            Assert.Contains("Your game version is '3.0 Beta' And server game version is'3.1'", boxes);
            Assert.EndsWith("Update notice: The download address received from the server is not a valid web address.\n", boxes);
        }

        [Fact]
        public void NoServerCannotConnect()
        {
            Assert.StartsWith(": Application can not connect to server!", Check(DialogResult.OK));
        }
    }
}
