using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CalveLio.Tests
{
    // Starts a stand-in from stubs/ in the test folder (the modem served as COM1 as with-modem.sh does,
    // or the web gateway on a free port) and waits until it has made its record file.
    internal sealed class StandIn : IDisposable
    {
        private readonly Process process;

        private StandIn(string program, string arguments, string record, params string[] settings)
        {
            this.Record = Path.Combine(ProgramRun.Folder, record);
            // Old record and COM1 files are removed first; otherwise a file left by an earlier run
            // would end the wait loop before the new process is ready.
            File.Delete(this.Record);
            File.Delete(Path.Combine(ProgramRun.Folder, "COM1"));
            ProcessStartInfo start = new ProcessStartInfo(program, arguments) { WorkingDirectory = ProgramRun.Folder, UseShellExecute = false };
            // Settings are read as name/value pairs, so the setting names sit at even indexes,
            // e.g. "GATEWAY_PORT", "5000".
            for (int i = 0; i < settings.Length; i += 2)
            {
                start.EnvironmentVariables[settings[i]] = settings[i + 1];
            }
            this.process = Process.Start(start);
            while (!File.Exists(this.Record))
            {
                Thread.Sleep(100);
            }
        }

        public string Record { get; private set; }

        public string Address { get; private set; }

        public static StandIn Modem(bool refuse = false)
        {
            // socat creates a pty linked as COM1 in the test folder and runs Modem.exe on it;
            // refuse is passed as MODEM_REFUSE Yes or No.
            return new StandIn("socat", "pty,link=COM1,raw,echo=0 \"EXEC:mono Modem.exe\"", "modem-record.txt", "MODEM_REFUSE", refuse ? "Yes" : "No");
        }

        public static StandIn Gateway(int credit)
        {
            // Binding port 0 makes the OS pick an unused port, which is released again and handed
            // to the gateway.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            StandIn gateway = new StandIn("mono", "Gateway.exe", "gateway-record.txt", "GATEWAY_PORT", port, "GATEWAY_CREDIT", credit.ToString());
            gateway.Address = "http://127.0.0.1:" + port + "/";
            return gateway;
        }

        public void Dispose()
        {
            this.process.Kill();
            // The exit is awaited so the COM1 link is gone before the next test starts.
            this.process.WaitForExit();
            File.Delete(Path.Combine(ProgramRun.Folder, "COM1"));
        }
    }
}
