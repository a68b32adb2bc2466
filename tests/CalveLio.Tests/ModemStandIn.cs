using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CalveLio.Tests
{
    // Serves the modem stand-in on a pty linked as COM1 in the current folder, as with-modem.sh does.
    internal sealed class ModemStandIn : IDisposable
    {
        private readonly Process socat;

        public ModemStandIn(bool refuse = false)
        {
            this.Record = Path.Combine(ProgramRun.Folder, "modem-record.txt");
            File.Delete(this.Record);
            File.Delete(Path.Combine(ProgramRun.Folder, "COM1"));
            ProcessStartInfo start = new ProcessStartInfo("socat", "pty,link=COM1,raw,echo=0 \"EXEC:mono Modem.exe\"")
            {
                WorkingDirectory = ProgramRun.Folder,
                UseShellExecute = false
            };
            start.EnvironmentVariables["MODEM_RECORD"] = this.Record;
            start.EnvironmentVariables["MODEM_REFUSE"] = refuse ? "Yes" : "No";
            this.socat = Process.Start(start);
            while (!File.Exists(this.Record))
            {
                Thread.Sleep(100);
            }
        }

        public string Record { get; private set; }

        public void Dispose()
        {
            this.socat.Kill();
            this.socat.WaitForExit();
            File.Delete(Path.Combine(ProgramRun.Folder, "COM1"));
        }
    }
}
